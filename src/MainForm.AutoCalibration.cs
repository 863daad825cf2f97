/*
 * Runs the on-screen calibration flow: a modal prompt, then a full-screen black form with nine
 * white circular markers, then the blocking calibration routine, and sometimes a background redo
 * job afterwards. The markers sit at the four corners, the four edge midpoints and the center.
 * Marker placement uses the shared screenWidth, screenHeight and calibrationMargin fields, and
 * ImageCalibrationForm_Load sets ReadyforAuto once the form first shows. The calibration form's
 * Text must be set before Show, because the Load handler finds that window by its exact title. The
 * other methods capture the primary screen in the background, write coordinate labels into 640x480
 * PNGs beside the executable, and merge two images by keeping the brighter green value of each
 * pixel as gray.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Timers;
using System.Windows.Forms;
using System.Management;
using System.Threading;
using AForge.Video.DirectShow;
using Microsoft.Win32;
using Microsoft.VisualBasic;

using AForge.Imaging.Filters;

namespace HIDSP15
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Asks the user to start, and on any result other than Cancel prepares the device and
        /// builds the marker form, then calls ImageCalibrationProcess on the calling thread. On
        /// Cancel it notifies another window and resets the mask/calibration state instead.
        /// </summary>
        private void AutoCalibration()
        {
            // A new dialog is created on every call, and its Start button and Load events are
            // routed to this form's handlers.
            autoMsgDialg = new AutoMsgForm();
            autoMsgDialg.buttonStart.Click += new EventHandler(this.buttonStart_Click);
            autoMsgDialg.buttonStart.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            autoMsgDialg.buttonStart.MouseUp += new MouseEventHandler(this.buttonStart_MouseUp);
            autoMsgDialg.Load += new EventHandler(this.autoMsgDialg_Load);
            //add new for langauge
            if (Language != (int)MULTI_LANGUAGE.Lang_KO)
            {
                // Non-Korean languages use defaultLangFont at 10 points, and Korean uses
                // defaultKOLangFont at 11 points; both cover the two labels and the Start button.
                autoMsgDialg.label1.Font = new Font(defaultLangFont, 10f);//fixed bug 20140424 because it show like cut when it is chinese
                autoMsgDialg.label2.Font = new Font(defaultLangFont, 10f);
                autoMsgDialg.buttonStart.Font = new Font(defaultLangFont, 10f);
            }
            else
            {
                autoMsgDialg.label1.Font = new Font(defaultKOLangFont, 11f);//fixed bug 20140424 because it show like cut when it is chinese
                autoMsgDialg.label2.Font = new Font(defaultKOLangFont, 11f);
                autoMsgDialg.buttonStart.Font = new Font(defaultKOLangFont, 11f);
            }
            //
            if (this.SPType == 15)
            {
                // The title is set only for SPType 15 or 12; any other value keeps the dialog's
                // own title text.
                autoMsgDialg.labelTitle.Text = WellaroSP15;
            }
            else if (this.SPType == 12)
            {
                autoMsgDialg.labelTitle.Text = WellaroSP12;
            }
            DialogResult resultMsg = DialogResult.Cancel;
            // ShowDialog blocks until the dialog closes. Only DialogResult.Cancel takes the else
            // branch, so OK, Yes or any other result proceeds into calibration.
            resultMsg = autoMsgDialg.ShowDialog(this);
            if (resultMsg != DialogResult.Cancel)
            {
                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // these lines have no effect if both boxes are already clear.
                checkBoxLaserSync.Checked = false;//if color button checked, must disable Lasersync and Driver
                checkBoxDriver.Checked = false;
                // Thread.Sleep takes milliseconds and blocks the UI thread; with CmdTimeout = 100,
                // for example, this pauses 300 ms.
                System.Threading.Thread.Sleep(CmdTimeout*3);//need wait, otherwise the ISP may not trigger. must over 1 frame in time
                //SP12 must turn on shutter, or the logo will disapper after autocalibration
                if (this.SPType == 12)
                {
                    // Only SP12 turns the shutter on here, followed by a second wait of the same
                    // length before the markers appear.
                    checkBoxShutter.Checked = true;
                    System.Threading.Thread.Sleep(CmdTimeout*3);//need wait, otherwise the ISP may not trigger. must over 1 frame in time
                }
                //
                System.Drawing.Rectangle r = new System.Drawing.Rectangle();
                bool isDualDisplay = false;
                ImageCalibrationForm = new AutoCalibrationForm();
                ImageCalibrationForm.Owner = this;
                // Both flags are set before the calibration form is shown, and nothing in this
                // method changes them back.
                IntoCalibration = true;
                cursorControl = false;

                if (isDualDisplay)
                {
                    foreach (Screen screen in Screen.AllScreens)
                    {
                        if (screen.Primary == false)
                        {
                            // When there are several secondary screens, the last non-primary one
                            // in Screen.AllScreens sets the size.
                            this.screenWidth = screen.Bounds.Width;
                            this.screenHeight = screen.Bounds.Height;
                        }
                    }
                }
                else
                {
                    // These are the full screen bounds, taskbar included, and every marker
                    // position below is computed from them.
                    this.screenWidth = Screen.PrimaryScreen.Bounds.Width;
                    this.screenHeight = Screen.PrimaryScreen.Bounds.Height;
                }

                // The form starts fully transparent, so it is not seen while its markers are sized
                // and placed; it is made visible after Show.
                ImageCalibrationForm.Opacity = 0.0;
                ImageCalibrationForm.WindowState = FormWindowState.Normal;
                ImageCalibrationForm.FormBorderStyle = FormBorderStyle.None;
                ImageCalibrationForm.BackColor = System.Drawing.Color.Black;
                // Primary screens at least 1920 pixels wide get an 80-pixel marker bitmap, and all
                // narrower screens get 60 pixels.
                int targetSize = 60;
                if (Screen.PrimaryScreen.Bounds.Width >= 1920)
                {
                    targetSize = 80;

                }
                else if (Screen.PrimaryScreen.Bounds.Width >= 1280 && Screen.PrimaryScreen.Bounds.Width < 1920)
                {
                    targetSize = 60;
                }
                else
                {
                    targetSize = 60;
                }
                
                // A 32bpp ARGB bitmap starts fully transparent, so only the white anti-aliased
                // disc is opaque. It is inset by one pixel, so an 80x80 bitmap gets a 78x78
                // ellipse at (1,1). All nine picture boxes share this one bitmap.
                System.Drawing.Bitmap image1 = new Bitmap(targetSize, targetSize, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(image1);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.FillEllipse(System.Drawing.Brushes.White, new Rectangle(1, 1, targetSize - 2, targetSize - 2));
                g.Dispose();

                // Transparent picture box backgrounds let the black form show around each disc
                // instead of a box-shaped patch.
                ImageCalibrationForm.target.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target2.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target3.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target4.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target5.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target6.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target7.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target8.BackColor = System.Drawing.Color.Transparent;
                ImageCalibrationForm.target9.BackColor = System.Drawing.Color.Transparent;
                // Marker sizes are the bitmap size times step times zero to three factors of j,
                // then truncated. For an 80-pixel bitmap with step 1.0 this gives 80, 68, 57
                // (57.8) and 49 (49.13) pixels.
                float j = 0.85f;
                float step = 0.0f;
                // Screens no wider than 800 or no taller than 600 shrink every marker to 70
                // percent; all others keep full scale.
                if (Screen.PrimaryScreen.Bounds.Width <= 800 || Screen.PrimaryScreen.Bounds.Height <= 600)
                {
                    step = 0.7f;
                }
                else
                {
                    step = 1.0f;
                }
                //SP12 must control the mask size
                if (this.SPType == 12)
                {
                    // In mode 0 the top-left marker is the largest (no j). Top-right, right-middle
                    // and top-center get one j; bottom-right, left-middle and center get two;
                    // bottom-left and bottom-center get three.
                    if (this.CMOSProjectorMode == 0)
                    {
                        // StretchImage scales the shared bitmap to each box's size, so one bitmap
                        // serves every marker size.
                        ImageCalibrationForm.target.Height = (int)(image1.Size.Height * step);
                        ImageCalibrationForm.target.Width = (int)(image1.Size.Width * step);
                        ImageCalibrationForm.target.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target.Image = image1;

                        ImageCalibrationForm.target2.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target2.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target2.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target2.Image = image1;

                        ImageCalibrationForm.target3.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target3.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target3.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target3.Image = image1;

                        ImageCalibrationForm.target4.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target4.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target4.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target4.Image = image1;

                        ImageCalibrationForm.target5.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target5.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target5.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target5.Image = image1;

                        ImageCalibrationForm.target6.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target6.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target6.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target6.Image = image1;

                        ImageCalibrationForm.target7.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target7.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target7.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target7.Image = image1;

                        ImageCalibrationForm.target8.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target8.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target8.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target8.Image = image1;

                        ImageCalibrationForm.target9.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target9.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target9.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target9.Image = image1;
                    }
                    else
                    {
                        // Any non-zero mode turns the size pattern by 180 degrees: each marker
                        // takes the size its point-mirrored partner had in mode 0. The
                        // bottom-right becomes largest, and top-center and top-right become
                        // smallest.
                        ImageCalibrationForm.target4.Height = (int)(image1.Size.Height * step);
                        ImageCalibrationForm.target4.Width = (int)(image1.Size.Width * step);
                        ImageCalibrationForm.target4.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target4.Image = image1;

                        ImageCalibrationForm.target3.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target3.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target3.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target3.Image = image1;

                        ImageCalibrationForm.target2.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target2.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target2.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target2.Image = image1;

                        ImageCalibrationForm.target.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target.Image = image1;

                        ImageCalibrationForm.target7.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target7.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target7.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target7.Image = image1;

                        ImageCalibrationForm.target6.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target6.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target6.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target6.Image = image1;

                        ImageCalibrationForm.target5.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target5.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target5.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target5.Image = image1;

                        ImageCalibrationForm.target9.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target9.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target9.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target9.Image = image1;

                        ImageCalibrationForm.target8.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target8.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target8.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target8.Image = image1;
                    }
                }
                else
                {
                    // For every SPType other than 12, the sizes per mode are the same as in the
                    // SP12 branch above.
                    if (this.CMOSProjectorMode == 0)
                    {
                        ImageCalibrationForm.target.Height = (int)(image1.Size.Height * step);
                        ImageCalibrationForm.target.Width = (int)(image1.Size.Width * step);
                        ImageCalibrationForm.target.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target.Image = image1;

                        ImageCalibrationForm.target2.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target2.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target2.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target2.Image = image1;

                        ImageCalibrationForm.target3.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target3.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target3.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target3.Image = image1;

                        ImageCalibrationForm.target4.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target4.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target4.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target4.Image = image1;

                        ImageCalibrationForm.target5.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target5.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target5.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target5.Image = image1;

                        ImageCalibrationForm.target6.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target6.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target6.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target6.Image = image1;

                        ImageCalibrationForm.target7.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target7.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target7.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target7.Image = image1;

                        ImageCalibrationForm.target8.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target8.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target8.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target8.Image = image1;

                        ImageCalibrationForm.target9.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target9.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target9.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target9.Image = image1;
                    }
                    else
                    {
                        ImageCalibrationForm.target4.Height = (int)(image1.Size.Height * step);
                        ImageCalibrationForm.target4.Width = (int)(image1.Size.Width * step);
                        ImageCalibrationForm.target4.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target4.Image = image1;

                        ImageCalibrationForm.target3.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target3.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target3.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target3.Image = image1;

                        ImageCalibrationForm.target2.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target2.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target2.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target2.Image = image1;

                        ImageCalibrationForm.target.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target.Image = image1;

                        ImageCalibrationForm.target7.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target7.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target7.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target7.Image = image1;

                        ImageCalibrationForm.target6.Height = (int)(image1.Size.Height * step * j * j);
                        ImageCalibrationForm.target6.Width = (int)(image1.Size.Width * step * j * j);
                        ImageCalibrationForm.target6.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target6.Image = image1;

                        ImageCalibrationForm.target5.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target5.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target5.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target5.Image = image1;

                        ImageCalibrationForm.target9.Height = (int)(image1.Size.Height * step * j);
                        ImageCalibrationForm.target9.Width = (int)(image1.Size.Width * step * j);
                        ImageCalibrationForm.target9.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target9.Image = image1;

                        ImageCalibrationForm.target8.Height = (int)(image1.Size.Height * step * j * j * j);
                        ImageCalibrationForm.target8.Width = (int)(image1.Size.Width * step * j * j * j);
                        ImageCalibrationForm.target8.SizeMode = PictureBoxSizeMode.StretchImage;
                        ImageCalibrationForm.target8.Image = image1;
                    }
                }

                // Each marker's center is placed at calibrationMargin of the width or height from
                // the screen edges, or at 0.5 for middles, and then half the marker size is
                // subtracted. With a 1920x1080 screen, a margin of 0.1 and an 80-pixel marker, the
                // center is (192,108) and Location is (152,68).
                ImageCalibrationForm.target.Location = new Point((int)(this.screenWidth * calibrationMargin) - ImageCalibrationForm.target.Width / 2, (int)(this.screenHeight * calibrationMargin) - ImageCalibrationForm.target.Height / 2);
                // Right and bottom edges are measured inward from screenWidth or screenHeight, so
                // top-right ends at 1920 - (192 + 34) = 1694 for a 68-pixel marker.
                ImageCalibrationForm.target2.Location = new Point((int)(this.screenWidth - (this.screenWidth * calibrationMargin + ImageCalibrationForm.target2.Width / 2)), (int)(this.screenHeight * this.calibrationMargin) - ImageCalibrationForm.target2.Height / 2);
                ImageCalibrationForm.target3.Location = new Point((int)(this.screenWidth * calibrationMargin - ImageCalibrationForm.target3.Width / 2), (int)(this.screenHeight - (this.screenHeight * calibrationMargin + ImageCalibrationForm.target3.Height / 2)));
                ImageCalibrationForm.target4.Location = new Point((int)(this.screenWidth - (this.screenWidth * calibrationMargin + ImageCalibrationForm.target4.Width / 2)), (int)(this.screenHeight - (this.screenHeight * calibrationMargin + ImageCalibrationForm.target4.Height / 2)));
                // The left-middle marker sits at the margin horizontally and at half the screen
                // height vertically.
                ImageCalibrationForm.target5.Location = new Point((int)(this.screenWidth * calibrationMargin) - ImageCalibrationForm.target5.Width / 2, (int)(this.screenHeight * 0.5f) - ImageCalibrationForm.target5.Height / 2);
                // Center marker: half the width and height minus half its size, written in the
                // same edge-relative form as the others.
                ImageCalibrationForm.target6.Location = new Point((int)(this.screenWidth - (this.screenWidth * 0.5 + ImageCalibrationForm.target6.Width / 2)), (int)(this.screenHeight - (this.screenHeight * 0.5 + ImageCalibrationForm.target6.Height / 2)));
                // Right-middle and top-center follow the same pattern, with 0.5 taking the place
                // of the margin on the other axis.
                ImageCalibrationForm.target7.Location = new Point((int)(this.screenWidth - (this.screenWidth * calibrationMargin + ImageCalibrationForm.target7.Width / 2)), (int)(this.screenHeight * 0.5f) - ImageCalibrationForm.target7.Height / 2);
                ImageCalibrationForm.target8.Location = new Point((int)(this.screenWidth - (this.screenWidth * 0.5 + ImageCalibrationForm.target8.Width / 2)), (int)(this.screenHeight * calibrationMargin) - ImageCalibrationForm.target8.Height / 2);
                // Bottom-center uses 0.5 horizontally and the bottom margin vertically.
                ImageCalibrationForm.target9.Location = new Point((int)(this.screenWidth - (this.screenWidth * 0.5 + ImageCalibrationForm.target9.Width / 2)), (int)(this.screenHeight - (this.screenHeight * calibrationMargin + ImageCalibrationForm.target9.Height / 2)));
                // ImageCalibrationForm_Load calls FindWindow with this exact string, including its
                // spelling, so both must change together.
                ImageCalibrationForm.Text = "Auto Calibtation";
                // The message label sits at 30 percent of the width plus half the top-left
                // marker's width, and at 95.5 percent of the height.
                ImageCalibrationForm.DisplayMSG.Location = new Point((int)(this.screenWidth * 0.3f + ImageCalibrationForm.target.Width / 2), (int)(this.screenHeight * 0.955f));

                // The label shows the current margin value as text.
                ImageCalibrationForm.DisplayMSG.Text = this.calibrationMargin.ToString();
                // Handlers are attached before Show so the Load event raised during the first Show
                // reaches ImageCalibrationForm_Load.
                ImageCalibrationForm.KeyDown += new KeyEventHandler(this.ImageCalibrationForm_KeyDown);
                ImageCalibrationForm.Paint += new PaintEventHandler(this.ImageCalibrationForm_Paint);
                ImageCalibrationForm.Load += new EventHandler(this.ImageCalibrationForm_Load); //AutoCalibrationForm.Load,側載入目標點表格  

                // Show is non-modal and returns at once; Load has already run by the time the form
                // becomes visible on the next line.
                ImageCalibrationForm.Show();
                ImageCalibrationForm.Opacity = 100.0;

                // The secondary-screen branch moves the form right by the primary width before
                // reading that screen's working area.
                if (isDualDisplay)
                {
                    foreach (Screen screen in Screen.AllScreens)
                    {
                        if (screen.Primary == false)
                        {
                            ImageCalibrationForm.Left = Screen.PrimaryScreen.Bounds.Width;//second screen left offset
                            r = Screen.GetWorkingArea(ImageCalibrationForm);
                        }
                    }
                }
                else
                {
                    // GetWorkingArea returns the working area of the screen that holds the form,
                    // which leaves out the taskbar. The form is then placed at the top-left of the
                    // screen.
                    r = Screen.GetWorkingArea(ImageCalibrationForm);
                    ImageCalibrationForm.Left = 0;
                }
                ImageCalibrationForm.Top = 0;
                ImageCalibrationForm.Size = new Size(r.Width, r.Height);
                // Maximizing after setting the size lets the form cover the screen, and TopMost
                // keeps it above other windows.
                ImageCalibrationForm.WindowState = FormWindowState.Maximized;
                ImageCalibrationForm.TopMost = true;
                // The cursor is hidden over the marker form while the calibration routine runs.
                System.Windows.Forms.Cursor.Hide();
                // This runs on the UI thread, so this method does not continue until it returns.
                // AutoPoints is passed by reference, so the routine may replace the list itself.
                ImageCalibrationProcess(ref AutoPoints);
                // RedoCaliflag is cleared before the job starts. Which job runs depends on
                // RedoCalibrationOnly.
                if (RedoCaliflag == true)
                {
                    RedoCaliflag = false;
                    if (RedoCalibrationOnly == false)
                    {
                        // The job runs on a new foreground thread, and this method returns without
                        // waiting for it.
                        System.Threading.Thread redoMaskThread = new System.Threading.Thread(jobRedoMask);
                        redoMaskThread.Start();
                    }
                    else
                    {
                        System.Threading.Thread redoCalibrationThread = new System.Threading.Thread(jobRedoCalibration);
                        redoCalibrationThread.Start();
                    }

                }
            }
            else//~DialogResult.Cancel
            {
                // On Cancel, FindWindow looks up a top-level window by its exact title and sends
                // it message 0x8017 with zero parameters. SendMessage waits until that window has
                // handled the message.
                IntPtr hWnd = Win32Api.FindWindow(null, "LightPenIII");
                if (hWnd != IntPtr.Zero)
                {
                    Win32Api.SendMessage(hWnd, 0x8017, IntPtr.Zero, IntPtr.Zero);
                }
                else
                {
                    // A second title is tried only when the first is not found; at most one window
                    // receives the message.
                    hWnd = Win32Api.FindWindow(null, "LightPen Plus");
                    if (hWnd != IntPtr.Zero)
                    {
                        Win32Api.SendMessage(hWnd, 0x8017, IntPtr.Zero, IntPtr.Zero);
                    }
                }
                // The mode is reset to 0 before photo mode is turned off and the disconnect
                // handler runs.
                this.MaskOrCalibration = 0;//Reset
                ImagePhotoMode(false);
                disconnectButton_Click(null, null);//ony change lable ,other use for lightpen
            }
        }

        /// <summary>
        /// Copies the primary screen into a bitmap on a worker thread so the form stays responsive;
        /// the OnOff argument is not read.
        /// </summary>
        public void CaptureScreen(bool OnOff)
        {
            System.ComponentModel.BackgroundWorker worker1 = new System.ComponentModel.BackgroundWorker(); //就是把工作交給背景，讓你的Form不當機
            worker1.DoWork += (sender, args) =>
            {
                // Only the primary screen is captured, at its full bounds and taskbar included.
                System.Drawing.Rectangle ScreenRect = Screen.PrimaryScreen.Bounds;
                System.Drawing.Bitmap bitmap = new Bitmap(ScreenRect.Width, ScreenRect.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // The capture copies from the screen's own origin to (0,0) in the bitmap, so
                    // multi-monitor offsets do not shift the image.
                    g.CopyFromScreen(ScreenRect.X, ScreenRect.Y, 0, 0, ScreenRect.Size, CopyPixelOperation.SourceCopy);
                }

                args.Result = bitmap;//將執行的結果指定給e.Result，在RunCompleted內取值
            };
            worker1.RunWorkerCompleted += (sender, e) =>
            {
                // Reading e.Result rethrows when Error is set, so the bitmap is disposed only on
                // success; no caller receives it.
                if (e.Error == null) ((Bitmap)e.Result).Dispose();
                // The worker disposes itself from its own completion event, after the result has
                // been handled.
                worker1.Dispose();
            };
            worker1.RunWorkerAsync();//開始交給背景去作業  
        }

        /// <summary>
        /// Runs during the first Show of the calibration form. It brings the window titled "Auto
        /// Calibtation" to the foreground and then flags that calibration may begin.
        /// </summary>
        private void ImageCalibrationForm_Load(object sender, EventArgs e)
        {

            IntPtr hWnd = Win32Api.FindWindow(null, "Auto Calibtation");
            if (hWnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(hWnd);
            }
            // Set whether or not the window was found.
            ReadyforAuto = true;
        }


        private void ImageCalibrationForm_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Writes the first nine source coordinates, divided by 16, as black text at those scaled
        /// positions on a 640x480 image. Both arrays must hold at least nine values. For example, x
        /// = 3200 and y = 1600 draw "200,100" at (200,100).
        /// </summary>
        private void DrawSrcXYPoint(float[] x, float[] y)
        {
            // new Bitmap(640, 480) is 32bpp ARGB and starts transparent, so the saved PNG holds
            // only the text.
            Bitmap map = new Bitmap(640, 480);
            Graphics g = Graphics.FromImage(map);
            for (int i = 0; i < 9; i++)
            {
                using (Pen p = new Pen(System.Drawing.Color.Yellow, 1))
                {
                    // Dividing by 16 maps the source coordinates onto the 640x480 canvas; the
                    // result is truncated to whole pixels.
                    System.Drawing.Point pt = new Point((int)(x[i] / 16), (int)(y[i] / 16));
                    string pos = pt.X.ToString() + "," + pt.Y.ToString();
                    System.Drawing.Font posFont = new System.Drawing.Font("Arial", 10);
                    System.Drawing.SolidBrush posBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    g.DrawString(pos, posFont, posBrush, pt);
                    posFont.Dispose();
                    posBrush.Dispose();


                }
            }
            g.Dispose();
            // The file name is fixed, so each call overwrites the previous image in the startup
            // folder.
            map.Save(Application.StartupPath + "\\-SrcResult.PNG");
            map.Dispose();
        }

        /// <summary>
        /// Labels each point with its own coordinates on a transparent 640x480 image; points
        /// outside the canvas are clipped, and an empty list saves a blank image.
        /// </summary>
        private void DrawSortPoint(List<Point> PointArray)
        {
            Bitmap map = new Bitmap(640, 480);
            Graphics g = Graphics.FromImage(map);
            // Unlike DrawSrcXYPoint, no scaling is applied; the points are drawn as they are, in
            // list order.
            for (int i = 0; i < PointArray.Count; i++)
            {
                using (Pen p = new Pen(System.Drawing.Color.Yellow, 1))
                {
                    Point pt = new Point(PointArray[i].X, PointArray[i].Y);
                    string pos = pt.X.ToString() + "," + pt.Y.ToString();
                    System.Drawing.Font posFont = new System.Drawing.Font("Arial", 10);
                    System.Drawing.SolidBrush posBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    g.DrawString(pos, posFont, posBrush, pt);
                    posFont.Dispose();
                    posBrush.Dispose();

                }
            }
            g.Dispose();
            // Overwrites the same file on every call.
            map.Save(Application.StartupPath + "\\-SortResult.PNG");
            map.Dispose();
        }
        /// <summary>
        /// Builds a grayscale image in which each pixel takes the larger green value of pic1 and
        /// pic2. For example, green 120 in pic1 and 200 in pic2 gives (200,200,200). pic2 must be
        /// at least as wide and tall as pic1, because only pic1's dimensions drive the loop.
        /// </summary>
        public unsafe System.Drawing.Bitmap LoadMaskImageALLSP12New(System.Drawing.Bitmap pic1, System.Drawing.Bitmap pic2)
        {

            System.Drawing.Bitmap _pic1 = pic1;
            System.Drawing.Bitmap _pic2 = pic2;
            System.Drawing.Bitmap _result;
            // Both branches allocate a result of pic1's size.
            if (this.SPType == 12)
                _result = new System.Drawing.Bitmap(pic1.Width, pic1.Height);//pic2: Mask 
            else
                _result = new System.Drawing.Bitmap(pic1.Width, pic1.Height);
            try
            {
                // When either input is null the blank result is returned without being filled.
                if (pic1 != null && pic2 != null)
                {

                    // LockBits with a different pixel format converts into 24bpp BGR for the lock.
                    // A ReadWrite lock copies the data back on UnlockBits.
                    BitmapData image1 = _pic1.LockBits(new System.Drawing.Rectangle(0, 0, _pic1.Width, _pic1.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                    BitmapData image2 = _pic2.LockBits(new System.Drawing.Rectangle(0, 0, _pic2.Width, _pic2.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                    BitmapData result = _result.LockBits(new System.Drawing.Rectangle(0, 0, _result.Width, _result.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                    byte* pCam = (byte*)image1.Scan0;
                    // This is the padding at the end of each row. A width of 641 gives 1923 data
                    // bytes, a stride of 1924 and one byte skipped per row.
                    int stride = image1.Stride - _pic1.Width * 3;

                    byte* pMask = (byte*)image2.Scan0;
                    int stride2 = image2.Stride - _pic2.Width * 3;

                    byte* pResult = (byte*)result.Scan0;
                    int stride3 = result.Stride - _result.Width * 3;

                    // Byte 1 of each 3-byte BGR pixel is green; the chosen value is written to all
                    // three channels of the result.
                    for (int i = 0; i < image1.Height; i++)//Height
                    {
                        for (int j = 0; j < image1.Width; j++)//Width
                        {
                            /////////Green/////////////////////////////

                            if ((*(pCam + 1)) > (*(pMask + 1)))
                            {
                                *pResult = *(pResult + 1) = *(pResult + 2) = *(pCam + 1);
                            }
                            else
                            {
                                *pResult = *(pResult + 1) = *(pResult + 2) = *(pMask + 1);
                            }

                            // All three pointers advance one 24-bit pixel together, so the same
                            // pixel position is compared in each image.
                            pCam = pCam + 3;
                            pMask = pMask + 3;
                            pResult = pResult + 3;


                        }
                        // After each row the row padding is skipped, so each pointer reaches the
                        // start of its next row.
                        pCam += stride;
                        pMask += stride2;
                        pResult += stride3;
                    }
                    // Each bitmap is unlocked after all pixels are written, which lets later
                    // Graphics or Save calls use them.
                    _pic1.UnlockBits(image1);
                    _pic2.UnlockBits(image2);
                    _result.UnlockBits(result);
                }

                // The caller owns the returned bitmap and must dispose it.
                return _result;
            }
            catch (System.Exception)
            {
                // On any exception the result bitmap is returned as it stands, which may be only
                // partly written.
                return _result;
            }
        }
    }
}
