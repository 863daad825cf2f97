using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

using AForge.Video.DirectShow;
using TweeningSample;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        #region   Constants

        const int WS_EX_NOACTIVATE = 0x08000000;
        const int CP_NOCLOSE_BUTTON = 0x200;
        const int WM_COPYDATA = 0x4A;
        // Sent to the pen program's window on release; its number is not in these sources, WM_APP is taken.
        const int WM_AP = 0x8000;

        #endregion

        #region   Win32

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int ChangeDisplaySettings(ref DEVMODE lpDevMode, int dwFlags);

        #endregion

        #region   ENUMs

        /// <summary>
        /// The values are the Language codes that the Lang*_Click handlers store (0 = not set).
        /// </summary>
        enum MULTI_LANGUAGE
        {
            Lang_EN = 1,
            Lang_ZHTW = 2,
            Lang_ZHCN = 3,
            Lang_JP = 4,
            Lang_KO = 5,
            Lang_RU = 6,
            Lang_PT = 7,
            Lang_NL = 8,
            Lang_NordSE = 9,
            Lang_Polish = 10,
            Lang_ES = 11,
            Lang_IT = 12,
            Lang_FR = 13,
            Lang_DE = 14,
            Lang_TR = 15,
            Lang_NON = 16,
            Lang_ARAB = 17
        }

        // 2 is the calibration state that the code also sets as a literal before calibrating.
        enum MODE_BTN
        { Mode_CAL = 2 }

        // The value is not in these sources; 0 is taken.
        enum HIDCommand
        { Get_VideoSource = 0x00 }

        #endregion

        #region   Variables

        bool b_IsDeviceOn;
        IntPtr OpenHIDHandle;
        HIDProcDelegate ShowData;
        Thread Read_Write_Thread;

        System.Windows.Forms.Timer _TimersTimer;
        System.Windows.Forms.Timer _TimersTimerUI;
        System.Windows.Forms.Timer _TimersRedo;

        // The program starts in the compact user panel.
        bool displayuiflag = false;
        // false: the branded colours, images and model label.
        bool EDIGeneric = false;
        bool OpenModifyPIDUI = true;
        bool HD = false;
        bool LE = false;
        bool RedoCalibrationOnly = false;
        bool EnableStretchfilter = false;
        bool OutputResult = false;

        bool InitialUI;
        bool RTLactive;
        bool IntoCalibration;
        bool cursorControl;
        bool Triggerflag;
        bool DoCheckit;
        bool Doit;
        bool downflag;
        bool buttonDown;
        bool MouseorPoint;
        bool ReadyforAuto;
        bool RedoCaliflag;
        bool Savedone;
        bool TouchDown;
        bool InProcess;
        bool UpdateMask;

        int Language;
        int PenMode;
        int Sensitivity;
        byte MaskOrCalibration;
        int calibrationState;
        int calibrationPencount;
        int pointindex;
        // Nothing counts it, so target_Click moves the target for every point.
        int pointcount = 0;
        int redpoints;
        int errorcounter;
        int Maxdelta;
        int DetectAvgGray;
        int DownPercent;
        int DownPointIndex;
        int displaypercent;
        int nClickX;
        int nClickY;
        int nOldWndLeft;
        int nOldWndTop;
        // The preview cell measured by buttonquickPreview: the first whole one, since the worker
        // also fetches the tile left of it (column StartQX - 1).
        int StartQX = 1;
        int StartQY = 0;

        int PenModeThreshold;
        int PenModeExposure;
        int PenModeGain;
        int TouchModeExposure;
        int TouchModeGain;
        int TouchModeExposureSP12CT;
        int TouchModeGainSP12CT;
        int GainMax;
        int GainMin;

        // Raw points are 0..32767; the offset moves them to the 16384 centre of the lens grid.
        int defaultx = -16384;
        int defaulty = -16384;
        // No lens correction is known: rp = r^2, and the norm factors map 16384 to 1 and back.
        double PolynomialCoefficientA = 0;
        double PolynomialCoefficientB = 0;
        double PolynomialCoefficientC = 0;
        double PolynomialCoefficientD = 0;
        double PolynomialCoefficientE = 0;
        double PolynomialCoefficientF = 1;
        const double f32_NORM_LENS = 1.0 / 16384;
        const double f32_INV_NORM_LENS = 16384;

        int x, y;
        int x2, y2, x3, y3, x4, y4, x5, y5;
        int x6, y6, x7, y7, x8, y8, x9, y9, x10, y10;
        Point last_Point;
        Point[] flagArr;
        Rectangle Active_recs;

        Bitmap bmpUP;
        Bitmap bmpDOWN;
        Bitmap bmpMode;

        FilterInfoCollection videoDevices;
        VideoCaptureDevice videoDevice;
        VideoCapabilities[] videoCapabilities;
        VideoCapabilities[] snapshotCapabilities;

        TweenLibrary tween1;

        MyCalibrationForm CalibrationForm;
        AutoCalibrationForm ImageCalibrationForm;
        GainCalibrationForm installGainDialog;
        LangsForm multilangDialog;
        TestForm NewTest;

        string AboutStr;
        string AreaStr;
        string AutoCaliStr;
        string AutoFailStr;
        string AutoFinishStr;
        string AutoProcessStr;
        string AutoProcess2Str;
        string AutoProcess3Str;
        string AutoRedoFailStr;
        string BrightnessStr;
        string CaliStr;
        string CancelStr;
        string CloseStr;
        string DarknessStr;
        string defaultStr;
        string ESCStr;
        string FWStr;
        string LightModeStr;
        string ManualCaliStr;
        string Msg_UVCERROR;
        string NoSupportStr;
        string OKStr;
        string PenModeStr;
        string ProcessStr;
        string RedoCalibrationStr;
        string StartRunStr;
        string StartStr;
        string TouchModeStr;
        string USBErrorStr;
        string ViewerStr;
        string VerStr;

        #endregion
    }
}
