/*
 * Runs the manual mask setup for the attached device and turns mouse input on a preview picture
 * into mask corner coordinates. A start comes from pictureBoxS5_Click, which also handles the
 * cancel case, or from comboBoxS5_SelectionChangeCommitted. Either path calls UVCConnect, sends
 * message 32790 to an outside window found by title, and then runs ManualMaskProcess.
 * ManualMaskProcess builds installationDialg and wires its preview mouse events to
 * picturePreviewBox_MouseUp and picturePreviewBox_MouseMove. Those two handlers check that the
 * pointer lies in the region allowed for the current ManualMaskPointIndex and write the scaled
 * position into MaskBuffer. The methods share MaskOrCalibration, Doit, Passflag,
 * ManualMaskPointIndex and MaskBuffer, and the mouse handlers need ManualMaskProcess to have run
 * first, because they read installationDialg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Media;

namespace HIDSP15
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void pictureBoxS5_Click(object sender, EventArgs e)
        {
            // Brings a window found by its exact title to the foreground. When no window has that
            // title, FindWindow returns IntPtr.Zero and the step is skipped.
            IntPtr hWnd = Win32Api.FindWindow(null, "Wellaro SP12_SP15");
            if (hWnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(hWnd);
            }
            // MaskOrCalibration value 4 turns this click into an exit. The state goes back to 0,
            // the dialog closes, and the main controls are enabled again only when the device is
            // on. This check runs before the Doit guard, so it works even while a mask session is
            // marked as running.
            if (MaskOrCalibration == 4)
            {
                MaskOrCalibration = 0;
                // multilangDialog must already exist when MaskOrCalibration is 4, because Close is
                // called on it without a null check.
                multilangDialog.Close();
                if (b_IsDeviceOn)
                {
                    EnableFunction(true);
                }
                // Clearing Doit lets the next click pass the guard below and start a new session.
                Doit = false;
                return;
            }

            // A session starts only when the device is on and no session is marked as running. Any
            // other click does nothing beyond the foreground step above.
            if (b_IsDeviceOn && (Doit == false))
            {
                // Doit is set before any slow work, so repeated clicks during the sleeps and
                // connection attempts below cannot start a second session.
                Doit = true;
                StartKiller2();
                UserProcessBoxOK("Anto Info.", ProcessStr, OKStr, CancelStr, true, Language, EDIGeneric);
                ImagePhotoMode(true);
                MaskPhotoMode(4);
                // Thread.Sleep runs on the UI thread, so the form stops responding for 500 ms
                // before the connection attempt.
                System.Threading.Thread.Sleep(500);

                // UVCConnect is called before MaskOrCalibration is tested. If it succeeds but
                // MaskOrCalibration is not 0, control still falls to the else branch, which
                // disconnects and connects again.
                if ((UVCConnect() == true) && (MaskOrCalibration == 0))
                {
                    // Setting 1 here is what the preview mouse handlers check before they accept
                    // any point.
                    MaskOrCalibration = 1;
                    // Message 32790 goes to the first of two windows found by title, tried in
                    // order. If neither window exists, nothing is sent and setup continues anyway.
                    IntPtr h_wnd = Win32Api.FindWindow(null, "LightPenIII");
                    if (h_wnd != IntPtr.Zero)
                    {
                        Win32Api.SendMessage(h_wnd, 32790, IntPtr.Zero, IntPtr.Zero);
                    }
                    else
                    {
                        h_wnd = Win32Api.FindWindow(null, "LightPen Plus");
                        if (h_wnd != IntPtr.Zero)
                        {
                            Win32Api.SendMessage(h_wnd, 32790, IntPtr.Zero, IntPtr.Zero);
                        }
                    }
                    // checkBoxDriver is unchecked and the main controls are disabled while the
                    // mask dialog is open. Only the MaskOrCalibration == 4 path above enables them
                    // again, and only when the device is on.
                    checkBoxDriver.Checked = false;
                    EnableFunction(false);
                    // checkBoxShutter is checked only for SPType 12. Other types leave it as it
                    // is.
                    if (SPType == 12)
                        checkBoxShutter.Checked = true;
                    // Opens the non-modal mask dialog and returns at once. From here on, point
                    // entry is driven by the dialog's own events.
                    ManualMaskProcess();
                }
                else
                {
                    // Retry path, used after a failed connect or a non-zero MaskOrCalibration. It
                    // disconnects first so the second UVCConnect starts from a closed connection.
                    disconnectButton_Click(null, null);
                    // Waits five times CmdTimeout milliseconds, also on the UI thread. For
                    // example, a CmdTimeout of 200 gives a 1000 ms pause.
                    System.Threading.Thread.Sleep(CmdTimeout * 5);
                    // Second and last attempt. On success it repeats the same setup steps as the
                    // first branch, unconditionally setting MaskOrCalibration to 1.
                    if (UVCConnect() == true)
                    {
                        MaskOrCalibration = 1;
                        IntPtr h_wnd = Win32Api.FindWindow(null, "LightPenIII");
                        if (h_wnd != IntPtr.Zero)
                        {
                            Win32Api.SendMessage(h_wnd, 32790, IntPtr.Zero, IntPtr.Zero);
                        }
                        else
                        {
                            h_wnd = Win32Api.FindWindow(null, "LightPen Plus");
                            if (h_wnd != IntPtr.Zero)
                            {
                                Win32Api.SendMessage(h_wnd, 32790, IntPtr.Zero, IntPtr.Zero);
                            }
                        }
                        checkBoxDriver.Checked = false;
                        EnableFunction(false);
                        if (SPType == 12)
                            checkBoxShutter.Checked = true;
                        ManualMaskProcess();
                    }
                    else
                    {
                        // Both attempts failed. Photo mode is turned off, the connection is
                        // closed, and a failure box is shown. Doit is not cleared on this path.
                        ImagePhotoMode(false);
                        disconnectButton_Click(null, null);
                        UserResetBoxFail("Info.", Msg_UVCERROR, OKStr, CancelStr, false, Language);
                    }
                }


            }

        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void ThresholdtrackBar_ValueChanged(object sender, EventArgs e)
        {

        }
        private void comboBoxS5_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing the combo box selection restarts point entry only when UVCConnect succeeds.
            // Unlike the click path, it does not check Doit or b_IsDeviceOn and does not disable
            // the main controls.
            if (UVCConnect() == true)
            {
                
                MaskOrCalibration = 1;
                // GetMask runs after MaskOrCalibration is set to 1 and before the outside window
                // is sent message 32790 and the dialog is rebuilt.
                GetMask();
                IntPtr h_wnd = Win32Api.FindWindow(null, "LightPenIII");
                if (h_wnd != IntPtr.Zero)
                {
                    Win32Api.SendMessage(h_wnd, 32790, IntPtr.Zero, IntPtr.Zero);
                }
                else
                {
                    h_wnd = Win32Api.FindWindow(null, "LightPen Plus");
                    if (h_wnd != IntPtr.Zero)
                    {
                        Win32Api.SendMessage(h_wnd, 32790, IntPtr.Zero, IntPtr.Zero);
                    }
                }
                // Each call builds new dialog instances and assigns them to the shared fields, so
                // the mouse handlers then read the newest installationDialg.
                ManualMaskProcess();
            }
        }

        private void ManualMaskProcess()
        {

            // autoMsgDialg gets its button and Load handlers wired here but is not shown by this
            // method. Its handlers are attached only to this new instance.
            autoMsgDialg = new AutoMsgForm();
            autoMsgDialg.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            autoMsgDialg.buttonStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonStart_MouseDown);
            autoMsgDialg.buttonStart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonStart_MouseUp);
            autoMsgDialg.Load += new System.EventHandler(this.autoMsgDialg_Load);
            // A fixed 200 ms pause on the UI thread between building the two dialogs.
            System.Threading.Thread.Sleep(200);

            // installationDialg is the form whose picturePreviewBox the mouse handlers in this
            // file read for bounds and refresh.
            installationDialg = new TInstallForm();
            installationDialg.buttonICancel.Click += new System.EventHandler(this.buttonICancel_Click);
            installationDialg.buttonICancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonICancel_MouseDown);
            installationDialg.buttonICancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonICancel_MouseUp);
            installationDialg.pictureWellaro.Click += new System.EventHandler(this.installpictureWellaro_Click);
            installationDialg.pictureBoxdark.Click += new System.EventHandler(this.installpictureBoxdark_Click);
            // The dialog's timer1 ticks into ViewMasktimer1_Tick. The timer is started below,
            // before the form is shown.
            installationDialg.timer1.Tick += new System.EventHandler(this.ViewMasktimer1_Tick);
            installationDialg.Load += new System.EventHandler(this.installationDialg_Load);
            installationDialg.Paint += new System.Windows.Forms.PaintEventHandler(this.installationDialg_Paint);
            // Paint, Click, MouseDown, MouseMove and MouseUp on the preview are all routed to
            // MainForm, so point entry state stays in MainForm's fields rather than in the dialog.
            installationDialg.picturePreviewBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picturePreviewBox_Paint);
            installationDialg.picturePreviewBox.Click += new System.EventHandler(this.picturePreviewBox_Click);
            installationDialg.picturePreviewBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picturePreviewBox_MouseDown);
            installationDialg.picturePreviewBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picturePreviewBox_MouseMove);
            installationDialg.picturePreviewBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picturePreviewBox_MouseUp);
            installationDialg.buttonP1.Click += new System.EventHandler(this.buttonP1_Click);
            installationDialg.buttonP2.Click += new System.EventHandler(this.buttonP2_Click);
            installationDialg.buttonP3.Click += new System.EventHandler(this.buttonP3_Click);
            installationDialg.buttonP4.Click += new System.EventHandler(this.buttonP4_Click);
            installationDialg.buttonP5.Click += new System.EventHandler(this.buttonP5_Click);
            installationDialg.buttonP6.Click += new System.EventHandler(this.buttonP6_Click);
            installationDialg.buttonP7.Click += new System.EventHandler(this.buttonP7_Click);
            installationDialg.buttonP8.Click += new System.EventHandler(this.buttonP8_Click);
            installationDialg.ExposuretrackBar.ValueChanged += new System.EventHandler(this.ExposuretrackBar_ValueChanged);

            // With KeyPreview on, the form's KeyUp handler receives key events even while a child
            // control has focus.
            installationDialg.KeyPreview = true;
            installationDialg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.installationDialg_KeyUp);
            installationDialg.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.installationDialg_FormClosed);

            // Language 5 uses defaultKOLangFont at size 11. Every other value uses defaultLangFont
            // at size 10, for both labels and the cancel button.
            if (Language != 5)
            {
                installationDialg.label1.Font = new System.Drawing.Font(defaultLangFont, 10);
                installationDialg.label2.Font = new System.Drawing.Font(defaultLangFont, 10);
                installationDialg.buttonICancel.Font = new System.Drawing.Font(defaultLangFont, 10);
            }
            else
            {
                installationDialg.label1.Font = new System.Drawing.Font(defaultKOLangFont, 11);
                installationDialg.label2.Font = new System.Drawing.Font(defaultKOLangFont, 11);
                installationDialg.buttonICancel.Font = new System.Drawing.Font(defaultKOLangFont, 11);
            }

            // The timer starts before Show, so the first tick can arrive as soon as the message
            // loop runs.
            installationDialg.timer1.Start();
            // Show(this) makes MainForm the owner and returns without waiting, so
            // ManualMaskProcess ends while the dialog stays open.
            installationDialg.Show(this);
            // TopMost is set after the form is shown, so the dialog stays above other windows.
            installationDialg.TopMost = true;
        }

        private void picturePreviewBox_Click(object sender, EventArgs e)
        {
            // WinForms raises Click before MouseUp, so MaskOrCalibration is already 1 by the time
            // picturePreviewBox_MouseUp checks it.
            MaskOrCalibration = 1;
        }
        #region Manual mask
        private void picturePreviewBox_MouseUp(object sender, MouseEventArgs e)
        {
            // rate (0.75) divides the preview Y value, and rate2 (0.5) divides the preview X value
            // for models other than SP15.
            float rate = 0.75f;
            float rate2 = 0.50f;

            // Only a left button release inside the preview, edges included, is handled, and only
            // while MaskOrCalibration is 1. A release at X equal to Width is still accepted.
            if (e.Button == MouseButtons.Left && e.X >= 0 && e.Y >= 0 &&
                e.X <= installationDialg.picturePreviewBox.Width && e.Y <= installationDialg.picturePreviewBox.Height
                && MaskOrCalibration == 1)
            {
                float ScreenRate = 0.0f;
                System.Drawing.Rectangle bounds = Screen.PrimaryScreen.Bounds;
                // Screens of 800 wide or 600 high or smaller get a preview scale of 0.7. Dividing
                // by ScreenRate maps the reduced preview back to the same mask coordinates as a
                // full-size preview. Either dimension alone is enough to trigger it.
                if (bounds.Width <= 800 || Screen.PrimaryScreen.Bounds.Height <= 600)
                {
                    ScreenRate = 0.7f;
                }
                else
                {
                    ScreenRate = 1.00f;
                }

                // When KitModel is set, no region check is made and every point inside the preview
                // is accepted.
                if (!KitModel)
                {
                    // SP15 in mode 0 uses eight points. Points 1 to 3 lie along the top, points 5
                    // to 7 along the middle band, and points 4 and 8 are limited only to the right
                    // and left half.
                    if (CMOSProjectorMode == 0)//Left and Right have dead zone space
                    {
                        if (SPType == 15)
                        {
                            {
                                // Point 1 must lie strictly in the top-left quadrant. Width / 2 is
                                // integer division, so a 641-wide preview splits at 320.
                                if (ManualMaskPointIndex == 1)
                                {
                                    // A point exactly on a midline is rejected by every point that
                                    // touches that line, because the tests use >= on one side and
                                    // <= on the other.
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 2)
                                {
                                    // Point 2 must be in the middle half horizontally and in the
                                    // top half. With a 640x480 preview it accepts X from 161 to
                                    // 479 and Y from 0 to 239.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 3)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 4)
                                {
                                    // Point 4 is limited only to the right half, so any height is
                                    // accepted, including the top and bottom bands.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 5)
                                {
                                    // Point 5 must be in the right half and inside the middle
                                    // vertical band. With height 480 that band is Y from 121 to
                                    // 359.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 6)
                                {
                                    // Point 6 must lie in the centre box, strictly inside a
                                    // quarter margin on all four sides.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 7)
                                {
                                    // Point 7 mirrors point 5 on the left half.
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 8)
                                {
                                    // Point 8 mirrors point 4 and is limited only to the left
                                    // half.
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                            }
                        }
                        else
                        {
                            // Models other than SP15 use four points, one per quadrant in the
                            // order top-left, top-right, bottom-right, bottom-left. An index above
                            // 4 matches no branch, so Passflag keeps its previous value.
                            if (ManualMaskPointIndex == 1)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                // Point 3 must be strictly in the bottom-right quadrant.
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                        }
                    }
                    else //Left and Right have no dead zone space
                    {
                        // SP15 in a mode other than 0 shifts the layout down. Points 1 to 3 lie
                        // along the middle band, points 5 to 7 in the bottom half, and points 4
                        // and 8 are again limited only by half.
                        if (SPType == 15)
                        {
                            {
                                if (ManualMaskPointIndex == 1)
                                {
                                    // Point 1 must be in the left half and inside the middle
                                    // vertical band.
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 2)
                                {
                                    // Point 2 uses the same centre box as point 6 does in mode 0.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 3)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 4)
                                {
                                    // Point 4 is limited only to the right half, as in mode 0.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 5)
                                {
                                    // Point 5 must be strictly in the bottom-right quadrant.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 6)
                                {
                                    // Point 6 must be in the middle half horizontally and in the
                                    // bottom half.
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 7)
                                {
                                    // Point 7 must be strictly in the bottom-left quadrant.
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 8)
                                {
                                    // Point 8 is limited only to the left half.
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                            }
                        }
                        else
                        {
                            // For models other than SP15 the quadrant rules are the same as in
                            // mode 0, so the mode makes no difference to them.
                            if (ManualMaskPointIndex == 1)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                        }
                    }
                }

                // Writes the point into MaskBuffer at index ManualMaskPointIndex - 1, so the index
                // counts from 1. A value of 0 would address element -1 and throw.
                if (!KitModel)
                {
                    // Only the X scale depends on SPType. Y is scaled the same way for every
                    // model.
                    if (SPType == 15)
                    {
                        // A rejected release replaces the whole entry with MaskBufferTemp, which
                        // is not set in this method.
                        if (Passflag == true)
                        {
                            // SP15 scale, X: the preview pixel is multiplied by 16 as an integer
                            // and then divided by ScreenRate. With e.X = 100 that gives 1600 at
                            // ScreenRate 1.0, and 1600 / 0.7 = 2285 (truncated) on a small screen.
                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)(e.X * 16 / ScreenRate);
                            // Y is divided by 0.75 before scaling to 16ths. With e.Y = 150 that
                            // gives 150 / 0.75 * 16 = 3200 at ScreenRate 1.0, so the preview's
                            // vertical axis covers three quarters of the mask range the X axis
                            // covers.
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)(((double)e.Y / (double)rate) * 16 / ScreenRate);
                        }
                        else
                            MaskBuffer[ManualMaskPointIndex - 1] = MaskBufferTemp;

                    }
                    else
                    {
                        // An accepted release stores the new point; a rejected one is replaced
                        // with MaskBufferTemp, as in the SP15 branch.
                        if (Passflag == true)
                        {
                            // For models other than SP15, X is also divided by 0.5, so it is twice
                            // the SP15 value. With e.X = 100 that gives 100 / 0.5 * 16 = 3200 at
                            // ScreenRate 1.0.
                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)((e.X / rate2 * 16) / ScreenRate);
                            // e.Y = 240 at ScreenRate 0.7 gives 240 / 0.75 = 320, times 16 = 5120,
                            // divided by 0.7 = 7314 after truncation.
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)(((double)e.Y / (double)rate) * 16 / ScreenRate);
                        }
                        else
                            MaskBuffer[ManualMaskPointIndex - 1] = MaskBufferTemp;
                    }
                    // Passflag is left true after every non-kit release. A later event whose index
                    // matches no region branch then writes its point as accepted.
                    Passflag = true;
                }
                else
                {
                    {
                        // In kit mode Passflag is forced true and the point is written
                        // unconditionally, using the same scale formulas as the non-kit branches.
                        Passflag = true;
                        if (SPType == 15)
                        {

                            // e.X * 16 is computed as an integer and then divided by the float
                            // ScreenRate. With e.X = 50 at ScreenRate 0.7, 800 / 0.7 gives 1142.
                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)(e.X * 16 / ScreenRate);
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)(((double)e.Y / (double)rate) * 16 / ScreenRate);

                        }
                        else
                        {
                            // e.X / rate2 is float division, so X here is e.X times 32 before
                            // ScreenRate. With e.X = 50 at ScreenRate 0.7 that gives 1600 / 0.7 =
                            // 2285.
                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)((e.X / rate2 * 16) / ScreenRate);
                            // Casting only rate to double still makes the division floating point,
                            // so this gives the same Y as the other branches.
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)((e.Y / (double)rate) * 16 / ScreenRate);
                        }
                    }
                }
                // Refresh repaints the preview at once through its Paint handler, so the stored
                // point is drawn as soon as the button is released.
                installationDialg.picturePreviewBox.Refresh();
            }
        }

        private void picturePreviewBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Same scale factors as picturePreviewBox_MouseUp, so a drag and the release that ends
            // it store positions on the same scale.
            float rate = 0.75f;
            float rate2 = 0.50f;

            // During a move, e.Button is Left only while the left button is held, so this handler
            // tracks drags. Plain hovering is ignored.
            if (e.Button == MouseButtons.Left && e.X >= 0 && e.Y >= 0 &&
                e.X <= installationDialg.picturePreviewBox.Width && e.Y <= installationDialg.picturePreviewBox.Height
                && MaskOrCalibration == 1)
            {
                // ScreenRate is read from the primary screen on every move event, with the same
                // 0.7 or 1.0 rule as the release handler.
                float ScreenRate = 0.0f;
                System.Drawing.Rectangle bounds = Screen.PrimaryScreen.Bounds;
                if (bounds.Width <= 800 || Screen.PrimaryScreen.Bounds.Height <= 600)
                {
                    ScreenRate = 0.7f;
                }
                else
                {
                    ScreenRate = 1.00f;
                }

                // The region checks below are identical to those in picturePreviewBox_MouseUp. Any
                // change to one set must be made to the other, or a drag and its release will
                // disagree.
                if (!KitModel)
                {
                    if (CMOSProjectorMode == 0)//Left and Right have dead zone space
                    {
                        // SP15 in mode 0 uses the same eight regions as the release handler.
                        if (SPType == 15)
                        {
                            {
                                if (ManualMaskPointIndex == 1)
                                {
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 2)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 3)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 4)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 5)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 6)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 7)
                                {
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 8)
                                {
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                            }
                        }
                        else
                        {
                            // Quadrant rules for models other than SP15 in mode 0, the same as on
                            // release.
                            if (ManualMaskPointIndex == 1)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                        }
                    }
                    else //Left and Right have no dead zone space
                    {
                        // SP15 layout for a mode other than 0, the same as on release.
                        if (SPType == 15)
                        {
                            {
                                if (ManualMaskPointIndex == 1)
                                {
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 2)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 3)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 4 || e.Y >= installationDialg.picturePreviewBox.Height * 3 / 4)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 4)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 5)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 6)
                                {
                                    if (e.X <= installationDialg.picturePreviewBox.Width / 4 || e.X >= installationDialg.picturePreviewBox.Width * 3 / 4 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 7)
                                {
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                                else if (ManualMaskPointIndex == 8)
                                {
                                    if (e.X >= installationDialg.picturePreviewBox.Width / 2)
                                        Passflag = false;
                                    else
                                        Passflag = true;
                                }
                            }
                        }
                        else
                        {
                            // Quadrant rules for models other than SP15 when the mode is not 0,
                            // again the same as on release.
                            if (ManualMaskPointIndex == 1)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 2)
                            {
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y >= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 3)
                            {
                                if (e.X <= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                            else if (ManualMaskPointIndex == 4)
                            {
                                if (e.X >= installationDialg.picturePreviewBox.Width / 2 || e.Y <= installationDialg.picturePreviewBox.Height / 2)
                                    Passflag = false;
                                else
                                    Passflag = true;
                            }
                        }
                    }
                }
                // UpdateMask is set on every handled drag event, whether or not the position
                // passed the region check.
                UpdateMask = true;

                if (!KitModel)
                {
                    if (SPType == 15)
                    {
                        // For SP15, a rejected drag position is simply not stored, so the point
                        // stays where it last passed. Only the release handler falls back to
                        // MaskBufferTemp.
                        if (Passflag == true)
                        {
                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)(e.X * 16 / ScreenRate);
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)(((double)e.Y / (double)rate) * 16 / ScreenRate);
                        }
                    }
                    else
                    {
                        // For models other than SP15 the drag writes the point without testing
                        // Passflag, so it can follow the pointer outside its quadrant until the
                        // release handler checks it.
                        MaskBuffer[ManualMaskPointIndex - 1].X = (int)((e.X / rate2 * 16) / ScreenRate);
                        MaskBuffer[ManualMaskPointIndex - 1].Y = (int)(((double)e.Y / (double)rate) * 16 / ScreenRate);
                    }
                }
                else
                {
                    {
                        // Kit mode accepts every drag position, as it does on release.
                        Passflag = true;
                        if (SPType == 15)
                        {

                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)(e.X * 16 / ScreenRate);
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)(((double)e.Y / (double)rate) * 16 / ScreenRate);

                        }
                        else
                        {
                            // Same X scale as non-SP15 releases: e.X = 100 at ScreenRate 1.0 gives
                            // 3200.
                            MaskBuffer[ManualMaskPointIndex - 1].X = (int)((e.X / rate2 * 16) / ScreenRate);
                            MaskBuffer[ManualMaskPointIndex - 1].Y = (int)((e.Y / (double)rate) * 16 / ScreenRate);
                        }
                    }
                }
                // Repainting on each handled move keeps the drawn point following the pointer
                // during the drag.
                installationDialg.picturePreviewBox.Refresh();

            }
        }
        #endregion
    }
}
