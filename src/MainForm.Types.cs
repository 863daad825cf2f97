/*
 * Declares MainForm's nested types: small enums for device models, input sources, UI languages,
 * mounting modes and calibration steps, and delegate signatures for calls that pass no argument,
 * one byte, three bytes or a Bitmap. It also declares the DMDO orientation values,
 * ChangeDisplaySettings flag values and a DEVMODE struct laid out for Win32 interop. It holds no
 * state and no methods, only type declarations.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge;
using Microsoft.Win32;
using AForge.Imaging.Filters;
using System.Management;
using System.Security.Permissions;
using Microsoft.VisualBasic;

namespace HIDSP15
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    ///
    public partial class MainForm : Form
    {
        #region  ENUMs
        /// <summary>
        /// Each value equals the model number in hex: 0x0F is 15 and 0x0C is 12, so casting the
        /// enum to a byte gives the number directly.
        /// </summary>
        enum SPTypeEnum
        { SP15 = 0x0F, SP12 = 0x0C, None = 0x00 }

        /// <summary>
        /// The members are byte codes rather than a 0-based sequence, so code that sends or
        /// compares them must use the cast value, not the member order.
        /// </summary>
        enum InputSource
        {
            HDMI1 = 0xA4,
            HDMI2 = 0xA5,
            VGA1 = 0xA2,
            VGA2 = 0xA3,
            Composite = 0x3A
        }

        enum LangsEnum
        {
            Default = 0,
            ENG = 1,
            TC = 2,
            SC = 3,
            JAP = 4,

            KO = 5,
            Russian = 6,
            Portugese = 7,
            Dutch = 8,
            Swedish = 9,

            Polish = 10,
            Spanish = 11,
            Italian = 12,
            French = 13,
            German = 14,

            Turkish = 15,
            Norwegian = 16,
            Arabic = 17
        }

        enum CMOSStatusDCEnum
        { Desktop = 0, Ceiling }

        enum CMOSStatusFREnum
        { Rear = 0, Front }

        enum CMOSProjectorTypeEnum
        { DeskTop = 0, Wall }

        enum MaskOrCalibrationEnum
        { NO, Mask, Calibration, PenTouchMode, SelectLanguageMode }

        /// <summary>
        /// P1 to P8 map to 1 to 8, so the point number can be cast straight to a byte.
        /// </summary>
        enum ManualMaskPointsEnum
        {
            P1 = 0x01,
            P2 = 0x02,
            P3 = 0x03,
            P4 = 0x04,
            P5 = 0x05,
            P6 = 0x06,
            P7 = 0x07,
            P8 = 0x08
        }

        /// <summary>
        /// Each value is the first index of a group of ten points: 0x00 is 0, 0x0A is 10 and 0x14
        /// is 20. Worker.RequestCalibration25 accepts such an offset and writes ten values starting
        /// there.
        /// </summary>
        enum Point25Enum
        {
            P1ToP10 = 0x00,
            P11ToP20 = 0x0A,
            P21To30 = 0x14
        }   

        enum CalibrationAccuracyEnum
        { Low, Medium, High }

        enum AreaColorEnum
        { Default = 0, Down, Finish, NA }

        enum CTLampTypeEnum
        { LaserLamp, NormalLamp, DefalutLamp }
        
        enum CurtainTypeEnum
        { CT = 0x00, EDI = 0x01 }

        enum PenTouchEnum
        { Pen = 0x00, Touch = 0x01 }



        #endregion

        #region Delegate
        public delegate void MyDelegate();
        public delegate void MyInvoke(byte value);
        public delegate void MyInvoke2(byte value, byte value2, byte value3);
        public delegate void MyInvoke3(Bitmap value);


        #endregion

        #region Structure



        /// <summary>
        /// Display orientations in 90-degree steps, matching the Win32 DMDO constants and typed
        /// into DEVMODE.dmDisplayOrientation.
        /// </summary>
        public enum DMDO
        {
            DEFAULT = 0,
            D90 = 1,
            D180 = 2,
            D270 = 3
        }

        /// <summary>
        /// Flag values for the Win32 ChangeDisplaySettings call; they are bit flags, so several can
        /// be ORed together.
        /// </summary>
        public enum DeviceFlags
        {
            CDS_FULLSCREEN = 0x00000004,
            CDS_GLOBAL = 0x00000008,
            CDS_NORESET = 0x10000000,
            CDS_RESET = 0x40000000,
            CDS_SET_PRIMARY = 0x00000010,
            CDS_TEST = 0x00000002,
            CDS_UPDATEREGISTRY = 0x00000001,
            CDS_VIDEOPARAMETERS = 0x00000020,
        }

        /// <summary>
        /// Sequential layout keeps the fields in declaration order for marshalling, so no field may
        /// be moved, added or removed without breaking the match with the native DEVMODE.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DEVMODE
        {
            /// <summary>
            /// Bits for dmFields that mark which of the refresh rate, width and height fields hold
            /// valid values.
            /// </summary>
            public const int DM_DISPLAYFREQUENCY = 0x400000;
            public const int DM_PELSWIDTH = 0x80000;
            public const int DM_PELSHEIGHT = 0x100000;
            private const int CCHDEVICENAME = 32;
            private const int CCHFORMNAME = 32;

            /// <summary>
            /// Marshalled inline as a fixed buffer of 32 characters rather than as a pointer;
            /// CharSet.Auto picks the character width.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;

            /// <summary>
            /// These four fields share the native union position with the printer fields, so they
            /// are only meaningful for display devices.
            /// </summary>
            public int dmPositionX;
            public int dmPositionY;
            public DMDO dmDisplayOrientation;
            public int dmDisplayFixedOutput;

            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        #endregion

        # region HID

        /// <summary>
        /// Signature for a handler that takes one raw HID report buffer.
        /// </summary>
        public delegate void HIDProcDelegate(Byte[] buffer);
        #endregion
    }
}
