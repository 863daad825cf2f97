/*
 * Event handlers on the main form for the installation dialog's point buttons, the image viewer
 * window and its exposure controls, and the menu items for touch or mouse and ceiling or desktop
 * mode. Point buttons P1 to P8 share one pattern: each lights only its own button, shows the
 * matching number image, stores its number in ManualMaskPointIndex and repaints the preview.
 * pictureBoxS6_Click either leaves the state where MaskOrCalibration is 4 or, once UVCConnect
 * succeeds, messages another window, disables functions and calls ImageViewer. ImageViewer builds
 * a new TroubleViewerForm wired back to handlers here. Several handlers block the UI thread with
 * Thread.Sleep between steps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Threading;
using AForge;
using AForge.Video;
using AForge.Video.DirectShow;
using System.Management;
using Microsoft.VisualBasic;
namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Makes point 6 the only lit selector by setting every button's image to on or off, so no
        /// earlier selection stays lit. It then shows the numeral 6 image, records 6 in
        /// ManualMaskPointIndex and refreshes the preview so it repaints after the index has
        /// changed.
        /// </summary>
        private void buttonP6_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._6;
            ManualMaskPointIndex = 6;
            installationDialg.picturePreviewBox.Refresh();
        }

        /// <summary>
        /// Same pattern as buttonP6_Click for point 7: only buttonP7 is lit and
        /// ManualMaskPointIndex becomes 7.
        /// </summary>
        private void buttonP7_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._7;
            ManualMaskPointIndex = 7;
            installationDialg.picturePreviewBox.Refresh();
        }

        /// <summary>
        /// Same pattern for point 8, the highest index these buttons set.
        /// </summary>
        private void buttonP8_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._8;
            ManualMaskPointIndex = 8;
            installationDialg.picturePreviewBox.Refresh();
        }

        /// <summary>
        /// Same pattern for point 3; the handlers are declared out of numeric order, but each sets
        /// its own index only.
        /// </summary>
        private void buttonP3_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._3;
            ManualMaskPointIndex = 3;
            installationDialg.picturePreviewBox.Refresh();
        }

        /// <summary>
        /// Same pattern for point 2.
        /// </summary>
        private void buttonP2_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._2;
            ManualMaskPointIndex = 2;
            installationDialg.picturePreviewBox.Refresh();
        }

        /// <summary>
        /// Same pattern for point 1, the lowest index these buttons set, so ManualMaskPointIndex
        /// ranges from 1 to 8.
        /// </summary>
        private void buttonP1_Click(object sender, EventArgs e)
        {
            installationDialg.buttonP1.BackgroundImage = global::HIDSP15.Properties.Resources.on;
            installationDialg.buttonP2.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP3.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP4.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP5.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP6.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP7.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.buttonP8.BackgroundImage = global::HIDSP15.Properties.Resources.off;
            installationDialg.pictureBoxOK.BackgroundImage = global::HIDSP15.Properties.Resources._1;
            ManualMaskPointIndex = 1;
            installationDialg.picturePreviewBox.Refresh();
        }

        private void pictureBoxS6_Click(object sender, EventArgs e)
        {
            // When MaskOrCalibration is 4, a click resets it to 0 and closes multilangDialog
            // instead of opening the viewer. Functions are turned back on only if b_IsDeviceOn is
            // set.
            if (MaskOrCalibration == 4)
            {
                MaskOrCalibration = 0; 
                multilangDialog.Close();

                if (b_IsDeviceOn)
                    EnableFunction(true);
            }
            else
            {
                // Nothing happens in this branch unless UVCConnect returns true.
                if (UVCConnect())
                {
                    // FindWindow returns IntPtr.Zero when no top-level window has that title, so
                    // the second title is tried only when the first is absent. Message 32790 goes
                    // to at most one window, and to none if neither title is found.
                    IntPtr hwnd = Win32Api.FindWindow(null, "LightPenIII");
                    if (hwnd != IntPtr.Zero)
                        Win32Api.SendMessage(hwnd, 32790, IntPtr.Zero, IntPtr.Zero);
                    else
                    {
                        hwnd = Win32Api.FindWindow(null, "LightPen Plus");
                        if (hwnd != IntPtr.Zero)
                            Win32Api.SendMessage(hwnd, 32790, IntPtr.Zero, IntPtr.Zero);
                     }

                     // The 200 ms pause runs after the message is sent and before functions are
                     // disabled and the viewer opens.
                     System.Threading.Thread.Sleep(200);

                    EnableFunction(false);
                    ImageViewer();
                }
            }
        }

        /// <summary>
        /// Each call creates a new AutoMsgForm and a new TroubleViewerForm and attaches handlers
        /// from this form, so the fields autoMsgDialg and troubleDialg always refer to the latest
        /// instances.
        /// </summary>
        private void ImageViewer()
        {
            autoMsgDialg = new AutoMsgForm();
            autoMsgDialg.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            autoMsgDialg.buttonStart.MouseDown += new MouseEventHandler(this.buttonStart_MouseDown);
            autoMsgDialg.buttonStart.MouseUp += new MouseEventHandler(this.buttonStart_MouseUp);
            autoMsgDialg.Load += new EventHandler(autoMsgDialg_Load);
            
            // ImagePhotoMode(true) runs, followed by a 200 ms pause, before the viewer form is
            // built.
            ImagePhotoMode(true);
            System.Threading.Thread.Sleep(200);

            troubleDialg = new TroubleViewerForm();
            troubleDialg.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            troubleDialg.buttonCancel.MouseDown += new MouseEventHandler(this.buttonCancel_MouseDown);
            troubleDialg.buttonCancel.MouseUp += new MouseEventHandler(this.buttonCancel_MouseUp);

            troubleDialg.pictureWellaro.Click += new EventHandler(this.pictureWellaro_Click);
            troubleDialg.pictureBoxdark.Click += new EventHandler(this.pictureBoxdark_Click);

            // KeyPreview makes the form receive key events before its child controls, so
            // troubleDialg_KeyUp sees keys pressed anywhere in the dialog.
            troubleDialg.KeyPreview = true;
            troubleDialg.KeyUp += new KeyEventHandler(troubleDialg_KeyUp);

            troubleDialg.timer1.Tick += new EventHandler(Viewtimer1_Tick);
            troubleDialg.Load +=new EventHandler(troubleDialg_Load);
            troubleDialg.Paint += new PaintEventHandler(troubleDialg_Paint);

            // Moving the exposure track bar, by dragging or through the dark and bright picture
            // boxes, raises ValueChanged, which sends the new value to MaskPhotoMode.
            troubleDialg.ExposuretrackBar.ValueChanged +=new EventHandler(troubleExposuretrackBar_ValueChanged);
            troubleDialg.FormClosed += new FormClosedEventHandler(troubleDialg_FormClosed);

            // Any Language other than 5 uses defaultLangFont at 10 points; 5 uses
            // defaultKOLangFont at 11 points.
            if (Language != 5)
            {
                troubleDialg.buttonCancel.Font = new System.Drawing.Font(defaultLangFont, 10F);
                troubleDialg.label1.Font = new System.Drawing.Font(defaultLangFont, 10F);
            }
            else
            {
                troubleDialg.buttonCancel.Font = new System.Drawing.Font(defaultKOLangFont, 11F);
                troubleDialg.label1.Font = new System.Drawing.Font(defaultKOLangFont, 11F);
            }

            // The timer is enabled before Show, and TopMost is set after Show(this), which makes
            // this form the dialog's owner.
            troubleDialg.timer1.Enabled = true;
            troubleDialg.Show(this);
            troubleDialg.TopMost = true;
        }

        /// <summary>
        /// Steps exposure down by one only while above Minimum, because a TrackBar throws
        /// ArgumentOutOfRangeException for values outside its range.
        /// </summary>
        void pictureBoxdark_Click(object sender, EventArgs e)
        {
            if (troubleDialg.ExposuretrackBar.Value > troubleDialg.ExposuretrackBar.Minimum)
                troubleDialg.ExposuretrackBar.Value -= 1;
        }

        /// <summary>
        /// Steps exposure up by one only while below Maximum, for the same range reason.
        /// </summary>
        void pictureWellaro_Click(object sender, EventArgs e)
        {
            if (troubleDialg.ExposuretrackBar.Value < troubleDialg.ExposuretrackBar.Maximum)
                troubleDialg.ExposuretrackBar.Value += 1;
        }

        private void checkBoxIOA_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Same bounded one-step decrease, applied to the installation dialog's track bar.
        /// </summary>
        void installpictureBoxdark_Click(object sender, EventArgs e)
        {
            if (installationDialg.ExposuretrackBar.Value > installationDialg.ExposuretrackBar.Minimum)
                installationDialg.ExposuretrackBar.Value -= 1;
        }

        /// <summary>
        /// Same bounded one-step increase on the installation dialog's track bar.
        /// </summary>
        void installpictureWellaro_Click(object sender, EventArgs e)
        {
            if (installationDialg.ExposuretrackBar.Value < installationDialg.ExposuretrackBar.Maximum)
                installationDialg.ExposuretrackBar.Value += 1;
        }

        /// <summary>
        /// Forces troubleDialg to repaint, which reruns troubleDialg_Paint.
        /// </summary>
        private void checkBoxGuideline_CheckedChanged(object sender, EventArgs e)
        {
            troubleDialg.Refresh();
        }

        private void troubleExposuretrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The cast to Byte keeps only the low 8 bits, so track bar values stay meaningful only
            // within 0 to 255.
            MaskPhotoMode((Byte)troubleDialg.ExposuretrackBar.Value);
        }

        /// <summary>
        /// Draws a white border around the primary screen's full bounds plus vertical guide lines
        /// spaced 40 pixels apart, using a pen 10 pixels wide.
        /// </summary>
        private void troubleDialg_Paint(object sender, PaintEventArgs e)
        {
            // Screen size is read again on every paint, so the grid follows a change in primary
            // screen resolution.
            screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            
            Graphics g = e.Graphics;
            int penWidth = 10;
            Pen p = new Pen(Color.White, penWidth);
            Rectangle rect = new Rectangle(0, 0, (int)screenWidth, (int)screenHeight);
            g.DrawRectangle(p, rect);

            // Lines start at x = 120 and stop before x reaches (width / 40 - 2) * 40, each running
            // from y = 30 to height - 30. For a width of 1920, 1920 / 40 - 2 = 46, so ii runs 3 to
            // 45 and lines fall at x = 120 through 1800.
            int ii = 3;
            while (ii < Screen.PrimaryScreen.Bounds.Width / 40 - 2)
            {
                g.DrawLine(p, new Point(40 * ii, 30), new Point(40 * ii, Screen.PrimaryScreen.Bounds.Height - 30));
                ii++;
            }
            // The pen is disposed here, but e.Graphics belongs to the paint event and is left
            // alone.
            p.Dispose();
        }

        private void mouseToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only while b_IsDeviceOn: switches to touch mode, saves parameters, sets TouchDeviceFlag
        /// to true, and makes the off and on items mutually exclusive with off checked.
        /// </summary>
        private void oFFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (b_IsDeviceOn)
            {
                buttonTouchMode_Click(null, null);
                buttonSaveparam_Click(null, null);
                TouchDeviceFlag = true;

                oFFToolStripMenuItem.Checked = true;
                oNToolStripMenuItem.Checked = !oFFToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// Mirror of the off item: switches to mouse mode, saves, clears TouchDeviceFlag and checks
        /// on.
        /// </summary>
        private void oNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (b_IsDeviceOn)
            {
                buttonMouseMode_Click(null, null);
                buttonSaveparam_Click(null, null);
                TouchDeviceFlag = false;

                oFFToolStripMenuItem.Checked = false;
                oNToolStripMenuItem.Checked = !oFFToolStripMenuItem.Checked;
            }
        }
        
        /// <summary>
        /// Stops the timer first so it fires once per start. It then toggles checkBoxDriver three
        /// times with 50 ms and 500 ms pauses on the UI thread; the final state is the inverse of
        /// MouseorPoint.
        /// </summary>
        private void click_timer_Tick(object sender, EventArgs e) 
        {
            click_timer.Stop();
            if (MouseorPoint)
            {
                checkBoxDriver.Checked = false;
                Thread.Sleep(50);
                checkBoxDriver.Checked = true;
                Thread.Sleep(500);
                checkBoxDriver.Checked = false;
            }
            else
            {
                checkBoxDriver.Checked = true;
                Thread.Sleep(50);
                checkBoxDriver.Checked = false;
                Thread.Sleep(500);
                checkBoxDriver.Checked = true;
            }
        }

        /// <summary>
        /// Applies the ceiling setting, then reads the mode back with GetCMOSMode. The menu checks
        /// change only if the read-back is 1, so a setting that did not take effect leaves the
        /// checks unchanged.
        /// </summary>
        private void CeilingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (b_IsDeviceOn)
            {
                radioFrontCeiling_CheckedChanged(null, null);
                CMOSProjectorMode = GetCMOSMode();

                if (CMOSProjectorMode == 1)
                {
                    DesktopToolStripMenuItem.Checked = false;
                    CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
                }
            }
        }

        /// <summary>
        /// Same read-back rule for desktop: the checks change only if GetCMOSMode returns 0.
        /// </summary>
        private void DesktopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (b_IsDeviceOn)
            {
                radioFrontDesktop_CheckedChanged(null, null);
                CMOSProjectorMode = GetCMOSMode();

                if (CMOSProjectorMode == 0)
                {
                    DesktopToolStripMenuItem.Checked = true;
                    CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
                }
            }
        }

        /// <summary>
        /// Refreshes both check marks from GetCMOSMode when the menu is clicked. 0 checks desktop,
        /// and any other value checks ceiling.
        /// </summary>
        private void toolStripMenuItemMode_Click(object sender, EventArgs e)
        {
            CMOSProjectorMode = GetCMOSMode();

            if (CMOSProjectorMode == 0)
            {
                DesktopToolStripMenuItem.Checked = true;
                CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
            }
            else
            {
                DesktopToolStripMenuItem.Checked = false;
                CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// Same refresh on mouse enter, so the checks are current before the submenu is shown.
        /// </summary>
        private void toolStripMenuItemMode_MouseEnter(object sender, EventArgs e)
        {
            CMOSProjectorMode = GetCMOSMode();

            if (CMOSProjectorMode == 0)
            {
                DesktopToolStripMenuItem.Checked = true;
                CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
            }
            else
            {
                DesktopToolStripMenuItem.Checked = false;
                CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// Disabled at once so this runs a single time and does not fire again during the blocking
        /// sleeps below.
        /// </summary>
        private void timerLoadRegion_Tick(object sender, EventArgs e) 
        {
            timerLoadRegion.Enabled = false;

            // With UpdateMask set, SPType 12 uses SetManualGainTable_New2 with 12 and every other
            // type uses SetManualGainTable_New with 15. Region gain is then applied and the flag
            // is cleared so the tables are not rewritten next time.
            if (UpdateMask)
            {
                if (SPType != 12)
                    SetManualGainTable_New(CurtainType, CTProjector, 15);
                else
                    SetManualGainTable_New2(CurtainType, CTProjector, 12);
                                
                buttonRegionGain_Click(null, null);
                Thread.Sleep(CmdTimeout * 5);
                UpdateMask = false;
            }
            
            // Each pause is CmdTimeout * 5; with CmdTimeout at 100 it waits 500 ms, and twice that
            // in total when UpdateMask was set.
            Thread.Sleep(CmdTimeout * 5);
            SwitchPenTouchMode(PenMode, false);
            UserResetBoxOK("Info.", AutoFinishStr, OKStr, CancelStr, false, Language);
            // Savedone is cleared after buttonPCancel_Click runs, so that close runs once per
            // save.
            if (Savedone)
            {
                buttonPCancel_Click(null, null);
                Savedone = false;
            }
        }
    }
}
