/*
 * Collects host details (OS name and service pack, processor address width, CPU name, chipset
 * caption, touch digitizer state) from WMI, the Visual Basic Computer info, Environment and
 * GetSystemMetrics, and writes them into form labels. It also lays out and colors the user panel,
 * with the EDIGeneric flag choosing one of two color and image sets. Device commands run on a
 * separate thread through a Worker, which the UI thread polls until it reports 0xFF or CmdTimeout
 * polls pass, then writes the result into textBoxMSG. ReadDataThread opens the HID device whose
 * path contains USBDevicePID and hands every report to ShowData on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using System.Management;

using System.Runtime.InteropServices;
using HID;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Receives the touch readiness text written by GetTouchAbility.
        /// </summary>
        private Label labelTouch;

        /// <summary>
        /// Read whenever the window handle is created: ORs WS_EX_NOACTIVATE into the extended style
        /// and CP_NOCLOSE_BUTTON into the class style, keeping any bits the base class already set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_NOACTIVATE;

                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        private void ShowSystemInfo()
        {

            // Result reads as "<OS full name> <service pack>_ 64 bits" or "... 32 bits".
            label4.Text = checkOSVersion() + "_ " + DetectIf64bit();
            label6.Text = GetCPUName();
            label5.Text = GetChipName();
            // Writes straight into labelTouch instead of returning a value.
            GetTouchAbility();

        }
        private int GetTouchOrMouseMode()
        {
            // The spin on IsAlive holds until the worker thread is running. The loop then calls
            // RequestWait about once per millisecond and stops on 0xFF. After more than CmdTimeout
            // polls it calls RequestStop and leaves. RequestValue is read in both cases, so a
            // timed-out call still returns whatever the Worker holds.
            Worker w = new Worker(USBDevicePID);
            Thread th = new Thread(new ThreadStart(w.DoGetTouchorMouseModeWork));
            th.Start(); do { } while (!th.IsAlive);
            byte rslt = 0; int t = 0; while (rslt != 0xFF)
            {
                rslt = w.RequestWait(); Thread.Sleep(1); t++; if (t > CmdTimeout)
                {
                    w.RequestStop(); break;
                }
            }
            int returnvalue = w.RequestValue();
            // The legend in the message maps the returned number to a mode: 0 mouse, 1 stylus, 2
            // touch.
            textBoxMSG.Text = "TouchorMouse Mode >> " + returnvalue + "<< 0-Mouse ,1-Stylus ,2-Touch";
            th.Abort();
            return returnvalue;
        }


        /// <summary>
        /// SM_DIGITIZER bits 0x01 and 0x02 mark integrated and external touch, 0x40 multiple
        /// inputs and 0x80 readiness. Without a touch bit or without 0x80 the device is reported
        /// as not ready, and the multitouch text uses SM_MAXIMUMTOUCHES for the point count. A
        /// ready external touch without 0x40 matches no branch and leaves labelTouch as it is.
        /// </summary>
        private void GetTouchAbility()
        {
            int maxTouches = Win32Api.GetSystemMetrics(SystemMetric.SM_MAXIMUMTOUCHES);
            int digitizerFlags = Win32Api.GetSystemMetrics(SystemMetric.SM_DIGITIZER);
            if (((digitizerFlags & 0xFF) & 0x03) == 0 || ((digitizerFlags & 0xFF) & 0x80) == 0)
            {
                labelTouch.Text = "Touch Device is not Ready";
            }
            else if (((digitizerFlags & 0xFF) & 0x40) > 0)
            {
                labelTouch.Text = maxTouches.ToString() + " Points Multitouch";
            }
            else if (((digitizerFlags & 0xFF) & 1) > 0)
            {
                labelTouch.Text = "Integrated touch is Ready";
            }
        }

        private string GetChipName()
        {
            // Stays null when no PnP entity caption contains "Chipset", and the caller then puts
            // null into label5.
            string strChipset = null;
            ManagementObjectSearcher mosChipset =
                new ManagementObjectSearcher(@"root\CIMV2",
                                             "SELECT caption FROM win32_pnpentity where caption like '%Chipset%'");

            foreach (ManagementObject moChipset in mosChipset.Get())
            {
                // Keeps the text before the first hyphen, so "X Chipset - Y" becomes "X Chipset "
                // with its trailing space. The break means only the first match counts.
                string[] chipset = ((string)moChipset["caption"]).Split('-');
                strChipset = chipset[0];
                break;
            }

            return strChipset;
        }
        public string GetCPUName()
        {
            // The empty check keeps the first processor's Name. The loop still visits every other
            // processor without changing the result.
            string cpuInfo = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (cpuInfo == string.Empty)
                {// only return cpuInfo from first CPU
                    cpuInfo = mo["Name"].ToString();
                }
            }
            return cpuInfo;
        }
        public static string checkOSVersion()
        {
            Microsoft.VisualBasic.Devices.Computer MyComputer = new Microsoft.VisualBasic.Devices.Computer();

            // With an empty service pack string the result ends in a single trailing space.
            return string.Format("{0} {1}", MyComputer.Info.OSFullName, Environment.OSVersion.ServicePack.ToString());

        }

        private string DetectIf64bit()
        {

            ManagementClass processor;
            ObjectQuery oq;
            ManagementScope scope;
            ConnectionOptions conn = new ConnectionOptions();
            conn.Username = "";
            conn.Password = "";
            conn.Authentication = AuthenticationLevel.Default;

            // Connects explicitly to the local machine's root\cimv2 namespace before building the
            // searcher on that scope.
            scope = new ManagementScope();
            scope.Path = new ManagementPath(@"\\.\root\cimv2");

            scope.Connect();

            oq = new ObjectQuery("SELECT * FROM Win32_Processor");
            ManagementObjectSearcher search = new ManagementObjectSearcher(scope, oq);
            // Starts at "32 bits" and becomes "64 bits" as soon as any processor reports
            // AddressWidth 64.
            string addressWidth = "32 bits";
            foreach (var item in search.Get())
            {
                if (item.GetPropertyValue("AddressWidth").ToString().Trim() == "64")
                {
                    addressWidth = "64 bits";
                    break;
                }

            }
            return addressWidth;
        }

        private string CheckAspectRatio()
        {
            float AR = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            // Width over height, times 100, truncated to an int. For example 1920x1080 gives
            // 177.7, which becomes 177 and maps to "16:9". 1280x1024 gives 125 ("5:4"), 1024x768
            // gives 133 ("4:3") and 1680x1050 gives 160 ("16:10"). Any other value gives "others".
            int AR1 = (int)((AR / System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height) * 100);

            string strAR = AR1.ToString("G");
            string strRatio = null;
            switch (strAR)
            {
                case "133": strRatio = "4:3";
                    break;
                case "160": strRatio = "16:10";
                    break;
                case "177": strRatio = "16:9";
                    break;
                case "125": strRatio = "5:4";
                    break;
                default: strRatio = "others";
                    break;
            }
            return strRatio;
        }
        private void HideTab()
        {
            // Clips the tab control to the rectangle of tabPage1, in the tab control's
            // coordinates, so only the page area stays visible.
            tabControl1.Region = new Region(new RectangleF(tabPage1.Left, tabPage1.Top, tabPage1.Width, tabPage1.Height));
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                tabControl1.TabPages[i].BackColor = Color.White;
            }
        }

        void initializeUserUI()
        {
            // EDIGeneric is checked here and twice more below. Each check chooses matching colors,
            // and the last one also chooses images and title placement, so the three branches must
            // stay consistent.
            if (EDIGeneric == false)
            {
                groupAccuracy.BackColor = comboBoxS1.BackColor = labelCalibration.BackColor = labelAuto.BackColor = labelManual.BackColor = radioButtonAuto.BackColor = radioButtonManual.BackColor = Color.FromArgb(122, 188, 46);

            }
            else
            {
                groupAccuracy.BackColor = comboBoxS1.BackColor = labelCalibration.BackColor = labelAuto.BackColor = labelManual.BackColor = radioButtonAuto.BackColor = radioButtonManual.BackColor = Color.FromArgb(148, 194, 57);

            }
            // PenMode must be a valid index into comboBoxS2's items, or the assignment throws.
            comboBoxS2.SelectedIndex = PenMode;
            comboBoxS2.Refresh();
            comboBoxS5.SelectedIndex = 0;
            comboBoxS1.SelectedIndex = 0;

            // Checks one of the two radio buttons from the saved AutoSetting.
            if (Properties.Settings.Default.AutoSetting == true)
            {
                this.radioButtonAuto.Checked = true;
            }
            else
            {
                this.radioButtonManual.Checked = true;
            }
            GetSmoothMode();
            // Both branches map Sensitivity 1-5 to track bar values 0-4. Any other value falls
            // back to DefaultSensitivity - 1, which must lie within the track bar's range.
            if (SPType == 15)
            {
                switch (Sensitivity)
                {
                    case 1: ThresholdtrackBar.Value = 0;
                        break;
                    case 2: ThresholdtrackBar.Value = 1;
                        break;
                    case 3: ThresholdtrackBar.Value = 2;
                        break;
                    case 4: ThresholdtrackBar.Value = 3;
                        break;
                    case 5: ThresholdtrackBar.Value = 4;
                        break;
                    default: ThresholdtrackBar.Value = DefaultSensitivity - 1;
                        break;
                }
            }
            else
            {
                switch (Sensitivity)
                {
                    case 1: ThresholdtrackBar.Value = 0;
                        break;
                    case 2: ThresholdtrackBar.Value = 1;
                        break;
                    case 3: ThresholdtrackBar.Value = 2;
                        break;
                    case 4: ThresholdtrackBar.Value = 3;
                        break;
                    case 5: ThresholdtrackBar.Value = 4;
                        break;
                    default: ThresholdtrackBar.Value = DefaultSensitivity - 1;
                        break;
                }
            }
            // The label is 1-based, so track bar value 2 shows as "3".
            labelSensitivity.Text = (ThresholdtrackBar.Value + 1).ToString();
            InitialUI = true;
            pictureBoxS1.Size = new Size(165, 245); pictureBoxS1.Location = new Point(7, 30);
            comboBoxS1.Location = new Point(16, 102);
            pictureBoxS2.Size = new Size(302, 97); pictureBoxS2.Location = new Point(178, 30);
            comboBoxS2.Location = new Point(250, 80);
            pictureBoxS3.Size = new Size(152, 97); pictureBoxS3.Location = new Point(488, 30);
            pictureBoxS4.Size = new Size(213, 132); pictureBoxS4.Location = new Point(178, 143);
            pictureBoxS5.Size = new Size(242, 132); pictureBoxS5.Location = new Point(398, 143);
            pictureBoxS6.Size = new Size(165, 107); pictureBoxS6.Location = new Point(7, 169);
            labelCalibration.Location = new Point(10, 155);
            labelTouchMode.Location = new Point(250, 40);
            labelLanguage.Location = new Point(490, 73);
            labelViewer.Location = new Point(10, 226);
            labelsensitivity.Location = new Point(193, 204);
            ThresholdtrackBar.Size = new Size(145, 36);
            ThresholdtrackBar.Location = new Point(196, 230);
            labelSensitivity.Location = new Point(354, 230);
            labelTouchArea.Location = new Point(405, 204);
            if (EDIGeneric == false)
            {

                comboBoxS2.BackColor = labelTouchMode.BackColor = Color.FromArgb(248, 152, 40);
                labelLanguage.BackColor = Color.FromArgb(121, 40, 140);
                comboBoxS5.BackColor = labelTouchArea.BackColor = Color.FromArgb(255, 0, 0);
                labelSensitivity.BackColor = ThresholdtrackBar.BackColor = labelsensitivity.BackColor = Color.FromArgb(0, 115, 188);
            }
            else
            {
                comboBoxS2.BackColor = labelTouchMode.BackColor = Color.FromArgb(235, 100, 56);
                labelLanguage.BackColor = Color.FromArgb(198, 117, 236);
                comboBoxS5.BackColor = labelTouchArea.BackColor = Color.FromArgb(231, 30, 36);
                labelSensitivity.BackColor = ThresholdtrackBar.BackColor = labelsensitivity.BackColor = Color.FromArgb(0, 126, 201);
            }
            labelViewer.BackColor = Color.FromArgb(228, 166, 139);
            pictureBoxmin.Size = new Size(35, 24); pictureBoxclose.Size = new Size(35, 24);
            pictureBoxmin.Location = new Point(563, 3);
            pictureBoxSource.Location = new Point(526, 3);
            pictureBoxclose.Location = new Point(598, 3);

            // Registers Ctrl+Q with id 0x6F and Ctrl+L with id 0x70 on this form's handle.
            // Enum.Parse turns the strings into Keys.Q and Keys.L.
            HotKey.RegKey(this.Handle, 0x6F, KeyFlags.MOD_CONTROL, (Keys)Enum.Parse(typeof(Keys), "Q"));
            HotKey.RegKey(this.Handle, 0x70, KeyFlags.MOD_CONTROL, (Keys)Enum.Parse(typeof(Keys), "L"));
            labelAuto.Size = new Size(120, 18); labelManual.Size = new Size(120, 18);
            labelAuto.Location = new Point(10, 91); labelManual.Location = new Point(10, 121);
            radioButtonAuto.Location = new Point(135, 91);
            radioButtonManual.Location = new Point(135, 121);
            buttonStart.Size = new Size(78, 28); buttonStart.Location = new Point(93, 175);
            if (EDIGeneric == false)
            {
                pictureBoxS1.Image = Properties.Resources.S1_5;
                pictureBoxS2.Image = Properties.Resources.S2_4;
                pictureBoxS3.Image = Properties.Resources.S3_4;
                pictureBoxS4.Image = Properties.Resources.S4_4;
                pictureBoxS5.Image = Properties.Resources.S5_4;
                Userpanel.BackColor = Color.FromArgb(166,166,166);
                pictureBox2.Size = new Size(86, 27);
                pictureBox2.Location = new Point(5, 1);
                // Puts the title just right of pictureBox2: X = 5 + 86 = 91, Y = 1.
                labelTitle.Location = new Point(pictureBox2.Location.X + pictureBox2.Width, pictureBox2.Location.Y);
            }
            else
            {
                pictureBoxS1.Image = Properties.Resources.S1_4;
                pictureBoxS2.Image = Properties.Resources.S2_31;
                pictureBoxS3.Image = Properties.Resources.S3_3;
                pictureBoxS4.Image = Properties.Resources.S4_3;
                pictureBoxS5.Image = Properties.Resources.S5_3;
                labelTitle.Location = new Point(31, 5);
                Userpanel.BackColor = Color.Gray;
                pictureBox2.Image = Properties.Resources.About;
                pictureBox2.Size = new Size(22, 21);
                pictureBox2.Location = new Point(3, 5);
            }
        }

        private void ReadDataThread()
        {
            // A single 65-byte buffer is reused for every read. ShowData gets the same array
            // instance each time, and the next read overwrites its contents.
            byte[] dataValue = new byte[65];
            List<HIDInfo> _deviceList = HIDBrowse.Browse();

            // i ends as the index of the first matching path. A match at the third entry counts 1,
            // 2, 3 and the decrement leaves 2. Without a match f stays false and i is never used.
            int i = 0;
            bool f = false;
            foreach (HIDInfo p in _deviceList)
            {
                i++;
                if (p.Path.Contains(USBDevicePID))
                {
                    i--;
                    f = true;
                    break;
                }
            }
            if (_deviceList.Count > 0)
            {

                // The short-circuit means Open is called only when a match was found, so i is a
                // valid index.
                if (f && Globaldev.Open(_deviceList[i]))
                {
                    b_IsDeviceOn = true;
                    // Loops for as long as the thread lives, and b_IsDeviceOn is never reset here.
                    while (true)
                    {
                        if (Globaldev.Read(dataValue))
                        {
                            if (ShowData != null)
                            {
                                try
                                {
                                    // Invoke runs ShowData on the UI thread and blocks until it
                                    // returns. The empty catch discards any exception it raises.
                                    this.Invoke(ShowData, new object[] { dataValue });
                                }
                                catch { }
                            }
                        }
                        // A failed read (the device gone) waits before the next try.
                        else Thread.Sleep(10);
                    }
                }
            }
        }

        public string GetFWVersion(bool ShowFlag)
        {
            string returnvalue = "";
            String textBuffer = "";
            string strMFW = "";
            string strFFW = "";
            string strMCU = "";
            // Uses the same start, poll and timeout pattern as GetTouchOrMouseMode, with
            // DoGetFWVersionWork as the thread body.
            Worker w = new Worker(USBDevicePID);
            Thread th = new Thread(new ThreadStart(w.DoGetFWVersionWork));
            th.Start(); do { } while (!th.IsAlive);
            byte rslt = 0; int t = 0; while (rslt != 0xFF)
            {
                rslt = w.RequestWait(); Thread.Sleep(1); t++; if (t > CmdTimeout)
                {
                    w.RequestStop(); break;
                }
            }
            byte[] dataBuffer = new byte[65];
            w.RequestValue(ref dataBuffer);
            strMFW = dataBuffer[8].ToString() + "." + dataBuffer[7].ToString() + "." + dataBuffer[6].ToString() + "." + dataBuffer[5].ToString();
            // Byte 10, a dot, then byte 9 as two decimal digits. Values 1 and 5 give "1.05".
            strFFW = dataBuffer[10].ToString() + "." + string.Format("{0:00}", dataBuffer[9]);
            if (ShowFlag)
            {
                // Bytes 16 and 15 in unpadded hex, then byte 14 as two decimal digits, then byte
                // 13 in hex. 0x1A, 0x02, 7, 0x03 give "1A2-07-3".
                strMCU = string.Format("{0:X}", dataBuffer[16]) + string.Format("{0:X}", dataBuffer[15]) + "-" + string.Format("{0:00}", dataBuffer[14]) + "-" + string.Format("{0:X}", dataBuffer[13]);
            }
            else
            {
                strMCU = "";
            }

            // The same text goes into textBoxMSG and is returned. With ShowFlag false the MCU part
            // is empty and the text ends in two spaces.
            textBuffer = FWStr +":     M :" + strMFW + "     F :" + strFFW + "  " + strMCU;
            textBoxMSG.Text = "Get FW Version >> " + textBuffer;
            returnvalue = textBuffer;
            th.Abort();
            return returnvalue;
        }
    }
}
