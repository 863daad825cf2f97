/*
 * Drives the main window's language picker, window dragging and minimizing, the version box, and
 * the entry into manual calibration, where a full-screen calibration form is built and kept in
 * front by timers. The shared field MaskOrCalibration records the active mode: 4 while the
 * language dialog is open, 2 after automatic mode is chosen, and 0 after a dialog is dismissed, so
 * the minimize and drag handlers know to close the language dialog and re-enable functions first.
 * Mask points in MaskBuffer are shifted by DistortionCorrection, a radial scaling around the
 * centre of the device coordinate space, and then sent to the device by a Worker on a separate
 * thread that the UI thread polls until it reports 0xFF or a round count is exceeded. LeftDown and
 * LeftUp synthesize mouse input through SendInput to click at a saved cursor position.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using HIDSP15.Properties;
using TweeningSample;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge.Imaging;
using System.Timers;
using System.IO.Ports; 
using Microsoft.Win32;
using System.Reflection;
namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Opens the language dialog as an owned, non-modal window next to pictureBoxS3 and wires
        /// each language button to a handler that closes it, stores the choice and reloads the UI
        /// text. The DPI comes from a temporary Graphics object, which is disposed right away
        /// because only its DpiX is needed.
        /// </summary>
        private void CallLangsMenu()
        {
            float dx;
            Graphics g = this.CreateGraphics();
            dx = g.DpiX;
            g.Dispose();
            // A new LangsForm is created on each call, and all the handlers below are attached to
            // that instance only.
            multilangDialog = new LangsForm();
            multilangDialog.StartPosition = FormStartPosition.Manual;
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            // At 120 DPI on a 720-pixel-high primary screen, or on any 480-pixel-high screen, the
            // dialog is pinned to the top edge (Y = 0); otherwise it sits 50 pixels below the
            // top-left of pictureBoxS3. In both cases it starts 50 pixels left of that control.
            if ((dx == 120 && bounds.Height == 720) || Screen.PrimaryScreen.Bounds.Height == 480)
                multilangDialog.Location = new Point(pictureBoxS3.PointToScreen(new Point(0, 0)).X - 50, 0);
            else
                multilangDialog.Location = new Point(pictureBoxS3.PointToScreen(new Point(0, 0)).X - 50, pictureBoxS3.PointToScreen(new Point(0, 0)).Y + 50);

            multilangDialog.LangENG.Click += new System.EventHandler(this.LangENG_Click);
            multilangDialog.LangTC.Click += new System.EventHandler(this.LangTC_Click);
            multilangDialog.LangSC.Click += new System.EventHandler(this.LangSC_Click);
            multilangDialog.LangJap.Click += new System.EventHandler(this.LangJap_Click);
            multilangDialog.LangKO.Click += new System.EventHandler(this.LangKO_Click);
            multilangDialog.LangRU.Click += new System.EventHandler(this.LangRU_Click);
            multilangDialog.LangPort.Click += new System.EventHandler(this.LangPort_Click);
            multilangDialog.LangDutch.Click += new System.EventHandler(this.LangDutch_Click);
            multilangDialog.LangSwedish.Click += new System.EventHandler(this.LangSwedish_Click);
            multilangDialog.LangPolish.Click += new System.EventHandler(this.LangPolish_Click);
            multilangDialog.LangSpanish.Click += new System.EventHandler(this.LangSpanish_Click);
            multilangDialog.LangItalian.Click += new System.EventHandler(this.LangItalian_Click);
            multilangDialog.LangFrench.Click += new System.EventHandler(this.LangFrench_Click);
            multilangDialog.LangGerman.Click += new System.EventHandler(this.LangGerman_Click);
            multilangDialog.LangTR.Click += new System.EventHandler(this.LangTR_Click);
            multilangDialog.LangNO.Click += new System.EventHandler(this.LangNO_Click);
            multilangDialog.LangAR.Click += new System.EventHandler(this.LangAR_Click);

            // Load marks the current language's button; KeyPreview lets the dialog see Escape
            // before any child control handles it.
            multilangDialog.Load += new System.EventHandler(multilangDialog_Load);
            multilangDialog.KeyPreview = true;
            multilangDialog.KeyDown += new KeyEventHandler(this.multilangDialog_KeyDown);
            multilangDialog.FormClosed += new FormClosedEventHandler(this.multilangDialog_FormClosed);
            multilangDialog.Show(this);
            multilangDialog.timershow.Enabled = true;

            // State 4 tells pictureBoxmin_Click and Userpanel_MouseDown that the language dialog
            // is open and must be closed before they proceed.
            MaskOrCalibration = 4;
        }

        private void multilangDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog and resets the mode to 0. Close raises FormClosed, whose
            // handler also calls EnableFunction(true) when the device is on.
            if (e.KeyCode == Keys.Escape)
            {
                multilangDialog.Close();
                MaskOrCalibration = 0;
                if (b_IsDeviceOn)
                {
                    EnableFunction(true);
                }
            }
        }

        /// <summary>
        /// Runs on every close path, whether from Escape, a language button, minimizing or
        /// dragging, so functions come back whenever a device is connected.
        /// </summary>
        private void multilangDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (b_IsDeviceOn)
            {
                EnableFunction(true);
            }
        }

        /// <summary>
        /// Saves the language and the auto setting through Settings.Default.
        /// </summary>
        public void SaveUserSettings()
        {
            Settings.Default.ActiveLanguage = Language;
            Settings.Default.AutoSetting = radioButtonAuto.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Each language handler follows the same order: close the dialog, reset the mode to 0, set
        /// Language to the chosen enum value, persist it with SaveUserSettings and only then
        /// rebuild the UI text with LoadMLanguageUI. Closing first lets the FormClosed handler
        /// re-enable functions before the reload.
        /// </summary>
        private void LangPort_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_PT; SaveUserSettings(); LoadMLanguageUI(Language);

        }


        private void LangAR_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_ARAB; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangNO_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_NON; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangTR_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_TR; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangGerman_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_DE; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangFrench_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_FR; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangItalian_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_IT; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangSpanish_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_ES; SaveUserSettings(); LoadMLanguageUI(Language);

        }

        private void LangSwedish_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_NordSE; SaveUserSettings(); LoadMLanguageUI(Language);

        }

        private void LangDutch_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_NL; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangPolish_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_Polish; SaveUserSettings(); LoadMLanguageUI(Language);
        }
        private void LangRU_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_RU; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangKO_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_KO; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangENG_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_EN; SaveUserSettings(); LoadMLanguageUI(Language);
        }

        private void LangJap_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_JP; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangSC_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_ZHCN; SaveUserSettings(); LoadMLanguageUI(Language);

        }
        private void LangTC_Click(object sender, EventArgs e)
        {
            multilangDialog.Close();
            MaskOrCalibration = 0;
            Language = (int)MULTI_LANGUAGE.Lang_ZHTW; SaveUserSettings(); LoadMLanguageUI(Language);

        }


        /// <summary>
        /// Highlights the button of the current language by swapping in its pressed-state image.
        /// Language 0 and any value that matches none of the enum entries fall back to highlighting
        /// English, so one button is always marked.
        /// </summary>
        private void multilangDialog_Load(object sender, EventArgs e)
        {
            if (Language == 0)
            {
                multilangDialog.LangENG.Image = Resources.ico_lang_eng_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_EN)
            {
                multilangDialog.LangENG.Image = Resources.ico_lang_eng_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_ZHTW)
            {
                multilangDialog.LangTC.Image = Resources.ico_lang_tc_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_JP)
            {
                multilangDialog.LangJap.Image = Resources.ico_lang_jp_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_ZHCN)
            {
                multilangDialog.LangSC.Image = Resources.ico_lang_sc_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_KO)
            {
                multilangDialog.LangKO.Image = Resources.ico_lang_kr_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_RU)
            {
                multilangDialog.LangRU.Image = Resources.ico_lang_rus_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_PT)
            {
                multilangDialog.LangPort.Image = Resources.ico_lang_port_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_NL)
            {
                multilangDialog.LangDutch.Image = Resources.ico_lang_ned_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_NordSE)
            {
                multilangDialog.LangSwedish.Image = Resources.ico_lang_swe_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_Polish)
            {
                multilangDialog.LangPolish.Image = Resources.ico_lang_po_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_ES)
            {
                multilangDialog.LangSpanish.Image = Resources.ico_lang_es_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_IT)
            {
                multilangDialog.LangItalian.Image = Resources.ico_lang_it_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_FR)
            {
                multilangDialog.LangFrench.Image = Resources.ico_lang_fr_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_DE)
            {
                multilangDialog.LangGerman.Image = Resources.ico_lang_ger_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_TR)
            {
                multilangDialog.LangTR.Image = Resources.ico_lang_tuk_p;
            }

            else if (Language == (int)MULTI_LANGUAGE.Lang_NON)
            {
                multilangDialog.LangNO.Image = Resources.ico_lang_nor_p;
            }
            else if (Language == (int)MULTI_LANGUAGE.Lang_ARAB)
            {
                multilangDialog.LangAR.Image = Resources.ico_lang_arb_p;
            }
            else
            {
                multilangDialog.LangENG.Image = Resources.ico_lang_eng_p;
            }

            // FindWindow matches by exact window title, so the dialog is only brought forward if
            // its caption is the text passed here.
            IntPtr hwnd = Win32Api.FindWindow(null, "LangsForm");
            if (hwnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(hwnd);
            }

        }

        /// <summary>
        /// If a dialog mode is active it is ended before minimizing: the language dialog is closed
        /// only in mode 4, but functions are re-enabled and the mode reset for any non-zero mode.
        /// </summary>
        private void pictureBoxmin_Click(object sender, EventArgs e)
        {
            if (MaskOrCalibration != 0)
            {
                if (MaskOrCalibration == 4)
                { multilangDialog.Close(); }
                if (b_IsDeviceOn)
                { EnableFunction(true); }
                MaskOrCalibration = 0;
            }

            this.WindowState = FormWindowState.Minimized;
        }
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            // Restores the main window after pictureBoxmin_Click has minimized it.
            this.WindowState = FormWindowState.Normal;
        }

        private void pictureBoxclose_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Starts a window drag. Any open dialog mode is ended as in pictureBoxmin_Click, the main
        /// window is brought forward by its title, and the window position plus the click position
        /// inside the panel are stored for Userpanel_MouseMove.
        /// </summary>
        private void Userpanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (MaskOrCalibration != 0)
            {
                if (MaskOrCalibration == 4)
                { multilangDialog.Close(); }
                if (b_IsDeviceOn)
                { EnableFunction(true); }
                MaskOrCalibration = 0;
            }

            IntPtr hwnd = Win32Api.FindWindow(null, "Wellaro SP12_SP15");

            if (hwnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(hwnd);

            }
            nOldWndLeft = Left;
            nOldWndTop = Top;
            nClickX = e.X;      // 记录点击时鼠标在窗口位置中位置
            nClickY = e.Y;
        }

        private void Userpanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Capture stays true while the button pressed in Userpanel_MouseDown is held, so the
            // window moves only during a drag. e.X and e.Y are relative to the panel, which moves
            // with the window, so the stored origin is updated after each move. Example: Top 100,
            // click at panel y 20, mouse now at panel y 25 gives Top 105, and the next event
            // measures from the moved panel.
            if (Userpanel.Capture)
            {
                Top = e.Y + nOldWndTop - nClickY;
                Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = Left;
                nOldWndTop = Top;
            }
        }

        private void comboBoxS1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Does nothing while no device is connected. Index 0 enters automatic mode; any other
            // index clears checkBoxDriver, ticks checkBoxMask and starts ManualCalibration.
            if (b_IsDeviceOn)
            {
                if (comboBoxS1.SelectedIndex == 0)//Auto
                {
                    // Each automatic selection creates and starts a new one-second timer driving
                    // TimerUI_Tick, and sets the mode to 2 before the progress box is shown.
                    _TimersTimerUI = new System.Windows.Forms.Timer();
                    _TimersTimerUI.Interval = 1000;
                    _TimersTimerUI.Tick += new EventHandler(TimerUI_Tick);
                    _TimersTimerUI.Start();
                    MaskOrCalibration = 2;

                    StartKiller3(800);
                    UserProcessBoxOK("Anto Info.", ProcessStr, OKStr, CancelStr, false, Language, EDIGeneric);
                }
                else   //Manual
                {
                    checkBoxDriver.Checked = false;


                    if (PenMode == 0)
                        checkBoxMask.Checked = true;
                    else
                        checkBoxMask.Checked = true;

                    ManualCalibration();
                }
            }
        }

        /// <summary>
        /// SP15:HID 8 points mask
        /// SP12:HID 4 point mask
        /// </summary>
        private void ManualReduceMask(bool flag)
        {
            // Grows or shrinks the device mask in place: each point in MaskBuffer is moved by
            // DistortionCorrection and written back, then the whole buffer is sent through a
            // Worker. flag true passes N = 10, false passes N = -10. SP15 uses 8 points in a 10240
            // by 7680 space, SP12 only the first 4 points in 20480 by 7680; for any other SPType
            // the buffer is sent unchanged.
            int OffSet = -10;
            float PreoriX = 0.0f; float PreoriY = 0.0f;
            Point[] newpoint = new Point[8];

            if (SPType == 15)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (flag)   //內縮,Mask Smaller
                        DistortionCorrection(10240, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, -OffSet, ref PreoriX, ref PreoriY);
                    else      //外擴,Mask Larger
                        DistortionCorrection(10240, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, OffSet, ref PreoriX, ref PreoriY);

                    MaskBuffer[i].X = (int)PreoriX;
                    MaskBuffer[i].Y = (int)PreoriY;

                    // Results are clamped to the coordinate space: values past the maximum become
                    // the maximum, and negative values become 16 rather than 0.
                    if (MaskBuffer[i].X > 10240) { MaskBuffer[i].X = 10240; }
                    if (MaskBuffer[i].X < 0) { MaskBuffer[i].X = 16; }
                    if (MaskBuffer[i].Y < 0) { MaskBuffer[i].Y = 16; }
                    if (MaskBuffer[i].Y > 7680) { MaskBuffer[i].Y = 7680; }

                }
            }
            else if (SPType == 12)
            {
                //4 point Mask  ex.Full Screen model
                for (int i = 0; i < 4; i++)
                {
                    if (flag)   //內縮,Mask Smaller
                        DistortionCorrection(20480, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, -OffSet, ref PreoriX, ref PreoriY);
                    else      //外擴,Mask Larger
                        DistortionCorrection(20480, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, OffSet, ref PreoriX, ref PreoriY);

                    MaskBuffer[i].X = (int)PreoriX;
                    MaskBuffer[i].Y = (int)PreoriY;

                    if (MaskBuffer[i].X > 20480) { MaskBuffer[i].X = 20480; }
                    if (MaskBuffer[i].X < 0) { MaskBuffer[i].X = 16; }
                    if (MaskBuffer[i].Y < 0) { MaskBuffer[i].Y = 16; }
                    if (MaskBuffer[i].Y > 7680) { MaskBuffer[i].Y = 7680; }
                }
            }
            // start a new worker thread
            Worker W = new Worker(OpenHIDHandle, checkBoxMask.Checked, MaskBuffer);
            // The worker receives the HID handle, the mask checkbox state and a reference to
            // MaskBuffer, so it sees the points updated above.
            Thread ThreadSetMask;


            ThreadSetMask = new Thread(new ThreadStart(W.DoSetMaskWork));
            ThreadSetMask.Start();
            // Busy-waits until the new thread has actually started before polling it.
            do
            { } while (!ThreadSetMask.IsAlive);

            byte status = 0;
            int timeout_cnt = 0;
            // Polls the worker on the UI thread, sleeping about 1 ms per round, until it reports
            // 0xFF. timeout_cnt counts rounds, and each Sleep lasts at least 1 ms, so the wait
            // lasts at least CmdTimeout milliseconds before RequestStop is called. The UI does not
            // repaint during this loop.
            while (status != 0xFF)
            {
                status = W.RequestWait();

                Thread.Sleep(1);  // 1 ms
                timeout_cnt++;
                if (timeout_cnt > CmdTimeout)
                {
                    W.RequestStop();
                    break;
                }
            }

            // RequestMask fills the local newpoint array; the thread is then aborted whether or
            // not the worker finished.
            W.RequestMask(ref newpoint);

            ThreadSetMask.Abort();
        }
        /// <summary>
        /// Shrink variant for SP12 with N = 5: the first 4 points of MaskBuffer are corrected into
        /// a fresh array, leaving MaskBuffer unchanged and skipping the clamping done in
        /// ManualReduceMask. Entries 4 to 7 of newpoint stay at (0, 0) and are passed to the worker
        /// with the rest. The send, poll and abort sequence matches ManualReduceMask.
        /// </summary>
        private void ManualCalibrationReduceMaskSP12()
        {
            int OffSet = -5;
            float PreoriX = 0.0f; float PreoriY = 0.0f;
            Point[] newpoint = new Point[8];
            //內縮 Mask
            //4 point Mask  ex.Full Screen model
            for (int i = 0; i < 4; i++)
            {
                // Results go into newpoint rather than MaskBuffer, so repeated calls always start
                // from the same stored mask.
                DistortionCorrection(20480, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, -OffSet, ref PreoriX, ref PreoriY);

                newpoint[i].X = (int)PreoriX;
                newpoint[i].Y = (int)PreoriY;
            }

            // start a new worker thread
            Worker W = new Worker(OpenHIDHandle, checkBoxMask.Checked, newpoint);
            Thread ThreadSetMask;


            ThreadSetMask = new Thread(new ThreadStart(W.DoSetMaskWork));
            ThreadSetMask.Start();
            do
            { } while (!ThreadSetMask.IsAlive);

            byte status = 0;
            int timeout_cnt = 0;
            while (status != 0xFF)
            {
                status = W.RequestWait();
                Thread.Sleep(1);  // 1 ms
                timeout_cnt++;
                if (timeout_cnt > CmdTimeout)
                {
                    W.RequestStop();
                    break;
                }
            }

            W.RequestMask(ref newpoint);

            ThreadSetMask.Abort();

        }

        /// <summary>
        /// Same as ManualCalibrationReduceMaskSP12 but for all 8 SP15 points in the 10240 by 7680
        /// space. With N = 5 the scale is 0.95 at the centre and grows with squared distance: a
        /// point 2560 right of centre gets 0.95 + 0.05 × 2560² / 5120² = 0.9625, moving from 7680
        /// to 5120 + 2464 = 7584.
        /// </summary>
        private void ManualCalibrationReduceMaskSP15()
        {
            int OffSet = -5;
            float PreoriX = 0.0f; float PreoriY = 0.0f;
            Point[] newpoint = new Point[8];
            //內縮 Mask
            for (int i = 0; i < 8; i++)
            {
                DistortionCorrection(10240, 7680, 0, 0, MaskBuffer[i].X, MaskBuffer[i].Y, -OffSet, ref PreoriX, ref PreoriY);

                newpoint[i].X = (int)PreoriX;
                newpoint[i].Y = (int)PreoriY;
            }


            // start a new worker thread
            Worker W = new Worker(OpenHIDHandle, checkBoxMask.Checked, newpoint);
            Thread ThreadSetMask;


            ThreadSetMask = new Thread(new ThreadStart(W.DoSetMaskWork));
            ThreadSetMask.Start();
            do
            { } while (!ThreadSetMask.IsAlive);

            byte status = 0;
            int timeout_cnt = 0;
            while (status != 0xFF)
            {
                status = W.RequestWait();
                Thread.Sleep(1);  // 1 ms
                timeout_cnt++;
                if (timeout_cnt > CmdTimeout)
                {
                    W.RequestStop();
                    break;
                }
            }

            W.RequestMask(ref newpoint);

            ThreadSetMask.Abort();

        }
        /// 補償畸變(筆式)
        //　disX ＝　畫面垂直方向上的ｘ軸座標(等於沒做畸變補償的垂直平面上的畫面座標ｘ軸位置)
        //　disY ＝　畫面垂直方向上的ｙ軸座標(等於沒做畸變補償的垂直平面上的畫面座標ｙ軸位置)
        //  N  　＝　遮罩大小設定。為百分比設定
        //　Ｗ　＝　Sbox的寬
        //　Ｈ　＝　Sbox的高
        //  offsetx&offsety (0,0)

        public void DistortionCorrection(int Swidth, int Sheight, int offsetx, int offsety, float disX, float disY, int N, ref float PreoriX, ref float PreoriY)
        {
            // Scales a point's offset from the centre of a Swidth by Sheight box, shifted by
            // offsetx and offsety, by ownN = (1 - N/100) + (N/100) × r / (Swidth/2)², where r is
            // the squared distance to the centre, and returns the result by overwriting PreoriX
            // and PreoriY. Points near the centre move inward by about N percent, while points far
            // enough out are pushed further out. Only half the width enters the divisor, so
            // Sheight affects only where the centre lies.
            int W = Swidth;
            int H = Sheight;

            //實際水平點擊畫面位置相對於Sbox中心點的垂直水平距離
            int DX, DY;

            //畫面中心點位置
            float centreX;
            float centreY;

            //offsetX,offsetY座標
            float originX = offsetx;
            float originY = offsety;

            //Sbox中心點位置座標
            float Scentrel_X = (float)0.5 * W;
            float Scentrel_Y = (float)0.5 * H;

            double ownN;    //與畸變應正的參數值有關的係數一
            // Worked example for SP15 with N = 10: centre (5120, 3840), dbgN = 0.9, extN2 = 0.1 /
            // 5120². The corner (10240, 7680) gives DX 5120, DY 3840, r = 40960000 and ownN = 0.9
            // + 0.15625 = 1.05625, so the result is (10528, 7896), beyond the box; the centre
            // itself stays put because its DX and DY are 0.
            double dbgN = (float)((1 - N * 0.01));

            //與畸變應正的參數值有關的係數二
            double extN2 = (float)((N * 0.01 / Math.Pow(Scentrel_X, 2)));

            double r;

            centreX = originX + Scentrel_X; //Sbox中心點的橫坐標位置
            centreY = originY + Scentrel_Y; //Sbox中心點的縱坐標位置

            // Casting to int truncates the offsets toward zero before they are squared and scaled,
            // so fractional inputs lose their fraction here.
            DX = (int)(disX - centreX);     //畫面中心點與實際水平點擊畫面位置相對於Sbox中心點的水平垂直距離
            DY = (int)(disY - centreY);     //畫面中心點與實際垂直點擊畫面位置相對於Sbox中心點的水平垂直距離

            // r is the squared distance rather than the distance, which makes ownN grow
            // quadratically with the offset.
            r = Math.Pow(DX, 2) + Math.Pow(DY, 2);

            ownN = dbgN + extN2 * r;

            // Both axes use the same factor, so the point moves along the line through the centre;
            // with N = 0, ownN is 1 and the point comes back unchanged apart from the int
            // truncation.
            double X = centreX + DX * ownN;  //　PreoriX = 原始水平位置座標
            double Y = centreY + DY * ownN;  //  PreoriY = 原始垂直位置座標

            PreoriX = (float)(X);
            PreoriY = (float)(Y);
        }

        #region  /* === UVC camera === */

        /// <summary>
        /// Starts the camera through LoadUVC and returns true once capture is running. If LoadUVC
        /// fails the first time, it returns false with no message; when it succeeds but videoDevice
        /// is still null, LoadUVC is called again and only a second failure shows the no-device
        /// box.
        /// </summary>
        private bool UVCConnect()
        {
            bool started = false;

            if (LoadUVC())
            {
                if (videoDevice != null)
                {
                    if ((videoCapabilities != null) && (videoCapabilities.Length != 0))
                    {
                        // The combo SelectedIndex values must be valid indexes into the capability
                        // arrays; these assignments are skipped when the arrays are null or empty.
                        videoDevice.VideoResolution = videoCapabilities[videoResolutionsCombo.SelectedIndex];
                    }

                    if ((snapshotCapabilities != null) && (snapshotCapabilities.Length != 0))
                    {
                        videoDevice.ProvideSnapshots = false;
                        videoDevice.SnapshotResolution = snapshotCapabilities[snapshotResolutionsCombo.SelectedIndex];
                    }

                    textBoxMSG.Text = "UVC ON >>";
                    EnableConnectionControls(false);
                    label14.Text = "裝置運作中...";
                    // NewFrame is subscribed before Start so frames reach videoDevice_NewFrame
                    // from the beginning; timer1 is enabled only after capture has started.
                    videoDevice.NewFrame += new NewFrameEventHandler(videoDevice_NewFrame);
                    videoDevice.Start();
                    timer1.Enabled = true;

                    started = true;
                }
                else
                {
                    bool flag = false;
                    flag = LoadUVC();
                    if (!flag)
                    {
                        UserAboutBox(Text, NoDevice, "OK", 1);
                    }
                    else
                    {
                        // This retry branch differs from the first one: it turns ProvideSnapshots
                        // on and pauses 100 ms after Start before enabling timer1.
                        if ((videoCapabilities != null) && (videoCapabilities.Length != 0))
                        {
                            videoDevice.VideoResolution = videoCapabilities[videoResolutionsCombo.SelectedIndex];
                        }

                        if ((snapshotCapabilities != null) && (snapshotCapabilities.Length != 0))
                        {
                            videoDevice.ProvideSnapshots = true;
                            videoDevice.SnapshotResolution = snapshotCapabilities[snapshotResolutionsCombo.SelectedIndex];
                        }

                        textBoxMSG.Text = "UVC ON >>";
                        EnableConnectionControls(false);
                        label14.Text = "裝置運作中...";
                        videoDevice.NewFrame += new NewFrameEventHandler(videoDevice_NewFrame);
                        videoDevice.Start();
                        Thread.Sleep(100);
                        timer1.Enabled = true;

                        started = true;
                    }
                }
            }

            return started;
        }
        #endregion

        /// <summary>
        /// Builds the version text for the about box. With a device connected, the base comes from
        /// SPType, gains " LE" when LE is set and " HD" when HD is set, and is prefixed with "E"
        /// when CurtainType is 1 and "C" otherwise; FirmwareVer is read from the device. Example:
        /// SP15 with LE, HD and CurtainType 1 gives "E25.3.6  LE HD", with two spaces because the
        /// base already ends in one. Without a device, FirmwareVer stays empty and a fixed string
        /// is shown; an SPType other than 12 or 15 leaves only the one-letter prefix.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            string FirmwareVer = "";
            string SP15Main = "25.3.6 ";
            if (LE)
                SP15Main += " LE";
            string SP12Main = "3.3.2R3";
            if (LE)
                SP12Main += " LE";
            string Main = "";
            if (b_IsDeviceOn)
            {
                if (HD)//For SP12,SP15 HD Version
                {
                    if (SPType == 15)
                        Main = SP15Main + " HD";
                    else if (SPType == 12)
                        Main = SP12Main + " HD";
                }
                else
                {
                    if (SPType == 15)
                        Main = SP15Main;
                    else if (SPType == 12)
                        Main = SP12Main;
                }
                if (CurtainType == 1)// For EDI ONLY > Curtain Version
                    Main = "E" + Main;
                else
                    Main = "C" + Main;
                FirmwareVer = GetFWVersion(false);
            }
            else
            {//Curtain info.
                Main = "C3.3.2R3";
            }
            UserAboutBox(VerStr, FirmwareVer, Main, OKStr, Language);
        }

        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void buttonStart_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void buttonStart_MouseDown(object sender, MouseEventArgs e)
        {

        }

        #region ===  === 
        /// <summary>
        /// Sets up and shows the full-screen calibration form, then hands control to doCalibration
        /// with calibrationState 1. First it sends message 0x8016 to the first window found under
        /// one of two fixed titles, if either exists, and hides the system cursor.
        /// </summary>
        private void ManualCalibration()
        {
            IntPtr hwnd = Win32Api.FindWindow(null, "LightPenIII");
            if (hwnd != IntPtr.Zero)
            {
                Win32Api.SendMessage(hwnd, 0x8016, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                hwnd = Win32Api.FindWindow(null, "LightPen Plus");
                if (hwnd != IntPtr.Zero)
                {
                    Win32Api.SendMessage(hwnd, 0x8016, IntPtr.Zero, IntPtr.Zero);
                }
            }
            Cursor.Hide();
            CalibrationForm = new MyCalibrationForm();

            CalibrationForm.DisplayMSG.AutoSize = CalibrationForm.DisplayText.AutoSize = true;
            CalibrationForm.DisplayMSG.Font = CalibrationForm.DisplayText.Font = new Font("Arial Unicode MS", 16, FontStyle.Regular);
            CalibrationForm.DisplayMSG.ForeColor = CalibrationForm.DisplayText.ForeColor = Color.White;
            tween1 = new TweenLibrary();

            // screenWidth and screenHeight hold the primary screen size; timerFront_Tick later
            // passes them to LeftDown to scale the click coordinates.
            screenWidth = Screen.PrimaryScreen.Bounds.Width;
            screenHeight = Screen.PrimaryScreen.Bounds.Height;
            CalibrationForm.WindowState = FormWindowState.Maximized;
            CalibrationForm.FormBorderStyle = FormBorderStyle.None;

            //------------------4point--------------------
            Assembly asm = Assembly.GetExecutingAssembly();
            // Images are read as embedded resources by full manifest name, so renaming the files
            // or the default namespace makes GetManifestResourceStream return null, which the
            // Bitmap constructor cannot load.
            System.IO.Stream resourceStream = asm.GetManifestResourceStream("HIDSP15.Resources.ins-ico-calibrate-p.png");
            bmpUP = new Bitmap(resourceStream);
            System.IO.Stream resourceStream2 = asm.GetManifestResourceStream("HIDSP15.Resources.ins-ico-calibrate-n.png");
            bmpDOWN = new Bitmap(resourceStream2);
            System.IO.Stream resourceStream3 = asm.GetManifestResourceStream("HIDSP15.Resources.ins-stp-touch.png");
            // Both the touch and the pen stream are opened; only the one matching PenMode is
            // turned into bmpMode.
            System.IO.Stream resourceStream4 = asm.GetManifestResourceStream("HIDSP15.Resources.ins-stp-pen.png");

            float dx = 0.0f;
            // Screens up to 1280 wide or up to 900 high draw the icons at 60 percent; a 1280 by
            // 1024 screen therefore uses 0.6 because its width alone meets the limit.
            if (Screen.PrimaryScreen.Bounds.Width <= 1280 || Screen.PrimaryScreen.Bounds.Height <= 900)
            {
                dx = 0.6f;
            }
            else
            {
                dx = 1.0f;
            }

            {
                CalibrationForm.target.Height = (int)(bmpUP.Size.Height * dx);
                CalibrationForm.target.Width = (int)(bmpUP.Size.Width * dx);
                CalibrationForm.target.SizeMode = PictureBoxSizeMode.StretchImage;
                CalibrationForm.target.Image = bmpUP;

                if (PenMode == 0)//0-Pen
                    bmpMode = new Bitmap(resourceStream4);
                else
                    bmpMode = new Bitmap(resourceStream3);

                CalibrationForm.target2.Height = (int)(bmpMode.Size.Height * dx);
                CalibrationForm.target2.Width = (int)(bmpMode.Size.Width * dx);
                CalibrationForm.target2.SizeMode = PictureBoxSizeMode.StretchImage;
                CalibrationForm.target2.Image = bmpMode;

                CalibrationForm.target.BackColor = Color.Transparent;
                CalibrationForm.target2.BackColor = Color.Transparent;
                CalibrationForm.BackColor = Color.FromArgb(128, 128, 128);

                //左上target位置
                CalibrationForm.target.Location = new Point((int)(screenWidth * calibrationMargin) - (CalibrationForm.target.Width / 2), (int)(screenHeight * calibrationMargin) - (CalibrationForm.target.Height / 2));
                // DisplayText is centred horizontally at 96 percent of the screen height, and
                // DisplayMSG starts at 2 percent of the width plus half the target width, near the
                // bottom.
                CalibrationForm.DisplayText.Location = new Point((int)(screenWidth * 0.50 - CalibrationForm.DisplayText.Width / 2), (int)(screenHeight * 0.96f));
                CalibrationForm.DisplayMSG.Location = new Point((int)(screenWidth * 0.02f + CalibrationForm.target.Width / 2), (int)(screenHeight * 0.955f));
                // target2's X subtracts half of DisplayText's width and its own full width from 30
                // percent of the screen width, so it depends on the label's size at this point;
                // its Y centres it at 10 percent of the height.
                CalibrationForm.target2.Location = new Point((int)(screenWidth * 0.30 - CalibrationForm.DisplayText.Width / 2 - CalibrationForm.target2.Width), (int)(screenHeight * 0.100000024f) - CalibrationForm.target2.Height / 2);

                // KeyPreview lets CalibrationForm_KeyDown see keys before the picture boxes;
                // timerFront is hooked before Show so every tick reaches timerFront_Tick.
                CalibrationForm.KeyPreview = true;
                CalibrationForm.KeyDown += new KeyEventHandler(this.CalibrationForm_KeyDown);
                CalibrationForm.Paint += new PaintEventHandler(this.CalibrationForm_Paint);
                CalibrationForm.Load += new EventHandler(this.CalibrationForm_Load);
                CalibrationForm.timerFront.Tick += new EventHandler(this.timerFront_Tick);
                CalibrationForm.Show();
                CalibrationForm.TopMost = true;//將CalibrationForm置前

                CalibrationForm.timerFront.Start();
                // last_Point keeps the cursor position at entry; timerFront_Tick keeps returning
                // the cursor there and clicking it.
                last_Point = Cursor.Position;

                //讓window不包含綠色畫面
                Rectangle rect = new Rectangle();
                // Although the form was set to Maximized, it is then placed at 0,0 and sized to
                // the working area of its screen, which excludes the taskbar.
                rect = Screen.GetWorkingArea(CalibrationForm);
                CalibrationForm.Left = 0;
                CalibrationForm.Top = 0;
                CalibrationForm.Size = new System.Drawing.Size(rect.Width, rect.Height);
                IntoCalibration = true;
                cursorControl = false;//To disable the control of cursor.
                calibrationState = 1;//Set Calibration Process.
                doCalibration();
            }
        }

        /// <summary>
        /// Synthesizes a move to (x, y) followed by a left-button press as two INPUT records in one
        /// SendInput call. ABSOLUTE coordinates are normalized to 0..65535 across the screen: x 960
        /// on a 1920-wide screen gives 960 × 65535 / 1920 = 32767 after truncation. The button
        /// stays down until LeftUp is called.
        /// </summary>
        public static void LeftDown(int x,int y,int screenWidth,int screenHeight)
        {
           INPUT[] inputs = new INPUT[2];
           inputs[0].type = (uint)InputType.INPUT_MOUSE;
           inputs[0].mi.mouseData = 0;
           
           inputs[0].mi.dx = (int)((float)x * 65535.0f / (float)screenWidth);
           inputs[0].mi.dy = (int)((float)y * 65535.0f / (float)screenHeight);
           inputs[0].mi.dwFlags = (uint)(MouseEventFlags.MOVE | MouseEventFlags.ABSOLUTE);
           inputs[0].mi.time = 0;
           inputs[0].mi.dwExtraInfo = (IntPtr)0;


           inputs[1].type = (uint)InputType.INPUT_MOUSE;
           inputs[1].mi.dx = 0;
           inputs[1].mi.dy = 0;
           inputs[1].mi.mouseData = 0;
           inputs[1].mi.dwFlags = (uint)(MouseEventFlags.LEFTDOWN);
           inputs[1].mi.time = 0;
           inputs[1].mi.dwExtraInfo = (IntPtr)0;
           // The last argument is the size of one INPUT structure, which SendInput expects, not
           // the size of the array.
           Win32Api.SendInput(2, inputs, Marshal.SizeOf(inputs[0]));           
        }
        public static void LeftUp()
        {
            // Releases the left button at the current position; dx and dy are ignored because no
            // MOVE flag is set.
            INPUT[] inputs = new INPUT[1];
            inputs[0].type = (uint)InputType.INPUT_MOUSE;
            inputs[0].mi.dx = 0;
            inputs[0].mi.dy = 0;
            inputs[0].mi.mouseData = 0;
            inputs[0].mi.dwFlags = (uint)(MouseEventFlags.LEFTUP);
            inputs[0].mi.time = 0;

            inputs[0].mi.dwExtraInfo = (IntPtr)0;
            Win32Api.SendInput(1, inputs, Marshal.SizeOf(inputs[0]));

        }


        /// * Calibration Form  * 
        private void timerFront_Tick(object sender, EventArgs e)
        {
            // On every tick, if a window titled CalibrationForm exists it is forced to the
            // foreground and a click is synthesized at last_Point: move, press, 20 ms pause,
            // release. The Sleep blocks the UI thread for those 20 ms on each tick.
            IntPtr hwnd = Win32Api.FindWindow(null, "CalibrationForm");
            if (hwnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(hwnd);
                Cursor.Position = new Point(last_Point.X, last_Point.Y);
                LeftDown(last_Point.X, last_Point.Y, (int)screenWidth, (int)screenHeight);
                Thread.Sleep(20);
                LeftUp();
            }
        }


        private void CalibrationForm_Load(object sender, EventArgs e)
        {
            // Brings the calibration form to the front once it has loaded and starts a timer that
            // runs RedoTimer_Tick every 2 seconds.
            IntPtr hwnd = Win32Api.FindWindow(null, "CalibrationForm");
            if (hwnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(hwnd);
            }
            _TimersRedo = new System.Windows.Forms.Timer();
            _TimersRedo.Interval = 2000;        //1000=1秒
            _TimersRedo.Tick += new EventHandler(RedoTimer_Tick);
            _TimersRedo.Start();
        }

        private void CalibrationForm_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion  // method
    }
}
