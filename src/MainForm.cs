/*
 * Sets up and runs the main window for two HID touch devices, SP15 and SP12. Form1_Load reads
 * saved settings, picks a UI language, then scans HID device paths for one of two fixed path
 * fragments. The first match decides SPType and points the mode, threshold and mask tables at that
 * model's arrays. It then reads CurtainType from the device to choose gain limits and touch
 * exposure/gain, configures the device and sets the screen refresh. Language and RTLactive, set by
 * adjustCulture or from settings, must be in place before LoadMLanguageUI runs.
 * f32_Undistort_Center_32 bends coordinates radially around a fixed center, using the f32_ADJUST
 * offsets that Form1_Load sets.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;
using System.Management;
using Microsoft.VisualBasic;


using HID;
using AForge.Video.DirectShow;
using AForge.Video;

namespace HIDSP15
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region   Variables

        /// <summary>
        /// Form1_Load fills these with the matched pair (PID1/UVCDevicePID1 or PID2/UVCDevicePID2)
        /// when a device path matches; otherwise they keep this initial value.
        /// </summary>
        public string USBDevicePID = " ";
        public string USBUVCDevicePID = " ";

        //SP15L
        public string PID1 = "hid#vid_1c4d&pid_0502&mi_01";
        /// <summary>
        /// PID1 is compared with Contains against each HID device path. When OpenModifyPIDUI is
        /// set, both PID1 and this value are replaced from saved settings before the scan. The SP12
        /// pair has no such override.
        /// </summary>
        public string UVCDevicePID1 = "vid_1c4d&pid_0502&mi_03";

        //SP12L
        public string PID2 = "hid#vid_1c4d&pid_0403&mi_01";
        public string UVCDevicePID2 = "vid_1c4d&pid_0403&mi_03";

        public string WellaroSP15 = "SP15";
        public string WellaroSP12 = "SP12";
        public string ModelName = "Wellaro SP12_SP15";
        /// <summary>
        /// Overwritten by GetLaserStatus once a device is found. 0 selects the CT gain limits and
        /// touch values; any other value selects the EDI ones.
        /// </summary>
        public byte CurtainType = 1;

        public bool WellaroOnly = true;
        bool NewDistortion = true;
        public bool KitModel = true;

        //uvc
        //sp15
        public int PenModeThresholdSP15 = 230;
        /// <summary>
        /// Form1_Load copies the three values for the matched model into PenModeThreshold,
        /// PenModeExposure and PenModeGain.
        /// </summary>
        public int PenModeExposureSP15 = 80;
        public int PenModeGainSP15 = 30;

        //sp12
        public int PenModeThresholdSP12 = 200;
        public int PenModeExposureSP12 = 35;
        public int PenModeGainSP12 = 35;

        //touch
        //sp15
        public int TouchModeThresholdSP15CT = 57;
        public int TouchModeThresholdSP15EDI = 120;
        //sp12
        public int TouchModeThresholdSP12CT = 42;
        public int TouchModeThresholdSP12EDI = 75;

        //sp15
        public int TouchModeExposureSP15CT = 117;
        /// <summary>
        /// Chosen by CurtainType into TouchModeExposure when SPType is 15: CT when CurtainType is
        /// 0, EDI otherwise.
        /// </summary>
        public int TouchModeExposureSP15EDI = 215;
        //sp12
        public int TouchModeExposureSP12CTLaser = 120;
        /// <summary>
        /// For SP12 with CurtainType 0, Form1_Load first copies the Laser exposure and gain into
        /// TouchModeExposureSP12CT and TouchModeGainSP12CT, then into the active values. After
        /// load, those CT fields therefore hold the Laser figures.
        /// </summary>
        public int TouchModeExposureSP12CTNormal = 40;
        public int TouchModeExposureSP12EDI = 60;

        //sp15
        public int TouchModeGainSP15CT = 127;
        public int TouchModeGainSP15EDI = 195;
        //sp12
        public int TouchModeGainSP12CTLaser = 85;
        public int TouchModeGainSP12CTNormal = 90;
        public int TouchModeGainSP12EDI = 200;

        //gain
        public int GainMaxEDI = 140;
        /// <summary>
        /// Become GainMax and GainMin: 40..160 for CT curtains and 40..140 for EDI ones.
        /// </summary>
        public int GainMinEDI = 40;
        public int GainMaxCT = 160;
        public int GainMinCT = 40;

        /// <summary>
        /// Form1_Load assigns these arrays to SMMode by reference, not by copy. A later write to an
        /// SMMode element therefore also changes the model table; THMode and the AutoMaskArrayRatio
        /// fields work the same way.
        /// </summary>
        public int[] SMModeSP15 = { 10, 10, 10, 10, 10 };
        public int[] SMModeSP12 = { 6, 6, 6, 6, 6 };

        /// <summary>
        /// These defaults stay in effect only when no device path matches during the scan.
        /// </summary>
        public int[] SMMode = { 6, 6, 6, 6, 6 };
        public int[] THModeSP12_Touch = { 110, 70, 55, 45, 30 };
        public int[] THModeSP12_Pen = { 150, 140, 90, 55, 30 };
        public int[] THModeSP15_Pen = { 150, 140, 90, 55, 30 };
        public int[] THModeSP15_Touch = { 110, 70, 50, 35, 16 };
        /// <summary>
        /// Form1_Load replaces this with the pen table when PenMode is 0 and with the touch table
        /// for any other PenMode.
        /// </summary>
        public int[] THMode = { 1, 1, 1, 1, 1 };

        public int DefaultSensitivity = 3;
        public bool NewEDICurtainOnly = true;

        public int CTProjector = 1;

        public int PixelsTH = 4;

        public float CircleRadius = 20.0f;

        /// <summary>
        /// The number of 1 ms polls DisableProjectorScale makes before stopping its worker.
        /// Thread.Sleep(1) can sleep longer than 1 ms, so the wait lasts at least about 180 ms.
        /// </summary>
        public int CmdTimeout = 180;

        public HIDDev Globaldev = new HIDDev();

        /// <summary>
        /// Eight points, the same count as the eight values in each AutoMaskArrayRatio table.
        /// </summary>
        public System.Drawing.Point[] MaskBuffer = new System.Drawing.Point[8];
        public System.Drawing.Point[] MaskBufferDraw = new System.Drawing.Point[8];
        System.Drawing.Point MaskBufferTemp = new Point(0, 0);
        public System.Drawing.Point[] GainMaskBuffer = new System.Drawing.Point[8];

        /// <summary>
        /// Thirty entries each, the same length as dstX, dstY and NewPoint.
        /// </summary>
        public float[] srcX = new float[30];
        public float[] srcY = new float[30];

        /// <summary>
        /// Handed to the Worker constructor in DisableProjectorScale together with OpenHIDHandle.
        /// </summary>
        public byte[] InputPacketBufferUART = new byte[65];
        #endregion

        #region   Read_Thread Constructor & Destructor

        /// <summary>
        /// GetOS is parsed with int.Parse, which throws FormatException on non-numeric text, so its
        /// result must be a plain integer. The adjust offsets start at defaultx/defaulty;
        /// Form1_Load later adds the numericUpDown values to them.
        /// </summary>
        public MainForm()
        {
            OSVersionNum = int.Parse(GetOS());
            f32_ADJUST_X = defaultx;
            f32_ADJUST_Y = defaulty;
            InitializeComponent();
        }


        #endregion

        #region   Read_Thread Interface(public Functions) =>none

        /// <summary>
        /// Each 1280x1024 24-bit bitmap has a stride of 3840 bytes (a multiple of 4, so no
        /// padding), giving 3,932,160 bytes of pixels. The eleven such bitmaps declared in this
        /// form take about 43 MB, all allocated when the form is constructed.
        /// </summary>
        public Bitmap _UVCPointBmpTemp1 = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap _UVCPointBmpTemp2 = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap _UVCPointBmpTemp3 = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap _UVCPointBmpTempFinal = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        /// <summary>
        /// Inset used for the calibration destination corners in Form1_Load. On a 1920x1080 screen
        /// the corners land at about (96,54), (1824,54), (96,1026) and (1824,1026).
        /// </summary>
        float calibrationMargin = 0.05f;
        #endregion

        #region   Read_Thread Application Defined Functions (+)

        AutoMsgForm autoMsgDialg = new AutoMsgForm();

        #endregion
        #region   Read_Thread Event-handling Methods

        public float[] dstX = new float[30];
        public float[] dstY = new float[30];

        public System.Drawing.Point[] AutoPoints = new System.Drawing.Point[26];


        public Bitmap ResearchPIC = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap ResearchPICGain = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);

        public Bitmap _UVCnoPointBmp = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap _UVCPointBmp = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap _UVCPointBmp2 = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap _UVCPointBmp3 = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);
        public Bitmap _UVCWhiteBmp = new Bitmap(1280, 1024, PixelFormat.Format24bppRgb);

        //uvc new region

        public byte[,] NewRegionGain = new byte[64, 128];

        string MyDocumentsfildir = "";
        string detectlanguage = "HIDSP15.Res.LangStr." + CultureInfo.CurrentCulture.Name;
        string NoDevice = "No TouchDriver+ devices found.";

        /// <summary>
        /// Read once from the primary screen when the form instance is created. Set60HZ overwrites
        /// them with the primary screen's bounds, and Form1_Load uses them for the calibration
        /// corners.
        /// </summary>
        float screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
        float screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

        /// <summary>
        /// Filled from GetOS in the constructor; Form1_Load compares it against 61 to decide
        /// whether to run DisableProjectorScale.
        /// </summary>
        public int OSVersionNum;

        /// <summary>
        /// Set only through CalibrationAccuracyUI.
        /// </summary>
        int CalibrationAccuracy = 1;

        public System.Drawing.Point[] NewPoint = new System.Drawing.Point[30];

        /// <summary>
        /// These defaults hold the same values as the SP15 tables except Y entries 4 to 6.
        /// Form1_Load swaps all four references for the matched model's tables.
        /// </summary>
        public float[] AutoMaskArrayRatioX = { 0.06f, 0f, 0.06f, 0.05f, 0.1f, 0f, 0.1f, 0.05f };
        public float[] AutoMaskArrayRatioY = { 0.05f, 0.05f, 0.05f, 0f, 0.06f, 0.07f, 0.06f, 0f };
        public float[] AutoMaskArrayRatioXD = { 0.07f, 0f, 0.07f, 0.1f, 0.1f, 0f, 0.1f, 0.1f };
        public float[] AutoMaskArrayRatioYD = { 0.06f, 0.05f, 0.06f, 0f, 0.05f, 0.07f, 0.05f, 0f };
        public float[] AutoMaskArrayRatioXSP12 = { 0.095f, 0f, 0.097f, 0.05f, 0.18f, 0f, 0.18f, 0.05f };
        public float[] AutoMaskArrayRatioYSP12 = { 0.04f, 0.05f, 0.04f, 0f, 0.09f, 0.07f, 0.09f, 0f };
        public float[] AutoMaskArrayRatioXDSP12 = { 0.085f, 0f, 0.078f, 0.1f, 0.18f, 0f, 0.2f, 0.1f };
        public float[] AutoMaskArrayRatioYDSP12 = { 0.045f, 0.05f, 0.045f, 0f, 0.065f, 0.07f, 0.07f, 0f };
        public float[] AutoMaskArrayRatioXSP15 = { 0.06f, 0f, 0.06f, 0.05f, 0.1f, 0f, 0.1f, 0.05f };
        public float[] AutoMaskArrayRatioYSP15 = { 0.05f, 0.05f, 0.05f, 0f, 0.068f, 0.088f, 0.068f, 0f };
        public float[] AutoMaskArrayRatioXDSP15 = { 0.07f, 0f, 0.07f, 0.1f, 0.1f, 0f, 0.1f, 0.1f };
        public float[] AutoMaskArrayRatioYDSP15 = { 0.06f, 0.05f, 0.06f, 0f, 0.05f, 0.07f, 0.05f, 0f };

        int imagedelta = 40;
        int imagefilter = 4;

        /// <summary>
        /// Its destination quad is set in Form1_Load from the screen size and calibrationMargin.
        /// </summary>
        CalibrationMapping warper = new CalibrationMapping();
        TroubleViewerForm troubleDialg = new TroubleViewerForm();
        TInstallForm installationDialg = new TInstallForm();

        public int ManualMaskPointIndex = 1;
        bool Passflag = true;
        bool TouchDeviceFlag = true;

        /// <summary>
        /// Both start as English text; LoadMLanguageUI replaces them with the localized resource
        /// strings.
        /// </summary>
        string TouchconnecStr = "Light Curtain is ready to use.";
        string ClickStr = "The driver software installed successfully.";

        /// <summary>
        /// Added to the raw coordinates at the start of f32_Undistort_Center_32. The constructor
        /// sets them to defaultx/defaulty, and Form1_Load adds the numericUpDownX/Y values.
        /// </summary>
        int f32_ADJUST_X;
        int f32_ADJUST_Y;

        int RectWmax = 10;
        int RectWmin = 6;

        /// <summary>
        /// Fifteen entries each, one per CheckPointPos point.
        /// </summary>
        int[] deltarecord = new int[15];
        int[] checkPointflag = new int[15];

        /// <summary>
        /// A fixed 5x3 grid in pixels: columns 465 apart from 30 to 1890, centred on 960; rows at
        /// 30, 540 and 1050, centred on 540.
        /// </summary>
        System.Drawing.Point[] CheckPointPos = {
            new System.Drawing.Point(30, 30), new System.Drawing.Point(30, 540), new System.Drawing.Point(30, 1050),
            new System.Drawing.Point(495, 30), new System.Drawing.Point(495, 540), new System.Drawing.Point(495, 1050),
            new System.Drawing.Point(960, 30), new System.Drawing.Point(960, 540), new System.Drawing.Point(960, 1050),
            new System.Drawing.Point(1425, 30), new System.Drawing.Point(1425, 540), new System.Drawing.Point(1425, 1050),
            new System.Drawing.Point(1890, 30), new System.Drawing.Point(1890, 540), new System.Drawing.Point(1890, 1050) };

        public ONOFFClass PMONOFFObject = new ONOFFClass();

        Win32Api.HidCaps OpenCapabilities = new Win32Api.HidCaps();
        Win32Api.HIDD_ATTRIBUTES CompareDevice = new Win32Api.HIDD_ATTRIBUTES();

        public Bitmap NewFrameTest = new Bitmap(640, 480);

        bool DynamicGain = true;

        /// <summary>
        /// Arial at size 10 is used for every language except Korean, which gets this second font
        /// at size 11.
        /// </summary>
        string defaultLangFont = "Arial";
        string defaultKOLangFont = "新細明體";

        byte[] DataArray = new byte[8192];

        int[] PArrayDown = new int[17];
        int[] ArrayTouchDownCount = new int[17];
        int[] ArrayTouchDownTotal = new int[17];

        #endregion

        #region   Read_Thread Public Methods (+)

        #region  pixel distortion correct functions----------------------------------------------------


        /// <summary>
        /// Treats the point plus the adjust offsets as a vector from a fixed center of 16384,16384.
        /// It rescales the squared radius with the polynomial, then splits the new radius back into
        /// x and y in the original proportions. The result goes out through cal_x and cal_y.
        /// </summary>
        private void f32_Undistort_Center_32(int row_x, int row_y, ref int cal_x, ref int cal_y)
        {
            double k;
            double x, y, x2, y2, r2, r4, r6, r8, r10, rp;
            bool x_minus_flag = false;
            bool y_minus_flag = false;

            //-------------------------------------
            double PFU = PolynomialCoefficientF;
            double ADJUST_XU = f32_ADJUST_X;
            double ADJUST_YU = f32_ADJUST_Y;
            // Both halves start at the center, and the corrected magnitudes are added to or
            // subtracted from them. An input whose adjusted offset is zero therefore lands exactly
            // on 16384,16384.
            double WIDTHHALFU = 16384d;
            double HEIGHTHALFU = 16384d;
            double PAU = PolynomialCoefficientA;
            double PBU = PolynomialCoefficientB;
            double PCU = PolynomialCoefficientC;
            double PDU = PolynomialCoefficientD;
            double PEU = PolynomialCoefficientE;
            //-----------------------

            x = row_x;
            y = row_y;

            // The offsets are applied before the sign test, so the adjusted coordinate, not the
            // raw one, decides which side of the center the result falls on.
            x = x + ADJUST_XU;
            y = y + ADJUST_YU;

            //check for minus to enhance performance
            if (x < 0)
            {
                // The sign must be recorded here because the square roots below return only
                // magnitudes; the flags put each component back on its side.
                x_minus_flag = true;
            }
            if (y < 0)
            {
                y_minus_flag = true;
            }

            x *= f32_NORM_LENS;
            y *= f32_NORM_LENS;

            x2 = x * x; y2 = y * y;
            r2 = x2 + y2;   // r^2 = x^2 + y^2

            k = r2 == 0 ? 0 : x2 / r2;  // share of x^2 in r^2 (none at the center itself)
            r4 = r2 * r2;
            r6 = r4 * r2;
            r8 = r4 * r4;
            r10 = r4 * r6;

            // rp = (PF + PA*r^10 + PB*r^8 + PC*r^6 + PD*r^4 + PE*r^2) * r^2
            rp = PFU;
            // Example: with PF = 1 and every other coefficient 0, rp equals r2. Then x =
            // sqrt(k*r2) = |x| and y = |y|, so the point is unchanged apart from the adjust
            // offsets and the two lens scale factors.
            rp += PAU * r10 + PBU * r8 + PCU * r6 + PDU * r4 + PEU * r2;
            // Multiplying by r2 makes rp zero at the center, so the center maps to itself.
            rp *= r2;

            // k*rp and (1-k)*rp keep the input's x-to-y ratio of squares, so only the distance
            // changes, not the direction. Example: input (3,4) gives k = 9/25, so x gets 36% of rp
            // and y gets 64%.
            x = k * rp;
            y = rp - x;
            x = Math.Sqrt(x);
            y = Math.Sqrt(y);
            x *= f32_INV_NORM_LENS;
            y *= f32_INV_NORM_LENS;

            if (x_minus_flag)
            {
                WIDTHHALFU -= x;
            }
            else
            {
                WIDTHHALFU += x;
            }
            if (y_minus_flag)
            {
                HEIGHTHALFU -= y;
            }
            else
            {
                HEIGHTHALFU += y;
            }

            // The int cast truncates toward zero; for example, 16384 + 2.7 becomes 16386.
            cal_x = (int)WIDTHHALFU;
            cal_y = (int)HEIGHTHALFU;
        }



        #endregion pixel distortion correct functions--------------------------------------------

        #endregion
        #region   Form1 Ctor & Dtor & Event-handling Methods
        /// <summary>
        /// Runs in a fixed order. It loads settings and language, then scans HID paths to pick the
        /// model and its tables, then starts the read thread. With a device present, it reads the
        /// curtain type, applies gains and configures the device. Finally it sets up the UI,
        /// calibration corners and adjust offsets, and on a newer OS value runs
        /// DisableProjectorScale.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            this.Text = ModelName;

            string AspectRatio = CheckAspectRatio();
            label17.Text = AspectRatio;
            label18.Text = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width + "x" + System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            MyDocumentsfildir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // The saved PIDs replace PID1 and UVCDevicePID1 before the scan below, so the scan
            // already matches against the overridden values.
            if (OpenModifyPIDUI)
            {
                PID1 = HIDSP15.Properties.Settings.Default.SP15DevicePID;
                UVCDevicePID1 = HIDSP15.Properties.Settings.Default.SP15DeviceUVCPID;
            }
            Language = HIDSP15.Properties.Settings.Default.ActiveLanguage;
            PenMode = HIDSP15.Properties.Settings.Default.PenOrTouch;
            Sensitivity = HIDSP15.Properties.Settings.Default.Sensitivity;

            // Language 0 means no language was saved. adjustCulture then derives one from the OS
            // culture, and SaveUserSettings stores it so the next start takes the first branch.
            if (Language != 0)
            {
                LoadMLanguageUI(Language);
            }
            else
            {
                adjustCulture();
                LoadMLanguageUI(Language);
                SaveUserSettings();
            }

            // The first matching entry wins because of the break. An entry that matches neither
            // fragment clears the title and sets SPType to 0. Example: paths [other, SP12] give
            // SPType 0 after the first entry, then 12 and a break. If no entry matches, SPType
            // ends at 0; if the list is empty, SPType and the title are left untouched.
            List<HIDInfo> info = HIDBrowse.Browse();
            foreach (HIDInfo hidInfo in info)
            {


                if (hidInfo.Path.Contains(PID1))//SP15L
                {
                    USBDevicePID = PID1;
                    USBUVCDevicePID = UVCDevicePID1;
                    // With EDIGeneric set, ModelName is followed directly by the model suffix,
                    // with no separator.
                    if (!EDIGeneric)
                    {
                        labelTitle.Text = WellaroSP15;
                    }
                    else
                    {
                        labelTitle.Text = ModelName + WellaroSP15;
                    }
                    b_IsDeviceOn = true;
                    SPType = 15;
                    SMMode = SMModeSP15;
                    if (PenMode == 0)
                    {
                        THMode = THModeSP15_Pen;
                    }
                    else
                    {
                        THMode = THModeSP15_Touch;
                    }
                    PenModeThreshold = PenModeThresholdSP15;
                    PenModeExposure = PenModeExposureSP15;
                    PenModeGain = PenModeGainSP15;
                    notifyIcon1.Text = labelTitle.Text;

                    AutoMaskArrayRatioX = AutoMaskArrayRatioXSP15;
                    AutoMaskArrayRatioY = AutoMaskArrayRatioYSP15;
                    AutoMaskArrayRatioXD = AutoMaskArrayRatioXDSP15;
                    AutoMaskArrayRatioYD = AutoMaskArrayRatioYDSP15;
                    break;
                }
                if (hidInfo.Path.Contains(PID2))//SP12L
                {
                    USBDevicePID = PID2;
                    USBUVCDevicePID = UVCDevicePID2;
                    if (!EDIGeneric)
                    {
                        labelTitle.Text = WellaroSP12;
                    }
                    else
                    {
                        labelTitle.Text = ModelName + WellaroSP12;
                    }
                    b_IsDeviceOn = true;
                    SPType = 12;
                    // Only the SP12 branch toggles these two numeric controls; the SP15 branch
                    // leaves them as they are.
                    numeric_AGain.Enabled = true;
                    numericUpGAGC2.Enabled = false;
                    SMMode = SMModeSP12;
                    if (PenMode == 0)
                    {
                        THMode = THModeSP12_Pen;
                    }
                    else
                    {
                        THMode = THModeSP12_Touch;
                    }
                    PenModeThreshold = PenModeThresholdSP12;
                    PenModeExposure = PenModeExposureSP12;
                    PenModeGain = PenModeGainSP12;
                    notifyIcon1.Text = labelTitle.Text;

                    AutoMaskArrayRatioX = AutoMaskArrayRatioXSP12;
                    AutoMaskArrayRatioY = AutoMaskArrayRatioYSP12;
                    AutoMaskArrayRatioXD = AutoMaskArrayRatioXDSP12;
                    AutoMaskArrayRatioYD = AutoMaskArrayRatioYDSP12;
                    break;

                }
                else
                {
                    labelTitle.Text = "";
                    SPType = 0;
                }
            }

            // The delegate and read thread start whether or not a device was found, and before the
            // device-specific setup below.
            ShowData = new HIDProcDelegate(ShowHIDData);
            Read_Write_Thread = new Thread(new ThreadStart(ReadDataThread));
            Read_Write_Thread.Start();

            if (b_IsDeviceOn)
            {
                // Fills VID_List; the first entry is selected when there is one.
                ListForHidDevice(CompareDevice, string.Empty, 0, 3, false, false, 0);
                if (VID_List.Items.Count > 0)
                {
                    VID_List.SelectedIndex = 0;

                }

                // CurtainType has to be read before the switch below, because it decides whether
                // the CT or EDI gain limits and touch exposure/gain become active.
                CurtainType = GetLaserStatus();
                if (SPType == 12)
                {
                    if (CurtainType == 0)
                    {
                        TouchModeExposureSP12CT = TouchModeExposureSP12CTLaser;
                        TouchModeGainSP12CT = TouchModeGainSP12CTLaser;
                        GainMax = GainMaxCT;
                        GainMin = GainMinCT;
                        TouchModeExposure = TouchModeExposureSP12CT;
                        TouchModeGain = TouchModeGainSP12CT;
                    }
                    else
                    {
                        GainMax = GainMaxEDI;
                        GainMin = GainMinEDI;
                        TouchModeExposure = TouchModeExposureSP12EDI;
                        TouchModeGain = TouchModeGainSP12EDI;
                    }
                }
                else if (SPType == 15)
                {
                    if (CurtainType == 0)
                    {
                        GainMax = GainMaxCT;
                        GainMin = GainMinCT;
                        TouchModeExposure = TouchModeExposureSP15CT;
                        TouchModeGain = TouchModeGainSP15CT;
                    }
                    else
                    {
                        GainMax = GainMaxEDI;
                        GainMin = GainMinEDI;
                        TouchModeExposure = TouchModeExposureSP15EDI;
                        TouchModeGain = TouchModeGainSP15EDI;
                    }
                }


                // These three calls run only when a device matched, and only after
                // TouchModeExposure and TouchModeGain have been chosen.
                EnableFunction(true);
                InitialMCUSetting(WellaroOnly);
                Set60HZ();
            }
            tabControl1.Enabled = b_IsDeviceOn;
            initializeUserUI();
            initializeUsertoolStrip();
            DisplayEngineerMode(displayuiflag);

            if (b_IsDeviceOn == true)
            {
                // The flag is cleared and saved before the timer starts, so the reset path runs on
                // one launch only. The trackbar is zero-based: Sensitivity 3 sets position 2.
                // TrackBar throws ArgumentOutOfRangeException if the value is outside its
                // Minimum..Maximum.
                if (HIDSP15.Properties.Settings.Default.ResetDefault == true)
                {
                    HIDSP15.Properties.Settings.Default.ResetDefault = false;
                    HIDSP15.Properties.Settings.Default.Save();
                    ThresholdtrackBar.Value = HIDSP15.Properties.Settings.Default.Sensitivity - 1;
                    timerSTrigger.Enabled = true;
                    timerSTrigger.Start();
                }
            }

            // The four corners are passed in the order top-left, top-right, bottom-left,
            // bottom-right, each inset by calibrationMargin of the screen size.
            warper.setDestination(screenWidth * calibrationMargin, screenHeight * calibrationMargin,
                        screenWidth * (1 - calibrationMargin), screenHeight * calibrationMargin,
                        screenWidth * calibrationMargin, screenHeight * (1 - calibrationMargin),
                        screenWidth * (1 - calibrationMargin), screenHeight * (1 - calibrationMargin));
            // Replaces the constructor's defaults with the defaults plus the user's numeric
            // offsets. These are the values f32_Undistort_Center_32 adds to each raw coordinate.
            f32_ADJUST_X = defaultx + (int)(numericUpDownX.Value);
            f32_ADJUST_Y = defaulty + (int)(numericUpDownY.Value);
            // When LE is set, manual calibration is forced and the auto/manual choice is hidden.
            if (LE == true)
            {
                radioButtonManual.Checked = true;
                labelAuto.Visible = false;
                labelManual.Visible = false;
                radioButtonAuto.Visible = false;
                radioButtonManual.Visible = false;
            }
            // buttonStart_Click_1 is called with a null sender and null event args, so that
            // handler must not depend on them.
            if (OSVersionNum > 61)
            {
                DisableProjectorScale();
                if (HIDSP15.Properties.Settings.Default.ReStart == true)
                    buttonStart_Click_1(null, null);
            }



        }

        /// <summary>
        /// Calls change once per screen, always passing the stored screenWidth and screenHeight and
        /// 60. Those values are updated only from the primary screen, so screens enumerated after
        /// the primary get its size.
        /// </summary>
        public void Set60HZ()
        {

            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {

                if (screen.Primary == true)
                {
                    screenWidth = screen.Bounds.Width;
                    screenHeight = screen.Bounds.Height;
                }
                change((int)screenWidth, (int)screenHeight, 60);
            }
        }

        /// <summary>
        /// If VID_List has entries, selects the first, opens the device for read/write through
        /// ListForHidDevice, and runs DoGetProjectorScaleWork on a separate thread. It polls until
        /// RequestWait returns 0xff or CmdTimeout polls have passed. ProjectorDisable runs
        /// afterwards in every case, including when there are no devices.
        /// </summary>
        private void DisableProjectorScale()
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;

                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);

                Worker dataReader = new Worker(OpenHIDHandle, InputPacketBufferUART, true);
                Thread workerThread = new Thread(dataReader.DoGetProjectorScaleWork);
                workerThread.Start();

                // Spins until the worker thread has started, so RequestWait is not called before
                // the worker is running.
                while (!(workerThread.IsAlive))
                    ;
                byte ret = 0;
                int cnt = 0;
                // On timeout, RequestStop is called and the loop exits without a 0xff reply. The
                // message box and Abort below run either way.
                while (ret != 0xff)
                {
                    ret = dataReader.RequestWait();
                    Thread.Sleep(1);
                    cnt++;
                    if (cnt > CmdTimeout)
                    {
                        dataReader.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = ("DisableProjectorScale >> ");
                workerThread.Abort();

            }
            ProjectorDisable();
        }
        #endregion
        #region ---UI Language---
        /// <summary>
        /// Maps the first two letters of the OS culture name to a language. Unlisted languages fall
        /// back to English, and only Arabic turns RTLactive on.
        /// </summary>
        private void adjustCulture()
        {
            string cultureName = CultureInfo.CurrentCulture.Name.Substring(0, 2);

            switch (cultureName)
            {
                case "zh":
                    // Only the exact name zh-CN selects simplified Chinese; zh-TW, zh-HK and any
                    // other zh culture select Lang_ZHTW.
                    if (CultureInfo.CurrentCulture.Name == "zh-CN")
                    {
                        Language = (int)MULTI_LANGUAGE.Lang_ZHCN;
                    }
                    else
                    {
                        Language = (int)MULTI_LANGUAGE.Lang_ZHTW;
                    }
                    RTLactive = false;
                    break;
                case "en":
                    Language = (int)MULTI_LANGUAGE.Lang_EN;
                    RTLactive = false;
                    break;
                case "ja":
                    Language = (int)MULTI_LANGUAGE.Lang_JP;
                    RTLactive = false;
                    break;
                case "fr":
                    Language = (int)MULTI_LANGUAGE.Lang_FR;
                    RTLactive = false;
                    break;
                case "de":
                    Language = (int)MULTI_LANGUAGE.Lang_DE;
                    RTLactive = false;
                    break;
                case "es":
                    Language = (int)MULTI_LANGUAGE.Lang_ES;
                    RTLactive = false;
                    break;
                case "it":
                    Language = (int)MULTI_LANGUAGE.Lang_IT;
                    RTLactive = false;
                    break;
                case "ar":
                    Language = (int)MULTI_LANGUAGE.Lang_ARAB;
                    RTLactive = true;
                    break;
                case "ko":
                    Language = (int)MULTI_LANGUAGE.Lang_KO;
                    RTLactive = false;
                    break;
                case "pt":
                    Language = (int)MULTI_LANGUAGE.Lang_PT;
                    RTLactive = false;
                    break;
                case "ru":
                    Language = (int)MULTI_LANGUAGE.Lang_RU;
                    RTLactive = false;
                    break;
                case "nl":
                    Language = (int)MULTI_LANGUAGE.Lang_NL;
                    RTLactive = false;
                    break;
                case "pl":
                    Language = (int)MULTI_LANGUAGE.Lang_Polish;
                    RTLactive = false;
                    break;
                case "tr":
                    Language = (int)MULTI_LANGUAGE.Lang_TR;
                    RTLactive = false;
                    break;
                case "nn":
                case "nb":
                    Language = (int)MULTI_LANGUAGE.Lang_NON;
                    RTLactive = false;
                    break;
                default:
                    Language = (int)MULTI_LANGUAGE.Lang_EN;
                    RTLactive = false;
                    break;
            }
        }

        /// <summary>
        /// Switches on the Language field to pick an embedded resource set. It then loads every UI
        /// string and sets fonts; any Language value without a case falls back to the English set.
        /// </summary>
        private void LoadMLanguageUI(int langsindex)
        {
            string strRes = ("HIDSP15.Res.LangStr." + CultureInfo.CurrentCulture.Name);

            switch (Language)
            {
                case (int)MULTI_LANGUAGE.Lang_EN:

                    strRes = "HIDSP15.Res.LangStr.en";
                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_ZHTW:

                    strRes = "HIDSP15.Res.LangStr.zh-TW";
                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_ZHCN:

                    strRes = "HIDSP15.Res.LangStr.zh-CN";
                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_JP:
                    strRes = "HIDSP15.Res.LangStr.ja";
                    RTLactive = false;
                    break;
                case (int)MULTI_LANGUAGE.Lang_KO:

                    strRes = "HIDSP15.Res.LangStr.ko";
                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_RU:

                    strRes = "HIDSP15.Res.LangStr.ru";
                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_PT:

                    strRes = "HIDSP15.Res.LangStr.pt";
                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_NL:

                    strRes = "HIDSP15.Res.LangStr.nl";
                    RTLactive = false;

                    break;
                // adjustCulture never sets Lang_NordSE, so this case is reached only from a saved
                // Language value.
                case (int)MULTI_LANGUAGE.Lang_NordSE:

                    strRes = "HIDSP15.Res.LangStr.sv";
                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_Polish:
                    strRes = "HIDSP15.Res.LangStr.pl";
                    RTLactive = false;
                    break;
                case (int)MULTI_LANGUAGE.Lang_ES:
                    strRes = "HIDSP15.Res.LangStr.es";
                    RTLactive = false;
                    break;
                case (int)MULTI_LANGUAGE.Lang_IT:
                    strRes = "HIDSP15.Res.LangStr.it";

                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_FR:
                    strRes = "HIDSP15.Res.LangStr.fr";

                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_DE:
                    strRes = "HIDSP15.Res.LangStr.de";

                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_TR:
                    strRes = "HIDSP15.Res.LangStr.tr";

                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_NON:
                    strRes = "HIDSP15.Res.LangStr.no";

                    RTLactive = false;

                    break;
                case (int)MULTI_LANGUAGE.Lang_ARAB:
                    strRes = "HIDSP15.Res.LangStr.ar";

                    RTLactive = true;

                    break;

                default:

                    strRes = "HIDSP15.Res.LangStr.en";

                    RTLactive = false;

                    break;
            }

            // GetString returns null for a missing key. The lines that call ToString() on the
            // result would then throw, while the others just store null.
            ResourceManager rm = new ResourceManager(strRes, typeof(MainForm).Assembly);

            Msg_UVCERROR = rm.GetString("Msg_New_Replug");
            TouchconnecStr = rm.GetString("SP12LPinuse").ToString();
            ClickStr = rm.GetString("SP12SoftinstallOK").ToString();
            toolStripMenuItemExit.Text = rm.GetString("Menu_Exit").ToString();
            AutoCaliStr = rm.GetString("Msg_New_Auto");
            ManualCaliStr = rm.GetString("Msg_New_Manual");
            ESCStr = rm.GetString("Msg_LaserExit");

            mouseToolStripMenuItem.Text = rm.GetString("Msg_Mouse");
            oFFToolStripMenuItem.Text = rm.GetString("Msg_OFF");
            oNToolStripMenuItem.Text = rm.GetString("Msg_ON");
            // The list is rebuilt on every call, with auto at index 0 and manual at index 1, and
            // auto is reselected.
            if (comboBoxS1.Items.Count >= 1)
                comboBoxS1.Items.Clear();
            comboBoxS1.Items.Insert(0, AutoCaliStr);
            comboBoxS1.Items.Insert(1, ManualCaliStr);
            comboBoxS1.SelectedIndex = 0;


            TouchModeStr = rm.GetString("SP12TouchMode");
            PenModeStr = rm.GetString("SP12PenMode");
            int icbx2sel = 0;
            bool icbexits = false;
            // The previous selection is kept across a language change, but only if the box already
            // had items. Index 0 is pen and index 1 is touch, matching PenMode 0 meaning pen in
            // Form1_Load.
            if (comboBoxS2.Items.Count >= 1)
            {
                icbexits = true;
                icbx2sel = comboBoxS2.SelectedIndex;
                comboBoxS2.Items.Clear();
            }
            comboBoxS2.Items.Insert(0, PenModeStr);   // pen
            comboBoxS2.Items.Insert(1, TouchModeStr);    //finger
            if (icbexits == true)
                comboBoxS2.SelectedIndex = icbx2sel;
            CloseStr = rm.GetString("btnExit");
            // Every call creates new Font objects for these controls.
            if (Language != (int)MULTI_LANGUAGE.Lang_KO)
            {
                labelTouchMode.Font = new Font(defaultLangFont, 10);
                labelTouchArea.Font = new Font(defaultLangFont, 10);
                labelsensitivity.Font = new Font(defaultLangFont, 10);
                labelCalibration.Font = new Font(defaultLangFont, 10);
                labelViewer.Font = new Font(defaultLangFont, 10);
                labelLanguage.Font = new Font(defaultLangFont, 10);
                comboBoxS1.Font = comboBoxS2.Font = new Font(defaultLangFont, 10);
                contextMainMenu.Font = new Font(defaultLangFont, 10);
                radioButtonAuto.Font = new Font(defaultLangFont, 10);
                radioButtonManual.Font = new Font(defaultLangFont, 10);
                buttonStart.Font = new Font(defaultLangFont, 10);
                labelAuto.Font = new Font(defaultLangFont, 10);
                labelManual.Font = new Font(defaultLangFont, 10);
            }
            else  //Korean
            {
                labelTouchMode.Font = new Font(defaultKOLangFont, 11);
                labelTouchArea.Font = new Font(defaultKOLangFont, 11);
                labelsensitivity.Font = new Font(defaultKOLangFont, 11);
                labelCalibration.Font = new Font(defaultKOLangFont, 11);
                labelViewer.Font = new Font(defaultKOLangFont, 11);
                labelLanguage.Font = new Font(defaultKOLangFont, 11);
                comboBoxS1.Font = comboBoxS2.Font = new Font(defaultKOLangFont, 11);
                contextMainMenu.Font = new Font(defaultKOLangFont, 11);
                radioButtonAuto.Font = new Font(defaultKOLangFont, 11);
                radioButtonManual.Font = new Font(defaultKOLangFont, 11);
                buttonStart.Font = new Font(defaultKOLangFont, 11);
                labelAuto.Font = new Font(defaultKOLangFont, 11);
                labelManual.Font = new Font(defaultKOLangFont, 11);
            }

            labelTouchMode.Text = rm.GetString("Msg_Mode");
            AreaStr = labelTouchArea.Text = rm.GetString("Msg_New_ActiveArea");
            CaliStr = labelCalibration.Text = rm.GetString("Menu_Calibration");
            labelsensitivity.Text = rm.GetString("Msg_New_Sensitivity");
            ViewerStr = labelViewer.Text = rm.GetString("SP12TroubleView");
            defaultStr = rm.GetString("Msg_New_Default");

            labelLanguage.Text = rm.GetString("SP12Langs");
            AboutStr = aboutToolStripMenuItem.Text = rm.GetString("Menu_About");

            // StartStr and OKStr both come from the btnOK key.
            StartStr = rm.GetString("btnOK");
            OKStr = rm.GetString("btnOK");
            CancelStr = rm.GetString("btnCancel");

            BrightnessStr = rm.GetString("Msg_New_mode_Bright");
            DarknessStr = rm.GetString("Msg_New_mode_Dim");
            LightModeStr = rm.GetString("Msg_New_mode_selection");
            AutoFailStr = rm.GetString("Menu_AutoCalibrationFail");
            AutoProcessStr = rm.GetString("SP12AutoProcess1");
            AutoProcess2Str = rm.GetString("SP12AutoProcess2");
            AutoProcess3Str = rm.GetString("SP12AutoProcess3");
            AutoFinishStr = rm.GetString("SP12AutoComplete");
            NoSupportStr = rm.GetString("SP12800600NoSupport");
            VerStr = rm.GetString("Label_Version");

            FWStr = rm.GetString("SP12FW_Version");
            AutoRedoFailStr = rm.GetString("Msg_New_AutoCaliFail");
            USBErrorStr = rm.GetString("Msg_Error").ToString();
            StartRunStr = rm.GetString("SP12Start").ToString();
            buttonStart.Text = StartRunStr;
            ProcessStr = rm.GetString("Msg_New_Process").ToString();
            labelAuto.Text = AutoCaliStr;
            labelManual.Text = ManualCaliStr;
            radioButtonAuto.Text = "";
            radioButtonManual.Text = "";
            RedoCalibrationStr = rm.GetString("Menu_ReCalibration").ToString();
        }
        #endregion
        #region ---UI Tool bar Dept---
        private void initializeUsertoolStrip()
        {
        }

        /// <summary>
        /// Stores the chosen accuracy type in CalibrationAccuracy, which starts at 1.
        /// </summary>
        private void CalibrationAccuracyUI(int type)
        {
            CalibrationAccuracy = type;
        }


        #endregion
    }
}
