/*
 * Fills a 10-step progress display from gray-level readings on a timer, and runs USB HID exchanges
 * through the nested Worker class. Each Worker method finds the first enumerated HID device whose
 * path contains ID, opens it and writes a 65-byte report. Depending on the method, it then reads
 * back 64x64 tiles of 8-bit pixels into a grayscale bitmap, sends a stop report, or sends one
 * batch of ten calibration points. Results go back through fields: image holds the latest bitmap,
 * and _finishvalue becomes 0xFF when an exchange ends. The constructors only store arguments, so
 * the caller must pick an overload that fills the fields the chosen method reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Management;
using HID;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs on each timer tick while a measurement is in progress. A tick counts only when
        /// DetectAvgGray holds a nonzero reading. The reading is stored in ArrayTouchDownCount at
        /// the next step, from 1 to 10, and the step is shown on the label chosen by
        /// DownPointIndex. After the tenth reading InProcess is cleared. The first later tick that
        /// finds no reading stops the timer and switches the check boxes from hook to driver.
        /// </summary>
        private void timerCheckDownLoop_Tick(object sender, EventArgs e)
        {
            // Nonzero means a reading arrived since the last tick; zero means none, because the
            // tick clears the value after storing it.
            if (DetectAvgGray > 0)
            {
                // The counter is raised before use, so the first reading lands at index 1 and the
                // tenth at index 10; index 0 is never written here.
                DownPercent++;
                ArrayTouchDownCount[DownPercent] = DetectAvgGray;
                string percentText;
                // Step 10 shows "99%" rather than "100%"; other steps show ten times the step,
                // e.g. step 3 gives "30%".
                if (DownPercent == 10)
                {
                    percentText = "99%";
                }
                else
                {
                    percentText = (DownPercent * 10).ToString() + "%";
                }
                // DownPointIndex picks one of sixteen labels; any other value still records the
                // reading but updates no label.
                switch (DownPointIndex)
                {
                    case 1:
                        installGainDialog.labelV1.Text = percentText;
                        break;
                    case 2:
                        installGainDialog.labelV2.Text = percentText;
                        break;
                    case 3:
                        installGainDialog.labelV3.Text = percentText;
                        break;
                    case 4:
                        installGainDialog.labelV4.Text = percentText;
                        break;
                    case 5:
                        installGainDialog.labelV5.Text = percentText;
                        break;
                    case 6:
                        installGainDialog.labelV6.Text = percentText;
                        break;
                    case 7:
                        installGainDialog.labelV7.Text = percentText;
                        break;
                    case 8:
                        installGainDialog.labelV8.Text = percentText;
                        break;
                    case 9:
                        installGainDialog.labelV9.Text = percentText;
                        break;
                    case 10:
                        installGainDialog.labelV10.Text = percentText;
                        break;
                    case 11:
                        installGainDialog.labelV11.Text = percentText;
                        break;
                    case 12:
                        installGainDialog.labelV12.Text = percentText;
                        break;
                    case 13:
                        installGainDialog.labelV13.Text = percentText;
                        break;
                    case 14:
                        installGainDialog.labelV14.Text = percentText;
                        break;
                    case 15:
                        installGainDialog.labelV15.Text = percentText;
                        break;
                    case 16:
                        installGainDialog.labelV16.Text = percentText;
                        break;
                }
                // Repaints the dialog at once, so the new text shows between ticks.
                installGainDialog.Refresh();
                // Clearing the reading makes the next tick wait for a new value instead of
                // recording the same one twice.
                DetectAvgGray = 0;
                // After ten readings the counter is reset for the next point and InProcess is
                // cleared. The timer is not stopped here; a later tick with no reading stops it in
                // the else branch.
                if (DownPercent >= 10)
                {
                    InProcess = false;
                    DownPercent = 0;
                    DetectAvgGray = 0;
                    return;
                }
            }
            else if (!InProcess)
            {
                // Reached only when no reading is pending and no measurement runs, e.g. on the
                // first idle tick after the tenth reading.
                timerCheckDownLoop.Stop();
                checkBoxHook.Checked = false;
                checkBoxDriver.Checked = true;
            }
        }

        public partial class Worker
        {
            //variables initial
            private int m_address = 0;
            /// <summary>
            /// Several constructors replace these default buffers with caller arrays; arrays are
            /// reference types, so the Worker then shares the caller's array instead of holding its
            /// own.
            /// </summary>
            private Point[] m_Mask = new Point[8];
            /// <summary>
            /// Source coordinates read by the calibration method at indices SetValue2 to SetValue2
            /// + 9; the default length of 30 covers a batch starting at 20, which reads indices 20
            /// to 29.
            /// </summary>
            private float[] m_srcX = new float[30];
            private float[] m_srcY = new float[30];
            private float[] m_Xpercent = new float[30];
            private float[] m_Ypercent = new float[30];
            /// <summary>
            /// ID is matched as a substring of HID device paths, so it must be non-null for the Do
            /// methods here.
            /// </summary>
            public bool ONOFF = false;
            public bool ONOFF2 = false;
            public bool ONOFF3 = false;
            public string ID = null;
            /// <summary>
            /// The image methods set _finishvalue to 0xFF and _retvalue to 1 when an exchange
            /// completes. The quick preview also sets 0xFF, with _retvalue 0, after an exception.
            /// </summary>
            private int _retvalueint = 0;
            private Byte _retvalue = 0;
            private Byte _retvalue2 = 0;
            private Byte _finishvalue = 0;
            private Byte _retSetvalue1 = 0;
            private Byte _retSetvalue2 = 0;
            private Byte _retSetvalue3 = 0;
            private Byte _retSetvalue4 = 0;
            /// <summary>
            /// Meaning depends on the method. In the previews, SetValue1 goes into the last report
            /// byte, and SetValue2 and SetValue3 pick the tiles. In the calibration method,
            /// SetValue1 is the edge percentage and SetValue2 is the batch start.
            /// </summary>
            public byte SetValue1 = 0;
            public byte SetValue2 = 0;
            public byte SetValue3 = 0;
            public byte SetValue4 = 0;
            private IntPtr DeviceHandle;

            byte[] InputPacketBufferUARTTemp = new byte[65];
            /// <summary>
            /// Latest preview frame; each drawing pass of a preview method replaces this reference
            /// with a copy of its working bitmap.
            /// </summary>
            Bitmap image = new Bitmap(640, 480, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            byte[] InputPacketBuffer = new byte[65];
            byte[] SerialPacketBuffer = new byte[65];
            /// <summary>
            /// Default 8192-byte buffer that the address constructors replace with the caller's
            /// data array.
            /// </summary>
            byte[] rawdata = new byte[8192];

            /// <summary>
            /// Overloads come in pairs taking either an ID string or a device handle. The Do
            /// methods in this file search by ID, so a Worker built from a handle leaves ID null.
            /// string.Contains(null) then throws ArgumentNullException during the device search.
            /// </summary>
            public Worker(string id)
            {
                ID = id;
            }

            public Worker(IntPtr idhandle)
            {
                DeviceHandle = idhandle;
            }

            public Worker(string id, byte value)
            {
                ID = id;
                SetValue1 = value;
            }

            public Worker(IntPtr idhandle, byte value)
            {
                DeviceHandle = idhandle;
                SetValue1 = value;
            }

            public Worker(string id, byte[] serial)
            {
                ID = id;
                SerialPacketBuffer = serial;
            }

            public Worker(IntPtr idhandle, byte[] serial)
            {
                DeviceHandle = idhandle;
                SerialPacketBuffer = serial;
            }

            public Worker(IntPtr idhandle, byte[] UARTTemp, bool flag)
            {
                DeviceHandle = idhandle;
                InputPacketBufferUARTTemp = UARTTemp;
            }

            public Worker(string id, bool flag, byte value1, byte value2)
            {
                ID = id;
                ONOFF = flag;
                SetValue1 = value1;
                SetValue2 = value2;
            }

            public Worker(IntPtr idhandle, bool flag, byte value1, byte value2)
            {
                DeviceHandle = idhandle;
                ONOFF = flag;
                SetValue1 = value1;
                SetValue2 = value2;
            }

            public Worker(IntPtr idhandle, byte value1, byte value2)
            {
                DeviceHandle = idhandle;
                SetValue1 = value1;
                SetValue2 = value2;
            }

            public Worker(string id, byte value1, byte value2)
            {
                ID = id;
                SetValue1 = value1;
                SetValue2 = value2;
            }

            public Worker(string id, byte value1, byte value2, byte value3, byte value4)
            {
                ID = id;
                SetValue1 = value1;
                SetValue2 = value2;
                SetValue3 = value3;
                SetValue4 = value4;
            }

            public Worker(string id, bool flag)
            {
                ID = id;
                ONOFF = flag;
            }

            public Worker(IntPtr idhandle, bool flag)
            {
                DeviceHandle = idhandle;
                ONOFF = flag;
            }

            public Worker(string id, bool flag, Point[] Mask)
            {
                ID = id;
                ONOFF = flag;
                m_Mask = Mask;
            }

            public Worker(IntPtr idhandle, bool flag, Point[] Mask)
            {
                DeviceHandle = idhandle;
                ONOFF = flag;
                m_Mask = Mask;
            }

            public Worker(string id, bool flag, bool flag2)
            {
                ID = id;
                ONOFF = flag;
                ONOFF2 = flag2;
            }

            public Worker(string id, bool flag, bool flag2, byte value1)
            {
                ID = id;
                ONOFF = flag;
                ONOFF2 = flag2;
                SetValue1 = value1;
            }

            public Worker(string id, bool flag, bool flag2, byte value1, bool flag3)
            {
                ID = id;
                ONOFF = flag;
                ONOFF2 = flag2;
                SetValue1 = value1;
                ONOFF3 = flag3;
            }

            public Worker(IntPtr idhandle, bool flag, bool flag2, byte value1, bool flag3)
            {
                DeviceHandle = idhandle;
                ONOFF = flag;
                ONOFF2 = flag2;
                SetValue1 = value1;
                ONOFF3 = flag3;
            }

            public Worker(string id, bool flag, byte value1)
            {
                ID = id;
                ONOFF = flag;
                SetValue1 = value1;
            }

            public Worker(IntPtr idhandle, bool flag, byte value1)
            {
                DeviceHandle = idhandle;
                ONOFF = flag;
                SetValue1 = value1;
            }

            public Worker(string id, int address, byte[] Data32bytes, bool flag)
            {
                ID = id;
                m_address = address;
                rawdata = Data32bytes;
                ONOFF = flag;
            }

            public Worker(IntPtr idhandle, int address, byte[] Data32bytes, bool flag)
            {
                DeviceHandle = idhandle;
                m_address = address;
                rawdata = Data32bytes;
                ONOFF = flag;
            }

            /// <summary>
            /// pointcount becomes SetValue2 and value1 becomes SetValue1, which is how the
            /// calibration method reads them. Both point arrays must reach at least index
            /// pointcount + 9.
            /// </summary>
            public Worker(string id, Byte pointcount, Byte value1, float[] m_PointsX, float[] m_PointsY, bool flag)
            {
                ID = id;
                ONOFF = flag;
                SetValue1 = value1;
                SetValue2 = pointcount;
                m_srcX = m_PointsX;
                m_srcY = m_PointsY;
            }

            //停止Preview取像

            public void DoStopPreviewFullShrunkImageWork()
            {
                // Sends one stop report to the first HID device whose path contains ID and marks
                // the exchange finished. Nothing is read back. When no device matches or Open
                // fails, neither result field changes. Exceptions are caught and dropped, which
                // also leaves both fields unchanged.
                byte[] buffer = new byte[65];
                List<HIDInfo> infolist = HIDBrowse.Browse();
                Int32 deviceIndex = 0;
                bool deviceFound = false;
                HIDDev hid = new HIDDev();
                try
                {
                    foreach (var info in infolist)
                    {
                        // The counter is raised first and lowered again on a match, so it ends up
                        // as the list index of the first path that contains ID. If nothing
                        // matches, `deviceFound` stays false and the index is never used.
                        deviceIndex++;
                        if (info.Path.Contains(ID))
                        {
                            deviceIndex--;
                            deviceFound = true;
                            break;
                        }
                    }

                    if (infolist.Count > 0)
                    {
                        if (deviceFound)
                        {
                            hid = new HIDDev();
                            if (hid.Open(infolist[deviceIndex]))
                            {
                                // Byte 0 is the report ID slot and byte 1 is 0x04, as in the tile
                                // requests. Bytes 2 and 3 are 0x00 and 0x02, where the tile
                                // requests send 0x01 and 0x02.
                                buffer[0] = 0x00;
                                buffer[1] = 0x04;
                                buffer[2] = 0x00;
                                buffer[3] = 0x02;
                                hid.Write(buffer);
                                // Completion is reported as soon as the write returns; no reply is
                                // awaited.
                                _finishvalue = 0xFF;
                                _retvalue = 1;
                                hid.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Fetches a 64-row by 128-column strip as two 64x64 tiles and renders the canvas as a
            /// 640x480 grayscale bitmap into image. SetValue3 picks the tile row and SetValue2 the
            /// right tile of the pair. For example, SetValue3 = 2 and SetValue2 = 3 fill canvas
            /// rows 128 to 191 and columns 64 to 191. The canvas is a fresh array, so every pixel
            /// not fetched stays zero and draws black.
            /// </summary>
            public unsafe void DoPreviewQuickShrunkImageWork()
            {
                byte[] buffer = new byte[65];
                byte[] convert = new byte[65];
                int X, Y, j, k, col, row;
                // Indexed [row, column]: X adds to the row index and Y to the column index. Rows
                // 480 to 511 can be filled but are never drawn.
                byte[,] canvasbuf = new byte[512, 640];
                Bitmap baseimage = new Bitmap(640, 480, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                List<HIDInfo> infolist = HIDBrowse.Browse();
                Int32 deviceIndex = 0;
                bool deviceFound = false;
                HIDDev hid = null;
                try
                {
                    foreach (var info in infolist)
                    {
                        deviceIndex++;
                        if (info.Path.Contains(ID))
                        {
                            deviceIndex--;
                            deviceFound = true;
                            break;
                        }
                    }

                    if (infolist.Count > 0)
                    {
                        if (deviceFound)
                        {
                            hid = new HIDDev();
                            if (hid.Open(infolist[deviceIndex]))
                            {
                                // Runs exactly once, with X = 64 * SetValue3. With 512 canvas
                                // rows, a SetValue3 above 7 indexes past the canvas and ends in
                                // the catch block.
                                for (X = 64 * SetValue3; X < 64 * (SetValue3 + 1); X = X + 64)
                                {
                                    Thread.Sleep(10);
                                    // Runs twice, for Y = 64 * (SetValue2 - 1) and Y = 64 *
                                    // SetValue2. SetValue2 must be 1 to 9 to keep both tiles
                                    // inside the 640 columns. A value of 0 gives Y = -64, which
                                    // throws on the first store.
                                    for (Y = 64 * (SetValue2 - 1); Y < 64 * (SetValue2 + 1); Y = Y + 64)
                                    {
                                        // Bytes 5-6 hold Y and bytes 7-8 hold X as little-endian
                                        // 16-bit values, e.g. Y = 320 is sent as 0x40, 0x01.
                                        buffer[0] = 0x00;
                                        buffer[1] = 0x04;
                                        buffer[2] = 0x01;
                                        buffer[3] = 0x02;
                                        buffer[4] = 0x00;
                                        buffer[5] = (byte)(Y & 0xFF);
                                        buffer[6] = (byte)((Y >> 8) & 0xFF);
                                        buffer[7] = (byte)(X & 0xFF);
                                        buffer[8] = (byte)((X >> 8) & 0xFF);
                                        // SetValue1 is passed through in the last byte of the
                                        // report.
                                        buffer[64] = SetValue1;
                                        hid.Write(buffer);
                                        col = 0;
                                        row = 0;
                                        j = 0;
                                        // A tile arrives as 69 reports numbered 0 to 68 in byte 4.
                                        // Reports 0 to 67 carry 60 pixels each in bytes 5 to 64,
                                        // and report 68 carries the last 16 in bytes 5 to 20: 68 *
                                        // 60 + 16 = 4096 = 64 * 64. Pixels fill the tile row by
                                        // row, wrapping col at 64. After report 67, row is 63 and
                                        // col is 48, so the final 16 pixels complete row 63.
                                        while (j < 69)
                                        {
                                            hid.Read(convert);
                                            // Reports whose byte 1 is not 0x04 are skipped without
                                            // counting, and reading continues until 69 numbered
                                            // reports have arrived.
                                            if (convert[1] == 0x04)
                                            {
                                                // A report out of sequence ends this tile early.
                                                // Pixels already stored stay, the rest of the tile
                                                // stays zero, and the next tile is requested.
                                                if (convert[4] != j) { break; }
                                                j++;
                                                if (j == 69)
                                                {
                                                    Thread.Sleep(0);
                                                    for (k = 5; k <= 20; k++)
                                                    {
                                                        canvasbuf[row + X, col + Y] = convert[k];
                                                        col++;
                                                        if (col == 64) { break; }
                                                    }
                                                }
                                                else
                                                {
                                                    for (k = 5; k <= 64; k++)
                                                    {
                                                        canvasbuf[row + X, col + Y] = convert[k];
                                                        col++;
                                                        if (col == 64)
                                                        {
                                                            col = 0; row++;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The bitmap is filled from the canvas inside the X loop; here
                                    // that loop runs once, so the image is drawn once.
                                    System.Drawing.Imaging.BitmapData bmpData = baseimage.LockBits(new Rectangle(0, 0, baseimage.Width, baseimage.Height),
                                                                                                        System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                                                                                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                                    byte* scan0 = (byte*)bmpData.Scan0.ToPointer();

                                    int strideWidth = bmpData.Stride;

                                    int rowPadding = 0;

                                    // GDI+ rounds each bitmap row up to a multiple of 4 bytes. 640
                                    // pixels at 3 bytes each make 1920 bytes, so the padding is 0
                                    // here.
                                    rowPadding = strideWidth - (baseimage.Width * 3);

                                    for (j = 0; j < 480; ++j)
                                    {
                                        for (k = 0; k < 640; ++k)
                                        {
                                            // The same gray byte goes to blue, green and red,
                                            // giving a gray 24-bit pixel.
                                            byte gray = canvasbuf[j, k];
                                            *scan0 = *(scan0 + 1) = *(scan0 + 2) = gray;
                                            scan0 += 3;
                                        }

                                        scan0 += rowPadding;
                                    }

                                    baseimage.UnlockBits(bmpData);
                                    // image gets a copy, so a later pass over baseimage does not
                                    // alter a frame already stored in image.
                                    image = ((Bitmap)baseimage.Clone());
                                }
                                // Set only once the device has been opened. A tile cut short by an
                                // out-of-sequence report still ends with _retvalue 1.
                                _finishvalue = 0xFF;
                                _retvalue = 1;
                                hid.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A device error or an out-of-range tile still ends the exchange: the opened
                    // device is closed and the worker reports done (0xFF) with _retvalue 0.
                    if (hid != null) { hid.Close(); }
                    _retvalue = 0;
                    _finishvalue = 0xFF;
                }
            }

            /// <summary>
            /// Fetches the whole 1280x480 frame as 8 rows of 20 tiles, each 64x64 pixels (X = 0 to
            /// 448, Y = 0 to 1216). It uses the same request and 69-report tile format as the quick
            /// preview, and times the transfer. The bitmap is rebuilt after each tile row, so image
            /// is replaced 8 times, each time showing the rows fetched so far. Exceptions are
            /// caught and dropped, leaving both result fields unchanged.
            /// </summary>
            public unsafe void DoPreviewFullShrunkImageWork()
            {
                byte[] buffer = new byte[65];
                byte[] convert = new byte[65];
                int X, Y, j, k, col, row;
                // Tiles reach at most row 448 + 63 = 511, inside the 768 rows. Only rows 0 to 479
                // are drawn.
                byte[,] canvasbuf = new byte[768, 1280];
                Bitmap baseimage = new Bitmap(1280, 480, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                List<HIDInfo> infolist = HIDBrowse.Browse();
                Int32 deviceIndex = 0;
                bool deviceFound = false;
                HIDDev hid = new HIDDev();
                try
                {
                    foreach (var info in infolist)
                    {
                        deviceIndex++;
                        if (info.Path.Contains(ID))
                        {
                            deviceIndex--;
                            deviceFound = true;
                            break;
                        }
                    }

                    if (infolist.Count > 0)
                    {
                        if (deviceFound)
                        {
                            hid = new HIDDev();
                            if (hid.Open(infolist[deviceIndex]))
                            {
                                // Start of the duration shown in the message box at the end.
                                var startTime = DateTime.Now;

                                for (X = 0; X < 480; X = X + 64)
                                {
                                    // A 10 ms pause before each tile row. The Thread.Sleep(0)
                                    // calls below only give up the rest of the current time slice.
                                    Thread.Sleep(10);
                                    for (Y = 0; Y < 1280; Y = Y + 64)
                                    {
                                        buffer[0] = 0x00;
                                        buffer[1] = 0x04;
                                        buffer[2] = 0x01;
                                        buffer[3] = 0x02;
                                        buffer[4] = 0x00;
                                        buffer[5] = (byte)(Y & 0xFF);
                                        buffer[6] = (byte)((Y >> 8) & 0xFF);
                                        buffer[7] = (byte)(X & 0xFF);
                                        buffer[8] = (byte)((X >> 8) & 0xFF);
                                        buffer[64] = SetValue1;
                                        hid.Write(buffer);
                                        col = 0;
                                        row = 0;
                                        j = 0;
                                        while (j < 69)
                                        {
                                            Thread.Sleep(0);
                                            hid.Read(convert);
                                            // Unlike the quick preview, a report with the wrong
                                            // type byte ends the tile instead of being skipped.
                                            if (convert[1] != 0x04 || convert[4] != j) { break; }
                                            j++;
                                            if (j == 69)
                                            {
                                                Thread.Sleep(0);
                                                for (k = 5; k <= 20; k++)
                                                {
                                                    canvasbuf[row + X, col + Y] = convert[k];
                                                    col++;
                                                    if (col == 64) { break; }
                                                }
                                            }
                                            else
                                            {
                                                Thread.Sleep(0);
                                                for (k = 5; k <= 64; k++)
                                                {
                                                    canvasbuf[row + X, col + Y] = convert[k];
                                                    col++;
                                                    if (col == 64)
                                                    {
                                                        col = 0; row++;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Redrawn after every tile row; rows not yet fetched are still
                                    // zero and draw black.
                                    System.Drawing.Imaging.BitmapData bmpData = baseimage.LockBits(new Rectangle(0, 0, baseimage.Width, baseimage.Height),
                                                                                                        System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                                                                                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                                    byte* scan0 = (byte*)bmpData.Scan0.ToPointer();

                                    int strideWidth = bmpData.Stride;

                                    int rowPadding = 0;

                                    // 1280 * 3 = 3840 bytes is already a multiple of 4, so the
                                    // padding is 0 here as well.
                                    rowPadding = strideWidth - (baseimage.Width * 3);

                                    for (j = 0; j < 480; ++j)
                                    {
                                        for (k = 0; k < 1280; ++k)
                                        {
                                            byte gray = canvasbuf[j, k];
                                            *scan0 = *(scan0 + 1) = *(scan0 + 2) = gray;
                                            scan0 += 3;
                                        }

                                        scan0 += rowPadding;
                                    }

                                    baseimage.UnlockBits(bmpData);
                                    image = ((Bitmap)baseimage.Clone());
                                }
                                // The result fields are set before Close and before the message
                                // box, which blocks this thread until it is dismissed.
                                _finishvalue = 0xFF;
                                _retvalue = 1;
                                hid.Close();

                                // Taken after Close, so the measured time covers every tile
                                // request and every drawing pass.
                                var endTime = DateTime.Now;

                                // Ticks are 100 ns units, so 10,000,000 ticks make one second. The
                                // fraction printed after the dot is the leftover tick count,
                                // zero-padded to seven digits, so 3 s plus 500 ticks shows as
                                // "3.0000500".
                                long elapsedSeconds = (endTime.Ticks - startTime.Ticks) / 10000000L;
                                // In a finally block, as Windows holds the caller's Abort until its native box returns; Mono would abort the box's own loop and leave it dead.
                                try { } finally { MessageBox.Show(elapsedSeconds.ToString() + "." + ((endTime.Ticks - startTime.Ticks) % 10000000L).ToString("D7") + " Sec 花費時間"); }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// Sends one batch of ten calibration points in a single report to the device whose
            /// path contains ID, then reads one reply report and closes the device. SetValue2 picks
            /// the batch (0, 10 or 20) and the first source index, and SetValue1 is the edge
            /// percentage used for the outer targets. No try block surrounds this method, so
            /// exceptions from the search or the device calls reach the caller.
            /// </summary>
            public void DoSetDriverLessCalibrationData25P()
            {
                List<HIDInfo> infolist = HIDBrowse.Browse();
                Int32 deviceIndex = 0;
                bool deviceFound = false;
                foreach (var info in infolist)
                {
                    deviceIndex++;
                    if (info.Path.Contains(ID))
                    {
                        deviceIndex--;
                        deviceFound = true;
                        break;
                    }
                }
                if (infolist.Count > 0)
                {
                    if (deviceFound)
                    {
                        var hid = new HIDDev();
                        if (hid.Open(infolist[deviceIndex]))
                        {
                            var sendbuffer = new byte[65];
                            var readbuffer = new byte[65];
                            // Bytes 1 to 3 hold 0xFE, 0x01, 0x25 and byte 4 a count. The rest is
                            // ten 6-byte slots starting at byte 5. Each slot holds the source X
                            // low and high bytes, the source Y low and high bytes, and then two
                            // target values built from SetValue1 and fixed numbers.
                            sendbuffer[0] = 0x00;
                            sendbuffer[1] = 0xFE;
                            sendbuffer[2] = 0x01;
                            sendbuffer[3] = 0x25;
                            // Byte 4 is 10, 20 or 25 for batches 0, 10 and 20. This matches a
                            // running total, since the third batch fills only five target pairs
                            // (10 + 10 + 5). Any other SetValue2 leaves byte 4 at 0.
                            if (SetValue2 == 0)
                            {
                                sendbuffer[4] = 10;
                            }
                            else if (SetValue2 == 10)
                            {
                                sendbuffer[4] = 20;
                            }
                            else if (SetValue2 == 20)
                            {
                                sendbuffer[4] = 25;
                            }
                            // Coordinates are truncated toward zero and split into 16-bit
                            // little-endian halves, e.g. 700.6 becomes 700 and is sent as 0xBC,
                            // 0x02. Both halves of each value come from the same point.
                            int srcX1 = (int)m_srcX[SetValue2];
                            int srcX2 = (int)m_srcX[SetValue2];
                            int srcY1 = (int)m_srcY[SetValue2];
                            int srcY2 = (int)m_srcY[SetValue2];
                            sendbuffer[5] = (byte)(srcX1 & 0xFF);
                            sendbuffer[6] = (byte)((srcX2 >> 8) & 0xFF);
                            sendbuffer[7] = (byte)(srcY1 & 0xFF);
                            sendbuffer[8] = (byte)((srcY2 >> 8) & 0xFF);
                            // With S = SetValue1, batch 0 gives (S,S), (S,25), (S,50), (S,75),
                            // (S,100-S), then (25,100-S), (25,75), (25,50), (25,25), (25,S). Batch
                            // 10 follows the same pattern with 50 in place of S and 75 in place of
                            // 25 in the first value. Batch 20 uses 100-S for the first five pairs.
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[9] = (byte)(SetValue1 & 0xFF);
                                    sendbuffer[10] = (byte)(SetValue1 & 0xFF);
                                    break;
                                case 10:
                                    sendbuffer[9] = 50;
                                    sendbuffer[10] = (byte)(SetValue1 & 0xFF);
                                    break;
                                case 20:
                                    // Subtraction binds tighter than &, so this is (100 - S) &
                                    // 0xFF: S = 10 gives 90, and S = 110 wraps to 246.
                                    sendbuffer[9] = (byte)(100 - SetValue1 & 0xFF);
                                    sendbuffer[10] = (byte)(SetValue1 & 0xFF);
                                    break;
                            }
                            int srcX3 = (int)m_srcX[1 + SetValue2];
                            int srcX4 = (int)m_srcX[1 + SetValue2];
                            int srcY3 = (int)m_srcY[1 + SetValue2];
                            int srcY4 = (int)m_srcY[1 + SetValue2];
                            sendbuffer[11] = (byte)(srcX3 & 0xFF);
                            sendbuffer[12] = (byte)((srcX4 >> 8) & 0xFF);
                            sendbuffer[13] = (byte)(srcY3 & 0xFF);
                            sendbuffer[14] = (byte)((srcY4 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[15] = (byte)(SetValue1 & 0xFF);
                                    sendbuffer[16] = 25;
                                    break;
                                case 10:
                                    sendbuffer[15] = 50;
                                    sendbuffer[16] = 25;
                                    break;
                                case 20:
                                    sendbuffer[15] = (byte)(100 - SetValue1 & 0xFF);
                                    sendbuffer[16] = 25;
                                    break;
                            }
                            int srcX5 = (int)m_srcX[2 + SetValue2];
                            int srcX6 = (int)m_srcX[2 + SetValue2];
                            int srcY5 = (int)m_srcY[2 + SetValue2];
                            int srcY6 = (int)m_srcY[2 + SetValue2];
                            sendbuffer[17] = (byte)(srcX5 & 0xFF);
                            sendbuffer[18] = (byte)((srcX6 >> 8) & 0xFF);
                            sendbuffer[19] = (byte)(srcY5 & 0xFF);
                            sendbuffer[20] = (byte)((srcY6 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[21] = (byte)(SetValue1 & 0xFF);
                                    sendbuffer[22] = 50;
                                    break;
                                case 10:
                                    sendbuffer[21] = 50;
                                    sendbuffer[22] = 50;
                                    break;
                                case 20:
                                    sendbuffer[21] = (byte)(100 - SetValue1 & 0xFF);
                                    sendbuffer[22] = 50;
                                    break;
                            }
                            int srcX7 = (int)m_srcX[3 + SetValue2];
                            int srcX8 = (int)m_srcX[3 + SetValue2];
                            int srcY7 = (int)m_srcY[3 + SetValue2];
                            int srcY8 = (int)m_srcY[3 + SetValue2];
                            sendbuffer[23] = (byte)(srcX7 & 0xFF);
                            sendbuffer[24] = (byte)((srcX8 >> 8) & 0xFF);
                            sendbuffer[25] = (byte)(srcY7 & 0xFF);
                            sendbuffer[26] = (byte)((srcY8 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[27] = (byte)(SetValue1 & 0xFF);
                                    sendbuffer[28] = 75;
                                    break;
                                case 10:
                                    sendbuffer[27] = 50;
                                    sendbuffer[28] = 75;
                                    break;
                                case 20:
                                    sendbuffer[27] = (byte)(100 - SetValue1 & 0xFF);
                                    sendbuffer[28] = 75;
                                    break;
                            }
                            int srcX9 = (int)m_srcX[4 + SetValue2];
                            int srcX10 = (int)m_srcX[4 + SetValue2];
                            int srcY9 = (int)m_srcY[4 + SetValue2];
                            int srcY10 = (int)m_srcY[4 + SetValue2];
                            sendbuffer[29] = (byte)(srcX9 & 0xFF);
                            sendbuffer[30] = (byte)((srcX10 >> 8) & 0xFF);
                            sendbuffer[31] = (byte)(srcY9 & 0xFF);
                            sendbuffer[32] = (byte)((srcY10 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[33] = (byte)(SetValue1 & 0xFF);
                                    sendbuffer[34] = (byte)(100 - SetValue1 & 0xFF);
                                    break;
                                case 10:
                                    sendbuffer[33] = 50;
                                    sendbuffer[34] = (byte)(100 - SetValue1 & 0xFF);
                                    break;
                                case 20:
                                    sendbuffer[33] = (byte)(100 - SetValue1 & 0xFF);
                                    sendbuffer[34] = (byte)(100 - SetValue1 & 0xFF);
                                    break;
                            }
                            int srcX11 = (int)m_srcX[5 + SetValue2];
                            int srcX12 = (int)m_srcX[5 + SetValue2];
                            int srcY11 = (int)m_srcY[5 + SetValue2];
                            int srcY12 = (int)m_srcY[5 + SetValue2];
                            sendbuffer[35] = (byte)(srcX11 & 0xFF);
                            sendbuffer[36] = (byte)((srcX12 >> 8) & 0xFF);
                            sendbuffer[37] = (byte)(srcY11 & 0xFF);
                            sendbuffer[38] = (byte)((srcY12 >> 8) & 0xFF);
                            // No case for 20 here or in the later slots. For the third batch,
                            // target bytes 39 to 64 stay 0, though its source coordinates from
                            // indices 25 to 29 are still sent.
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[39] = 25;
                                    sendbuffer[40] = (byte)(100 - SetValue1 & 0xFF);
                                    break;
                                case 10:
                                    sendbuffer[39] = 75;
                                    sendbuffer[40] = (byte)(100 - SetValue1 & 0xFF);
                                    break;
                            }
                            int srcX13 = (int)m_srcX[6 + SetValue2];
                            int srcX14 = (int)m_srcX[6 + SetValue2];
                            int srcY13 = (int)m_srcY[6 + SetValue2];
                            int srcY14 = (int)m_srcY[6 + SetValue2];
                            sendbuffer[41] = (byte)(srcX13 & 0xFF);
                            sendbuffer[42] = (byte)((srcX14 >> 8) & 0xFF);
                            sendbuffer[43] = (byte)(srcY13 & 0xFF);
                            sendbuffer[44] = (byte)((srcY14 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[45] = 25;
                                    sendbuffer[46] = 75;
                                    break;
                                case 10:
                                    sendbuffer[45] = 75;
                                    sendbuffer[46] = 75;
                                    break;
                            }
                            int srcX15 = (int)m_srcX[7 + SetValue2];
                            int srcX16 = (int)m_srcX[7 + SetValue2];
                            int srcY15 = (int)m_srcY[7 + SetValue2];
                            int srcY16 = (int)m_srcY[7 + SetValue2];
                            sendbuffer[47] = (byte)(srcX15 & 0xFF);
                            sendbuffer[48] = (byte)((srcX16 >> 8) & 0xFF);
                            sendbuffer[49] = (byte)(srcY15 & 0xFF);
                            sendbuffer[50] = (byte)((srcY16 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[51] = 25;
                                    sendbuffer[52] = 50;
                                    break;
                                case 10:
                                    sendbuffer[51] = 75;
                                    sendbuffer[52] = 50;
                                    break;
                            }

                            int srcX17 = (int)m_srcX[8 + SetValue2];
                            int srcX18 = (int)m_srcX[8 + SetValue2];
                            int srcY17 = (int)m_srcY[8 + SetValue2];
                            int srcY18 = (int)m_srcY[8 + SetValue2];
                            sendbuffer[53] = (byte)(srcX17 & 0xFF);
                            sendbuffer[54] = (byte)((srcX18 >> 8) & 0xFF);
                            sendbuffer[55] = (byte)(srcY17 & 0xFF);
                            sendbuffer[56] = (byte)((srcY18 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[57] = 25;
                                    sendbuffer[58] = 25;
                                    break;
                                case 10:
                                    sendbuffer[57] = 75;
                                    sendbuffer[58] = 25;
                                    break;
                            }
                            int srcX19 = (int)m_srcX[9 + SetValue2];
                            int srcX20 = (int)m_srcX[9 + SetValue2];
                            int srcY19 = (int)m_srcY[9 + SetValue2];
                            int srcY20 = (int)m_srcY[9 + SetValue2];
                            sendbuffer[59] = (byte)(srcX19 & 0xFF);
                            sendbuffer[60] = (byte)((srcX20 >> 8) & 0xFF);
                            sendbuffer[61] = (byte)(srcY19 & 0xFF);
                            sendbuffer[62] = (byte)((srcY20 >> 8) & 0xFF);
                            switch (SetValue2)
                            {
                                case 0:
                                    sendbuffer[63] = 25;
                                    sendbuffer[64] = (byte)(SetValue1 & 0xFF);
                                    break;
                                case 10:
                                    sendbuffer[63] = 75;
                                    sendbuffer[64] = (byte)(SetValue1 & 0xFF);
                                    break;

                            }
                            // The whole batch goes out in one write, and one reply report is read
                            // into readbuffer before the device is closed.
                            hid.Write(sendbuffer);

                            hid.Read(readbuffer);
                            hid.Close();
                        }
                    }
                }
            }
        }
    }
}
