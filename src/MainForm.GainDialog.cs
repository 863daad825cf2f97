/*
 * Provides the preview and gain-calibration actions of MainForm. The quick preview runs a Worker
 * on its own thread and polls it from the UI thread, showing its frames in pictureBox1. It then
 * cuts one 64×64 cell from the last frame and stores the average green level of its brighter
 * pixels in DetectAvgGray. The stop action polls a second Worker the same way. The calibration
 * handlers open a dialog, color a 4×4 screen grid from PArrayDown, and on cancel restore touch
 * mode and clear the per-region counters in slots 1 to 16.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using AForge.Video;
using AForge.Video.DirectShow;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs a short preview of the cell at (StartQX, StartQY) and measures it. The Worker fills
        /// frames on its own thread while this handler polls it, so the UI thread is busy until the
        /// polling loop ends. The measured result lands in DetectAvgGray; an out-of-range cell sets
        /// it to 0 without touching the device.
        /// </summary>
        private void buttonquickPreview_Click(object sender, EventArgs e)
        {
            StartKiller3(500);
            UserProcessBoxOK("Anto Info.", ProcessStr, OKStr, CancelStr, true, this.Language, EDIGeneric);

            // The cell's source rectangle starts at StartQX*64, StartQY*64, so these bounds keep
            // its left edge below 640 and its top edge below 512. For example, StartQX = 9 and
            // StartQY = 7 give (576, 448, 64, 64).
            if ((StartQX < 10) && (StartQY < 8))
            {
                // In PenMode 1, checkBoxBG is unchecked for the run and set back after measuring;
                // the other modes leave it alone.
                if (PenMode == 1)
                {
                    checkBoxBG.Checked = false;
                }
                // The worker gets the device PID, the preview control's value narrowed to a byte
                // (so it must stay within 0..255), the cell coordinates as bytes, and a trailing
                // 0.
                Worker PreviewWorkerObject = new Worker(USBDevicePID, (byte)numericUpDownPreview.Value, (byte)StartQX, (byte)StartQY, 0);
               
                // The frame is produced on a separate thread, so pictureBox1 can be refreshed from
                // here between polls.
                Thread WorkerThread1 = new Thread(PreviewWorkerObject.DoPreviewQuickShrunkImageWork);
                WorkerThread1.Start();

                while (!WorkerThread1.IsAlive) ;

                byte WorkerReturn = 0;
                int showcount = 0;
                // The loop ends when RequestWait returns 0xff or after 11 passes. Each pass sleeps
                // CmdTimeout and then shows the worker's current frame. With CmdTimeout = 100, the
                // wait is capped at about 1.1 s plus polling time.
                while (WorkerReturn != 0xff)
                {
                    WorkerReturn = PreviewWorkerObject.RequestWait();
                    Thread.Sleep(CmdTimeout);
                    showcount++;
                    pictureBox1.Image = PreviewWorkerObject.RequestFullImageValue();
                    this.pictureBox1.Refresh();
                    // showcount reaches 11 on the eleventh pass. The worker is then told to stop,
                    // and the last frame it has is measured anyway.
                    if (showcount > 10)
                    {
                        PreviewWorkerObject.RequestStop();
                        break;
                    }
                }

                Bitmap FullExampleImage;
                // A copy of the worker's current frame. It is disposed below once the cell has been
                // drawn into image64; pictureBox1 keeps the frame.
                FullExampleImage = (Bitmap)PreviewWorkerObject.RequestFullImageValue().Clone();

                // A black 64×64 canvas in 24-bit RGB. Any area the cell copy does not cover keeps
                // green 0 and so falls below any threshold above 0.
                Bitmap image64 = new Bitmap(64, 64, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(image64);

                g.Clear(System.Drawing.Color.Black);
                
                // Worked example: StartQX = 3 and StartQY = 2 select pixels 192..255 across and
                // 128..191 down of the frame.
                Rectangle srcRect = new Rectangle(StartQX * 64, StartQY * 64, 64, 64);
                Bitmap cellImage = FullExampleImage.Clone(srcRect, PixelFormat.Undefined);
                g.DrawImage(cellImage, 0, 0);
                cellImage.Dispose();

                g.Dispose();
                FullExampleImage.Dispose();

                this.textBoxMSG.Text = "Full Preview >> Done ";
                // The average covers only pixels whose green value reaches numeric_TH, so dark
                // background does not pull it down.
                int AvgGray = 0;
                int TotalGray = 0;
                int count = 0;

                // x and y are fields of the form, not locals, so this scan leaves both at 64 for
                // any other code that reads them.
                for (y = 0; y < 64; y++)
                {
                    for (x = 0; x < 64; x++)
                    {
                        
                        // Only the green channel of each pixel is used as the gray level.
                        int checkPI = image64.GetPixel(x, y).G;

                        // Worked example: with a threshold of 150 and pixels of green 100, 200,
                        // 210 and 230, only the last three count: TotalGray = 640, count = 3.
                        if (checkPI >= numeric_TH.Value)
                        {
                            TotalGray += checkPI;
                            count += 1;
                        }
                    }
                }
                image64.Dispose();

                // If no pixel reaches the threshold, the result is 0 rather than a division by
                // zero.
                if (count == 0)
                {
                    AvgGray = 0;
                }
                else
                {
                    // Integer division truncates: 640 / 3 gives 213.
                    AvgGray = TotalGray / count;
                }

                // DetectAvgGray holds the last measurement; the else branch below sets it to 0
                // when the cell is out of range.
                DetectAvgGray = AvgGray;

                // The thread is ended only after the frame has been copied and measured.
                WorkerThread1.Abort();

                if (PenMode == 1)
                {
                    checkBoxBG.Checked = true;
                }
            }
            else
            {
                // Out-of-range cells get no preview; the result is reported as 0.
                DetectAvgGray = 0;
            }
        }
        /// <summary>
        /// Runs the stop command on a Worker built with only the device PID, and polls it the same
        /// way as the quick preview. Here the cap is 201 passes, so with CmdTimeout = 100 the wait
        /// can reach about 20 s.
        /// </summary>
        private void buttonReturnP_Click(object sender, EventArgs e)
        {
            Worker StopWorkerObject = new Worker(USBDevicePID);
            Thread WorkerThread1 = new Thread(StopWorkerObject.DoStopPreviewFullShrunkImageWork);
            WorkerThread1.Start();

            while (!WorkerThread1.IsAlive) ;

            byte WorkerReturn = 0;
            int showcount = 0;
            while (WorkerReturn != 0xff)
            {
                WorkerReturn = StopWorkerObject.RequestWait();
                Thread.Sleep(CmdTimeout);
                showcount++;
                pictureBox1.Image = StopWorkerObject.RequestFullImageValue();
                this.pictureBox1.Refresh();

                // The cap is hit on the 201st pass; the worker is told to stop and the loop
                // breaks.
                if (showcount > 200)
                {
                    StopWorkerObject.RequestStop();
                    break;
                }
            }
            // After the loop, the worker's last frame is shown once more, whichever way the loop
            // ended.
            pictureBox1.Image = StopWorkerObject.RequestFullImageValue();
            this.textBoxMSG.Text = "Stop Full Preview >> Done ";
            WorkerThread1.Abort();

            this.pictureBox1.Refresh();
        }
        /// <summary>
        /// Acts as a toggle. When MaskOrCalibration is 4, it resets that mode and closes
        /// multilangDialog. Otherwise, and only while b_IsDeviceOn is true, it switches to mouse
        /// mode, notifies an outside window, and opens a new calibration dialog.
        /// </summary>
        private void buttonGainCalibration_Click(object sender, EventArgs e)
        {
            // Mode 4 is cleared to 0 before the dialog is closed, and no calibration dialog is
            // opened on this click.
            if (this.MaskOrCalibration == 4)
            {
                this.MaskOrCalibration = 0;
                multilangDialog.Close();
            }
            else
            {
                if (b_IsDeviceOn == true)
                {
                    // Mouse mode is entered before the dialog is shown. buttonPCancel_Click
                    // restores touch mode when calibration ends.
                    buttonMouseMode_Click(null, null);

                    // The outside window is looked up by its title; the second title is tried only
                    // if the first is not found. Message 0x8016 goes to whichever is found, and
                    // buttonPCancel_Click sends 0x8017 to the same pair.
                    IntPtr hwnd_penplus = Win32Api.FindWindow(null, "LightPenIII");
                    if (hwnd_penplus != IntPtr.Zero)
                    {
                        Win32Api.SendMessage(hwnd_penplus, 0x8016, IntPtr.Zero, IntPtr.Zero);
                    }
                    else
                    {
                        hwnd_penplus = Win32Api.FindWindow(null, "LightPen Plus");
                        if (hwnd_penplus != IntPtr.Zero)
                        {
                            Win32Api.SendMessage(hwnd_penplus, 0x8016, IntPtr.Zero, IntPtr.Zero);
                        }
                    }
                    // The primary screen size is stored for installGainDialog_Paint, which splits
                    // it into a 4×4 grid of regions.
                    screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                    screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

                    // A fresh dialog is created on each run because buttonPCancel_Click disposes
                    // the previous one. Its handlers are attached here before Show.
                    installGainDialog = new GainCalibrationForm();
                    installGainDialog.Load += new EventHandler(installGainDialog_Load);
                    installGainDialog.buttonPCancel.Click += new EventHandler(buttonPCancel_Click);
                    installGainDialog.buttonPSave.Click += new EventHandler(buttonPSave_Click);
                    installGainDialog.Paint += new PaintEventHandler(installGainDialog_Paint);

                    // Each of the sixteen region buttons, GP1S to GP16S, gets its own MouseDown
                    // handler; the number in each name matches a PArrayDown slot from 1 to 16.
                    installGainDialog.buttonGP1S.MouseDown += new MouseEventHandler(buttonGP1S_MouseDown);
                    installGainDialog.buttonGP2S.MouseDown += new MouseEventHandler(buttonGP2S_MouseDown);
                    installGainDialog.buttonGP3S.MouseDown += new MouseEventHandler(buttonGP3S_MouseDown);
                    installGainDialog.buttonGP4S.MouseDown += new MouseEventHandler(buttonGP4S_MouseDown);
                    installGainDialog.buttonGP5S.MouseDown += new MouseEventHandler(buttonGP5S_MouseDown);
                    installGainDialog.buttonGP6S.MouseDown += new MouseEventHandler(buttonGP6S_MouseDown);
                    installGainDialog.buttonGP7S.MouseDown += new MouseEventHandler(buttonGP7S_MouseDown);
                    installGainDialog.buttonGP8S.MouseDown += new MouseEventHandler(buttonGP8S_MouseDown);
                    installGainDialog.buttonGP9S.MouseDown += new MouseEventHandler(buttonGP9S_MouseDown);
                    installGainDialog.buttonGP10S.MouseDown += new MouseEventHandler(buttonGP10S_MouseDown);
                    installGainDialog.buttonGP11S.MouseDown += new MouseEventHandler(buttonGP11S_MouseDown);
                    installGainDialog.buttonGP12S.MouseDown += new MouseEventHandler(buttonGP12S_MouseDown);
                    installGainDialog.buttonGP13S.MouseDown += new MouseEventHandler(buttonGP13S_MouseDown);
                    installGainDialog.buttonGP14S.MouseDown += new MouseEventHandler(buttonGP14S_MouseDown);
                    installGainDialog.buttonGP15S.MouseDown += new MouseEventHandler(buttonGP15S_MouseDown);
                    installGainDialog.buttonGP16S.MouseDown += new MouseEventHandler(buttonGP16S_MouseDown);

                    // The dialog is shown modeless and owned by this form, so this handler returns
                    // at once. TopMost keeps it above other windows.
                    installGainDialog.Show(this);
                    installGainDialog.TopMost = true;
                }
            }
        }
        /// <summary>
        /// Marks the calibration as saved. It sets UpdateMask and Savedone and starts
        /// timerLoadRegion; the timer's tick runs on the UI thread after this handler returns.
        /// </summary>
        private void buttonPSave_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < 17; i++)
            {
                if (this.PArrayDown[i] != 0) continue;
            }

            UpdateMask = true;

            timerLoadRegion.Enabled = true;

            this.Savedone = true;
        }

        /// <summary>
        /// Sets the driver and hook boxes to opposite states: flag true turns the hook on and the
        /// driver off. The driver box changes first, and the UI thread then blocks for 100 ms
        /// before the hook box changes.
        /// </summary>
        void SetTargetPointMode(bool flag)
        {
            checkBoxDriver.Checked = !flag;
            Thread.Sleep(100);
            checkBoxHook.Checked = flag;
        }

        /// <summary>
        /// Ends a calibration run. It stops timerCheckDownLoop, sends 0x8017 to the same outside
        /// window, returns to touch mode, closes and disposes the dialog, switches back to driver
        /// input, and clears the counters of all sixteen regions.
        /// </summary>
        private void buttonPCancel_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so no tick runs against the dialog while it is being
            // closed.
            timerCheckDownLoop.Stop();
            IntPtr hwnd_penplus = Win32Api.FindWindow(null, "LightPenIII");
            if (hwnd_penplus != IntPtr.Zero)
            {
                Win32Api.SendMessage(hwnd_penplus, 0x8017, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                hwnd_penplus = Win32Api.FindWindow(null, "LightPen Plus");
                if (hwnd_penplus != IntPtr.Zero)
                {
                    Win32Api.SendMessage(hwnd_penplus, 0x8017, IntPtr.Zero, IntPtr.Zero);
                }
            }
            // Touch mode is restored and the dialog is closed before the hook and driver boxes are
            // reset. installGainDialog is disposed here, so buttonGainCalibration must create a new one for the
            // next run.
            buttonTouchMode_Click(null, null);
            installGainDialog.Close();
            installGainDialog.Dispose();

            // The hook box is unchecked before the driver box is checked, the reverse of the order
            // SetTargetPointMode(true) uses.
            checkBoxHook.Checked = false;
            checkBoxDriver.Checked = true;
                      
            displayuiflag = false;

            // Only slots 1 to 16 are cleared and slot 0 is left alone, so each of these arrays
            // needs at least 17 elements.
            for (int i = 1; i < 17; i++)
            {
                PArrayDown[i] = 0;
                ArrayTouchDownCount[i] = 0;
                ArrayTouchDownTotal[i] = 0;
            }
        }

        /// <summary>
        /// Fills the dialog with a 4×4 grid of the screen size stored by
        /// buttonGainCalibration_Click. Region n (1..16) sits at column (n - 1) % 4 and row (n - 1)
        /// / 4, so region 6 is column 1, row 1. PArrayDown[n] chooses its color: 1 is SeaGreen, 2
        /// is Green, 3 is DarkBlue, and any other value is Gray.
        /// </summary>
        void installGainDialog_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // These are shared stock brushes from Brushes, so they are not disposed here; only the
            // Pen created below is disposed.
            Brush cgreen = Brushes.SeaGreen;
            Brush vgreen = Brushes.Green;
            Brush gray = Brushes.Gray;
            Brush blue = Brushes.DarkBlue;
            Pen pen = new Pen(Color.Green, 5);

            // Each cell's size is the screen size divided by 4 with integer division. On a
            // 1920×1080 screen every cell is 480×270.
            if (PArrayDown[1] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle(0, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[1] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle(0, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[1] == 3)
            {
                g.FillRectangle(blue, new Rectangle(0, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle(0, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[2] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[2] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[2] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[3] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 2 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[3] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 2 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[3] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 2 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 2 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            // The last column starts at screenWidth * 3 / 4. On a 1366-wide screen that is 1024,
            // with a width of 341, so the column reaches x = 1365 and the last pixel column is
            // left unfilled.
            if (PArrayDown[4] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 3 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[4] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 3 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[4] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 3 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 3 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4));
            }

            // Second row: the top edge is screenHeight / 4, and the same four column offsets
            // repeat.
            if (PArrayDown[5] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle(0, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[5] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle(0, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[5] == 3)
            {
                g.FillRectangle(blue, new Rectangle(0, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle(0, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[6] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[6] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[6] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[7] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[7] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[7] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[8] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[8] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[8] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            // Third row: the top edge is screenHeight * 2 / 4.
            if (PArrayDown[9] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle(0, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[9] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle(0, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[9] == 3)
            {
                g.FillRectangle(blue, new Rectangle(0, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle(0, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[10] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[10] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[10] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[11] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[11] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[11] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[12] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[12] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[12] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            // Fourth row: the top edge is screenHeight * 3 / 4. On a 1080-high screen that is 810,
            // so the row reaches 1080.
            if (PArrayDown[13] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle(0, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[13] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle(0, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[13] == 3)
            {
                g.FillRectangle(blue, new Rectangle(0, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle(0, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[14] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[14] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[14] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[15] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[15] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[15] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 2 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            if (PArrayDown[16] == 1)
            {
                g.FillRectangle(cgreen, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[16] == 2)
            {
                g.FillRectangle(vgreen, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else if (PArrayDown[16] == 3)
            {
                g.FillRectangle(blue, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }
            else
            {
                g.FillRectangle(gray, new Rectangle((int)screenWidth * 3 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4));
            }



            // When OutputResult is true, every cell gets a 5-pixel green outline over its fill,
            // drawn at the same offsets and sizes as the fills.
            if (OutputResult == true)
            {
                g.DrawRectangle(pen, 0, 0, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 2 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 3 / 4, 0, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, 0, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 2 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 3 / 4, (int)screenHeight / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, 0, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 2 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 3 / 4, (int)screenHeight * 2 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, 0, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 2 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
                g.DrawRectangle(pen, (int)screenWidth * 3 / 4, (int)screenHeight * 3 / 4, (int)screenWidth / 4, (int)screenHeight / 4);
            }
            // The pen is the only GDI+ object created in this handler, so it is the only one
            // disposed; the Graphics belongs to the paint event.
            pen.Dispose();
        }
    }
}
