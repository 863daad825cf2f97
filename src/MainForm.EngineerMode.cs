/*
 * Tracks whether the HID device whose path contains USBDevicePID is present, and handles the
 * engineer-mode hotkeys, calibration touches and pixel-test input for the main form. WndProc
 * re-scans HID devices on device-node changes and reloads the form when presence changes. It sends
 * hotkeys 111/112 and custom window messages to the engineer password dialog, the PID dialog,
 * shutdown or the click timer. A correct fixed password in the password dialog toggles the
 * enlarged engineer layout through DisplayEngineerMode, and in the PID dialog it saves new PIDs to
 * settings. The laser/lamp and EDI/CT handlers wired onto the password dialog write settings to
 * the device, the EDI/CT ones through a worker thread that the UI thread polls.
 * calibrationstateNew advances a calibration state machine by storing touches into srcX/srcY, and
 * the pixel-test handlers act on the TestForm held in NewTest.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
// AForge FrameGrabber Libraries
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using HID;

namespace HIDSP15
{
    public partial class MainForm : Form
    {        
        #region UI and Event Control
        //step by step calibration points
        void calibrationstateNew(Point downpoint)
        {
            // With accuracy 0 only four touches are taken, stored at srcX/srcY indexes 0, 6, 2 and
            // 8 in that order. A touch that does not move more than 50 along the checked axis is
            // stored, but the state stays put and the next touch overwrites it. States outside 1
            // to 4 are ignored, and accuracy values other than 0, 1 or 2 do nothing.
            if (CalibrationAccuracy == 0)
            {
                switch (calibrationState)
                {
                    // The first touch is never checked, so it always advances to state 2.
                    case 1:
                        srcX[0] = downpoint.X;
                        srcY[0] = downpoint.Y;
                        calibrationState = 2;
                        doCalibration();
                        break;
                    case 2:
                        srcX[6] = downpoint.X;
                        srcY[6] = downpoint.Y;
                        // Checked in X against point 0; for example, point 0 at X=100 and this
                        // touch at X=140 differ by 40, which is not over 50, so state 2 repeats.
                        if (Math.Abs(srcX[6] - srcX[0]) > 50f)
                        {
                            calibrationState = 3;
                            doCalibration();
                        }
                        break;
                    case 3:
                        srcX[2] = downpoint.X;
                        srcY[2] = downpoint.Y;
                        // Point 2 is checked against point 0 in Y, not X.
                        if (Math.Abs(srcY[2] - srcY[0]) > 50f)
                        {
                            calibrationState = 4;
                            doCalibration();
                        }
                        break;
                    case 4:
                        srcX[8] = downpoint.X;
                        srcY[8] = downpoint.Y;
                        // The last corner is checked in X against point 2; no case handles state
                        // 5, so once it is reached further touches change nothing.
                        if (Math.Abs(srcX[8] - srcX[2]) > 50f)
                        {
                            calibrationState = 5;
                            doCalibration();
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (CalibrationAccuracy == 1 || CalibrationAccuracy == 2)
            {
                //9 points (3 per row) or 25 points (5 per row)
                int rowLength = (CalibrationAccuracy == 1) ? 3 : 5;
                // Minimum movement between consecutive points is 30 for the 3x3 grid and 50 for
                // the 5x5 grid.
                float minDelta = (CalibrationAccuracy == 1) ? 30f : 50f;
                // States run 1..9 or 1..25; after the last point advances the state past that
                // range, further touches return here.
                if (calibrationState < 1 || calibrationState > rowLength * rowLength) return;
                // Points are stored row by row, so state n fills index n-1; for example, state 7
                // of the 5x5 grid is index 6, which is row 1, column 1.
                int index = calibrationState - 1;
                // States 5, 15 and 25 (only 5 in the 3x3 grid) store the fields x and y instead of
                // the touch position.
                bool useLastPoint = (calibrationState % 10 == 5);
                srcX[index] = useLastPoint ? x : downpoint.X;
                srcY[index] = useLastPoint ? y : downpoint.Y;
                // The first point has nothing to compare against and always advances.
                if (calibrationState > 1)
                {
                    //first point of a new row moves in X, the others in Y
                    float delta = (index % rowLength == 0) ? Math.Abs(srcX[index - 1] - srcX[index]) : Math.Abs(srcY[index - 1] - srcY[index]);
                    // For example, in the 5x5 grid state 6 is index 5, and 5 % 5 == 0, so the X
                    // values of indexes 4 and 5 are compared; state 7 (index 6) compares Y of
                    // indexes 5 and 6. A delta of minDelta or less, or NaN, returns without
                    // advancing, and the next touch overwrites the stored point.
                    if (!(delta > minDelta)) return;
                    // In the 9-point grid, the state cannot advance while timerdelaytrigger is
                    // running, even when the touch moved far enough.
                    if (CalibrationAccuracy == 1 && timerdelaytrigger.Enabled) return;
                }
                // doCalibration runs after every advance, so it always sees the new state.
                calibrationState++;
                doCalibration();
            }
        }

        /// <summary>
        /// base.WndProc runs first for every message, so default handling happens before the
        /// device, hotkey and custom-message checks below, which do not depend on one another.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            List<HIDInfo> array;
            int num;
            bool deviceFound;

            //for device message
            if (m.Msg == 0x0219) //WM_DEVICECHANGE
            {
                #region detect device by VID PID                
                // Only DBT_DEVNODES_CHANGED does work; the other listed event codes have no
                // effect.
                int iWParam = m.WParam.ToInt32();
                switch (iWParam)
                {
                    case 0x0017: //DBT_QUERYCHANGECONFIG
                        break;
                    case 0x8000: //DBT_DEVICEARRIVAL
                        break;
                    case 0x8001: //DBT_DEVICEQUERYREMOVE
                        break;
                    case 0x8002: //DBT_DEVICEQUERYREMOVEFAILED
                        break;
                    case 0x8003: //DBT_DEVICEREMOVEPENDING
                        break;
                    case 0x8004: //DBT_DEVICEREMOVECOMPLETE
                        break;
                    case 0x0007: //DBT_DEVNODES_CHANGED
                        try
                        {
                            // Re-enumerates all HID devices and stops at the first whose path
                            // contains USBDevicePID.
                            array = HIDBrowse.Browse();
                            num = 0;
                            deviceFound = false;
                            foreach (HIDInfo current in array)
                            {
                                num++;
                                if (current.Path.Contains(USBDevicePID))
                                {
                                    num--;
                                    deviceFound = true;
                                    break;
                                }
                            }
                            
                            // When the device is found and was marked off, the tray icon is hidden
                            // and its icon disposed, the flag is set and the form is reloaded.
                            // When it was already on, nothing happens, so repeated node-change
                            // messages do not reload the form.
                            if (array.Count > 0 && deviceFound != false)
                            {
                                if (b_IsDeviceOn == false)
                                {
                                    if (!this.b_IsDeviceOn)
                                    {
                                        this.notifyIcon1.Visible = false;
                                        this.notifyIcon1.Icon.Dispose();
                                        this.b_IsDeviceOn = true;
                                        this.btn_reload_Click(null, null);
                                    }
                                }

                            }
                            else
                            {
                                // When the device is not found or the list is empty, the flag is
                                // cleared and the tray icon is replaced with the Disconnect.ico
                                // resource embedded alongside this form's type. The read/write
                                // thread is aborted if running and the form is reloaded. Any
                                // exception here is caught and dropped.
                                this.b_IsDeviceOn = false;
                                this.notifyIcon1.Icon.Dispose();
                                this.notifyIcon1.Icon = new System.Drawing.Icon(base.GetType(), "Disconnect.ico");
                                if (Read_Write_Thread.IsAlive) Read_Write_Thread.Abort();
                                this.btn_reload_Click(null, null);
                            }
                        }
                        catch (Exception)
                        {
                        }                        
                        break;
                    default:
                        break;
                }
                #endregion
            }

            #region Hot Key            
            // Hotkeys act only while the device is present: 111 refreshes CMOSProjectorMode and
            // opens the dialog with engineer controls enabled, while 112 opens the reduced
            // laser/lamp-only layout.
            if (m.Msg == 0x0312 && this.b_IsDeviceOn) //WM_HOTKEY
            {
                int findId = m.WParam.ToInt32();
                switch (findId)
                {
                    case 111: //showengineerMode
                        CMOSProjectorMode=GetCMOSMode();
                        ENGMode(CurtainType, CTProjector, true);
                        break;
                    case 112: 
                        ENGMode(CurtainType, CTProjector, false);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Every other message also reaches this branch; only hotkey 111 while the device
                // is off, with OpenModifyPIDUI set, opens the PID dialog with the saved PIDs.
                int findId = m.WParam.ToInt32();
                if (m.Msg == 0x0312 && findId == 111 && OpenModifyPIDUI)
                {
                    PIDENGMode(Properties.Settings.Default.SP15DevicePID, Properties.Settings.Default.SP15DeviceUVCPID);
                }
            }
            #endregion

            // These cases test m.Msg, so 0x8001 here is an application-defined message and not the
            // DBT code of the same value that is checked against WParam above.
            switch (m.Msg)
            {                              
                // Unregisters both hotkeys before exiting the process; WM_CLOSE below does the
                // same.
                case 0x8001:        //close software
                    this.notifyIcon1.Visible = false;
                    HotKey.UnRegKey(this.Handle, 111);
                    HotKey.UnRegKey(this.Handle, 112);
                    Environment.Exit(Environment.ExitCode);
                    Application.Exit();
                    break;
                // 0x8011 and 0x8012 differ only in the MouseorPoint value (false vs true) set
                // before click_timer starts.
                case 0x8011://graphedit_mouse
                    MouseorPoint = false;
                    this.click_timer.Enabled = true;
                    this.click_timer.Start();
                    break;
                case 0x8012://graphedit_point
                    MouseorPoint = true;
                    this.click_timer.Enabled = true;
                    this.click_timer.Start();
                    break;
                case 0x0010: //WM_CLOSE
                    {                        
                        this.notifyIcon1.Visible = false;
                        HotKey.UnRegKey(this.Handle, 111);
                        HotKey.UnRegKey(this.Handle, 112);
                        Environment.Exit(Environment.ExitCode);
                        Application.Exit(); 
                    }
                    break;
                case 0x0011: //WM_QUERYENDSESSION
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// true enlarges the form to 1541x655, shows the split container and puts Userpanel at
        /// (889,3) beside it. false hides the split container, shrinks the form to the 648x285 user
        /// panel with no border, and centres it on the primary screen.
        /// </summary>
        void DisplayEngineerMode(bool flag)
        {
            if (flag)
            {
                this.Size = new Size(1541, 655);
                this.splitContainer1.Visible = true;
                Userpanel.Location = new Point(889, 3);
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
            }
            else
            {
                this.splitContainer1.Visible = false;
                Userpanel.Location = new Point(0, 0);
                Userpanel.Size = new Size(648, Userpanel.Size.Height);
                this.FormBorderStyle = FormBorderStyle.None;
                // Mono keeps the FixedDialog's fixed size on the window after the border goes; a minimum size renews it.
                this.MinimumSize = new Size(648, 285); this.MinimumSize = Size.Empty;
                this.Size = new Size(648, 285);
                // Integer division: on a 1920x1080 screen this gives (960-324, 540-142) = (636,
                // 398).
                this.Location = new Point((Screen.PrimaryScreen.Bounds.Width / 2 - this.Size.Width / 2), (Screen.PrimaryScreen.Bounds.Height / 2 - this.Size.Height / 2));
            }
        }

        //Engineer PID mode        
        void PIDENGMode(string NowPID, string NowUVCPID)
        {            
            // The PID dialog is shown modally, prefilled with the current PIDs; settings are
            // written only when it returns OK and the password box holds the fixed string, and
            // Save makes them persist.
            FormDevice Pidform = new FormDevice();
            Pidform.buttonSavePID.Click +=new EventHandler(buttonSavePID_Click);
            Pidform.PIDBoxMsg = NowPID;
            Pidform.UVCPIDBoxMsg = NowUVCPID;
            if (Pidform.ShowDialog() == DialogResult.OK && Pidform.textPassword.Text == "6667350")
            {
                Properties.Settings.Default.SP15DevicePID = Pidform.PIDBoxMsg;
                Properties.Settings.Default.SP15DeviceUVCPID = Pidform.UVCPIDBoxMsg;
                Properties.Settings.Default.Save();
                // After a successful save, StartKiller3(2000) is called, the completion box is
                // shown and btn_reload_Click runs.
                Pidform.Close();
                this.StartKiller3(2000);
                UserResetBoxOK("Anto Info.", AutoFinishStr, OKStr, CancelStr, false, Language);
                this.btn_reload_Click(null, null);
            }
            else
            { 
                //no input, no warning
                if (Pidform.textPassword.Text == "") { }
                else
                {
                    // A non-empty password that is wrong, or any non-empty entry when the dialog
                    // was cancelled, shows the failure box.
                    this.StartKiller3(2000);
                    UserResetBoxFail("Anto Info.", "Password is incorrect.", OKStr, CancelStr, false, Language);
                }
            }
            // Disposed on every path; Close above runs only on success.
            Pidform.Dispose();
        }

        void buttonSavePID_Click(object sender, EventArgs e)
        {
        }
        
        //PasswordForm engineer
        void ENGMode(byte curtaintype, int lamptype, bool Engmode)
        {
            //open only when the engineer tool is not running
            IntPtr engineerToolWnd = Win32Api.FindWindow(null, "engineer Tool");
            // The dialog opens only when no window titled "engineer Tool" exists; otherwise the
            // hotkey has no effect.
            if (engineerToolWnd == IntPtr.Zero)
            {
                PasswordForm passwordForm = new PasswordForm();
                // pictureBoxEDI and pictureBoxCT share the EDI/CT handlers with the matching radio
                // buttons wired below, so clicking either the image or the button sends the same
                // command.
                passwordForm.buttonFdefault.Click += new EventHandler(buttonFdefault_Click);
                passwordForm.buttonCL.Click += new EventHandler(buttonCL_Click);
                passwordForm.buttonDT.Click += new EventHandler(buttonDT_Click);
                passwordForm.labelVer.Text = GetFWVersion(true);
                passwordForm.pictureBoxEDI.Click += new EventHandler(radioButtonEDI_Click);
                passwordForm.pictureBoxCT.Click += new EventHandler(radioButtonCT_Click);
                passwordForm.Load += new EventHandler(passwordForm_Load);
                passwordForm.ShowInTaskbar = false;
                #region Sync laser Type                
                // Setting Checked does not raise Click, and the Click handlers are attached after
                // these presets, so the presets send nothing to the device.
                if (curtaintype > 0) { passwordForm.radioButtonEDI.Checked = true; }
                else { passwordForm.radioButtonCT.Checked = true; }
                #endregion
                #region projector LED engineer mode                
                // Lamp type 1 and any value other than 0 select lamp; only 0 selects laser.
                if (lamptype == 1) { passwordForm.radioButtonLamp.Checked = true; }
                else if (lamptype == 0) { passwordForm.radioButtonLaser.Checked = true; }
                else { passwordForm.radioButtonLamp.Checked = true; }
                passwordForm.radioButtonLamp.Click += new EventHandler(radioButtonLamp_Click);
                passwordForm.radioButtonLaser.Click += new EventHandler(radioButtonLaser_Click);
                passwordForm.radioButtonCT.Click += new EventHandler(radioButtonCT_Click);
                passwordForm.radioButtonEDI.Click += new EventHandler(radioButtonEDI_Click);
                #endregion                
                //CMOS door2door or ceiling mode
                if (CMOSProjectorMode == 0)
                {
                    // CMOSProjectorMode 0 highlights buttonDT; any other value highlights
                    // buttonCL.
                    passwordForm.buttonDT.BackColor = Color.Green;
                }
                else
                {
                    passwordForm.buttonCL.BackColor = Color.Green;
                }
                if (!Engmode)
                {
                    // The chained assignment gives every listed property the value of Engmode,
                    // false here, so the password box and engineer controls are disabled and
                    // groupBox1 is hidden. The remaining lines lay the two group boxes out side by
                    // side; for example, groupBox3 lands at X = 2 + 368 + 5 = 375.
                    passwordForm.textBox1.Enabled = passwordForm.groupBox1.Enabled = passwordForm.buttonDT.Enabled = passwordForm.buttonCL.Enabled = passwordForm.buttonFdefault.Enabled= passwordForm.groupBox1.Visible = Engmode;
                    passwordForm.Size = new Size(750, 447);
                    passwordForm.pictureBoxLaser.Size = new Size(221,169);
                    passwordForm.pictureBoxLaser.Location = new Point(124,25);
                    passwordForm.pictureBoxLamp.Location = new Point(124,217);
                    passwordForm.pictureBoxLamp.Size = new Size(221, 169);
                    passwordForm.groupBox2.Size = new Size(368, 392);
                    passwordForm.groupBox3.Size = new Size(368, 392);
                    passwordForm.groupBox2.Location = new Point(2, 0);
                    passwordForm.groupBox3.Location = new Point(passwordForm.groupBox2.Location.X + passwordForm.groupBox2.Width + 5, passwordForm.groupBox2.Location.Y);
                    passwordForm.button1.Location = new Point(passwordForm.groupBox2.Location.X + 10, passwordForm.Height - 40);
                    passwordForm.labelVer.Location = new Point(passwordForm.button1.Location.X + passwordForm.button1.Width + 10, passwordForm.button1.Location.Y);
                }
                else
                {
                    // With engineer controls shown, only the version label moves, to 30 pixels
                    // above the dialog's bottom edge.
                    passwordForm.labelVer.Location = new Point(passwordForm.button1.Location.X, passwordForm.Height - 30);

                }
                // A matching fixed password toggles displayuiflag, so each successful entry
                // switches between the engineer and user layouts; any other outcome reloads the
                // form.
                if (passwordForm.ShowDialog() == DialogResult.OK && passwordForm.TextBoxMsg == "4641")
                {                    
                    passwordForm.Dispose();
                    displayuiflag = !displayuiflag;
                    DisplayEngineerMode(displayuiflag);                    
                }
                else
                {
                    passwordForm.Dispose();
                    this.btn_reload_Click(null, null);
                }
            }
        }
                
        /// <summary>
        /// Reads the region-gain bytes, replaces only byte 0 with the projector code and writes the
        /// whole buffer back as table 0, so the other bytes keep the values just read.
        /// </summary>
        void radioButtonLaser_Click(object sender, EventArgs e)
        {
            StartKiller2();
            UserProcessStringBox("Anto Info.", ProcessStr, OKStr, CancelStr, true, Language);
            byte[] regionGainData = GetRegionGainByteValue();
            regionGainData[0] = 11;  // laser projector
            SetRegionGainTable(0, regionGainData, false);
            UserResetBoxOK("Info.", AutoFinishStr, OKStr, CancelStr, false, Language);
        }

        void radioButtonLamp_Click(object sender, EventArgs e)
        {
            StartKiller2();
            UserProcessStringBox("Anto Info.", ProcessStr, OKStr, CancelStr, true, Language);
            byte[] regionGainData = GetRegionGainByteValue();
            regionGainData[0] = 10;  // lamp projector
            SetRegionGainTable(0, regionGainData, false);
            UserResetBoxOK("Info.", AutoFinishStr, OKStr, CancelStr, false, Language);
        }

        /// <summary>
        /// NewTest is a field, so the pixel-test handlers below act on this instance while the
        /// dialog is open. KeyPreview lets NewTest_KeyUp see keys before the focused control, and
        /// the form is disposed after the modal call returns.
        /// </summary>
        void buttonAccuracy_Click(object sender, EventArgs e)
        {
            NewTest = new TestForm();
            NewTest.KeyPreview = true;
            NewTest.buttonClose.Click += new EventHandler(buttonClose_Click);
            NewTest.Load += new EventHandler(NewTest_Load);
            NewTest.KeyUp += new KeyEventHandler(NewTest_KeyUp);
            NewTest.pictureBG.Paint += new PaintEventHandler(pictureBG_Paint);
            NewTest.buttonXP.Click += new EventHandler(buttonXP_Click);
            NewTest.buttonSave.Click += new EventHandler(buttonSave_Click);
            NewTest.pictureBG.MouseDown += new MouseEventHandler(pictureBG_MouseDown);
            NewTest.pictureBG.MouseMove += new MouseEventHandler(pictureBG_MouseMove);
            NewTest.pictureBG.MouseUp += new MouseEventHandler(pictureBG_MouseUp);
            NewTest.radioButtonAuto.CheckedChanged += new EventHandler(radioButtonAuto_CheckedChanged);
            NewTest.radioButtonM.CheckedChanged += new EventHandler(radioButtonM_CheckedChanged);
            NewTest.buttonUPP.Click += new EventHandler(buttonUPP_Click);
            NewTest.buttonNextP.Click += new EventHandler(buttonNextP_Click);
            NewTest.TopMost = true;
            NewTest.ShowDialog(this);
            NewTest.Dispose();
        }
        
        #endregion
        
        #region LED and laser type sync
        /// <summary>
        /// Sets CurtainType to 1 (EDI; the handler below uses 0 for CT), sends it to the device,
        /// saves parameters and waits one second on the UI thread before the completion box.
        /// </summary>
        void radioButtonEDI_Click(object sender, EventArgs e)
        {
            StartKiller2();
            UserProcessStringBox("Anto Info.", ProcessStr, OKStr, CancelStr, true, Language);
            CurtainType = 1;
            SetLaserSyncType(CurtainType);
            buttonSaveparam_Click(null, null);
            System.Threading.Thread.Sleep(1000);
            UserResetBoxOK("Info.", AutoFinishStr, OKStr, CancelStr, false, Language);
        }

        void radioButtonCT_Click(object sender, EventArgs e)
        {
            StartKiller2();
            UserProcessStringBox("Anto Info.", ProcessStr, OKStr, CancelStr, true, Language);
            CurtainType = 0;
            SetLaserSyncType(CurtainType);
            buttonSaveparam_Click(null, null);
            System.Threading.Thread.Sleep(1000);           
            UserResetBoxOK("Info.", AutoFinishStr, OKStr, CancelStr, false, Language);
        }

        /// <summary>
        /// Does nothing when VID_List is empty. Otherwise it selects the first VID, calls
        /// ListForHidDevice, and runs Worker.DoLaserSyncModeWork on a separate thread while this
        /// thread polls it.
        /// </summary>
        void SetLaserSyncType(byte lasertype)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);
                MainForm.Worker worker = new MainForm.Worker(OpenHIDHandle, this.checkBoxLaserSync.Checked, lasertype);
                Thread T2 = new Thread(new ThreadStart(worker.DoLaserSyncModeWork));
                T2.Start();
                while (T2.IsAlive != true) ;
                byte Flag = 0x00;
                int i = 0;
                // Polls RequestWait about once per millisecond until it returns 0xFF. After
                // CmdTimeout polls, RequestStop is called and the wait ends; the values are read
                // below either way.
                while (Flag != 0xFF)
                {
                    Flag = worker.RequestWait();
                    System.Threading.Thread.Sleep(1);
                    i++;
                    if (i > CmdTimeout)
                    {
                        worker.RequestStop();
                        break;
                    }
                 }

                byte value1 = 0x00;
                byte value2 = 0x00;
                worker.RequestSetValue(ref value1, ref value2);
                this.textBoxMSG.Text = "Laser Sync. >> :" + value1.ToString() + "   Laser Type  (0x01=EDI 0x00=CT) : " + value2.ToString();
                T2.Abort();
            }
        }
        #endregion

        #region LED engineer modebystep
        /// <summary>
        /// Runs when the password dialog loads; if an "engineer Tool" window exists by then, it is
        /// brought to the foreground.
        /// </summary>
        void passwordForm_Load(object sender, EventArgs e)
        {
            //bring the engineer tool to the front
            IntPtr engineerToolWnd = Win32Api.FindWindow(null, "engineer Tool");
            if (engineerToolWnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(engineerToolWnd);
            }
        }

        #endregion

        #region pixel test       
        /// <summary>
        /// Manual mode sets Max to RectWmin and auto mode sets it to RectWmax; Refresh repaints
        /// pictureBG at once, so its Paint handler runs with the new Max.
        /// </summary>
        void radioButtonM_CheckedChanged(object sender, EventArgs e)
        {
            Max = RectWmin;
            NewTest.pictureBG.Refresh();
        }
        void radioButtonAuto_CheckedChanged(object sender, EventArgs e)
        {
            Max = RectWmax;
            NewTest.pictureBG.Refresh();
        }
        /// <summary>
        /// Releasing the mouse clears downflag and resets Maxdelta to 0 before repainting.
        /// </summary>
        void pictureBG_MouseUp(object sender, MouseEventArgs e)
        {
            downflag = false;
            Maxdelta = 0;
            NewTest.pictureBG.Refresh();
        }
        #endregion
    }
}
