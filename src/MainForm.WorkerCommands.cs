/*
 * Worker methods that each run one command exchange with an HID device: they fill a 65-byte report
 * whose first byte is the report ID 0, send it, read one reply and store chosen bytes in Worker
 * fields. Two transports are used: some methods call Win32Api.WriteFile and ReadFile on the open
 * DeviceHandle with a 50 ms pause between them, while others look up the device by ID through
 * HIDBrowse, open an HIDDev for that one exchange and close it. Inputs come from the ONOFF flags
 * and SetValue1 to SetValue4, which must be set before the call. On success each method sets
 * _finishvalue to 0xFF, which none of these methods clears; callers poll RequestWait and then read
 * the stored results through the Request accessors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Data.SqlClient;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge;
using System.Threading;
using Microsoft.Win32;
using AForge.Imaging.Filters;
using System.Management;
using HID;

namespace HIDSP15
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    ///
    public partial class MainForm : Form
    {
        public partial class Worker
        {
            /// <summary>
            /// Int-backed, but all values are below 0x100, so a member cast to byte keeps its
            /// value.
            /// </summary>
            private enum PreviewType : int
            {
                StopPreview = 0x0,
                FullPreview = 0x1,
                QuickPreview = 0xB1,
                QuickPreview2 = 0x31,
                QuickPreview3 = 0x11
            }

            // [0x00,0xfe,0x01,0x10,0x00,onoff,onoff2,value]
            public void DoDriverModeWork()
            {
                // 65 bytes is the report ID byte plus 64 data bytes; the same size is used for
                // both directions.
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;

                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                // The zeroed offsets are passed to ReadFile by reference; the read still runs
                // against DeviceHandle.
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0xfe;
                OutputBuffer[2] = 0x01;
                OutputBuffer[3] = 0x10;      // 16
                OutputBuffer[4] = 0x00;
                // Byte 5 is 1 for ONOFF and 0 otherwise.
                if (this.ONOFF == true)
                {
                    OutputBuffer[5] = 0x01;
                }
                else
                {
                    OutputBuffer[5] = 0x00;
                }

                // ONOFF2 takes priority over ONOFF3: with ONOFF2 false and ONOFF3 true, byte 6 is
                // 0x03, and with both true it is 0x01.
                if (this.ONOFF2 == true)
                {
                    OutputBuffer[6] = 0x01;
                }
                //FAE
                else if (this.ONOFF3 == true)
                {
                    OutputBuffer[6] = 0x03;
                }
                //FAE
                else
                {
                    OutputBuffer[6] = 0x00;
                }

                // SetValue1 is sent unchanged in byte 7, the last byte this command fills.
                OutputBuffer[7] = this.SetValue1;

                // using regular Write which uses overlaped I/O (2)
                // A failed write or read returns before the reply values and the finish mark
                // (0xFF) are set, so the exchange is not reported as finished.
                if (!Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero)) { return; }

                // Pauses 50 ms after the write so the reply is read after a fixed delay.
                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);
                if (!rd) { return; }

                // Reply bytes 5 to 7 sit at the same positions as the sent on/off flags and value;
                // _retvalue2 is set only here and is read back through RequestValue2.
                this._retvalue = InputBuffer[5];
                this._retvalue2 = InputBuffer[6];
                //FAE
                this._retSetvalue1 = InputBuffer[7];
                //FAE
                this._finishvalue = 0xff;
            }

            // [0x00,0x04,0x01,0x0C,onoff]
            public void DoRegionGainWork()
            {
                // Sends the on/off flag in byte 4 after the fixed bytes 0x04, 0x01, 0x0C and keeps
                // reply byte 4.
                byte[] InputBuffer = new byte[65];

                int cbRead = 0;
                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x04;
                OutputBuffer[2] = 0x01;
                OutputBuffer[3] = 0x0C;
                if (this.ONOFF == true)
                {
                    OutputBuffer[4] = 0x01;
                }
                else
                {
                    OutputBuffer[4] = 0x00;
                }

                // using regular Write which uses overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                this._retvalue = InputBuffer[4];
                this._finishvalue = 0xff;
            }

            // [0x00,0x03,0xE1,0x00]
            public void DoShutterONOFFModeWork()
            {
                // A three-byte command: two fixed bytes, then the on/off flag in byte 3, which is
                // also the reply byte kept.
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;

                byte[] OutputBuffer = new byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uses overlaped I/O (2)
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x03;
                OutputBuffer[2] = 0xE1;

                if (this.ONOFF == true)
                {
                    OutputBuffer[3] = 0x01;
                }
                else
                {
                    OutputBuffer[3] = 0x00;
                }

                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                this._retvalue = InputBuffer[3];
                this._finishvalue = 0xFF;
            }

            // [0x00,0x12,0x00,addr low,addr high]
            public void DoGetRegionGainTable()
            {
                # region HID 

                // Enumerates HID devices and picks the first whose path contains this.ID.
                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    // idx is raised before the test and lowered again on a match, so it ends on
                    // the matched entry: a match on the third entry leaves idx at 2, which is
                    // infos[2].
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                // With no device found, or an empty list, nothing is sent and _finishvalue is left
                // as it was.
                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        // If Open fails, no exchange runs and no finish mark is set.
                        if (dev.Open(infos[idx]))
                        {
                            int j = 0;
                            // Reads SetValue1 blocks of four 0x20-byte chunks, so a full run
                            // collects 128 bytes per block; SetValue1 of 0 sends nothing but still
                            // sets the finish mark.
                            for (int h = 0; h < this.SetValue1; h++)
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    // Each block spans 0x80 addresses and each chunk 0x20: h = 3,
                                    // i = 3 gives 0x180 + 0x60 = 0x1E0.
                                    int addr = (h) * 0x80 + (i) * 0x20;

                                    byte[] tx_data = new byte[65];


                                    tx_data[0] = 0;
                                    tx_data[1] = 0x12;
                                    tx_data[2] = 0x00;
                                    // The address is sent low byte first: 0x1E0 becomes byte 3 =
                                    // 0xE0 and byte 4 = 0x01.
                                    tx_data[3] = (byte)(addr & (0xff));
                                    tx_data[4] = (byte)((addr >> 8) & (0xff));



                                    dev.Write(tx_data);
                                    // The reply lands in the shared InputPacketBuffer, so it is
                                    // overwritten by each chunk.
                                    dev.Read(this.InputPacketBuffer);
                                    // Only replies that echo command 0x12 in byte 1 are kept;
                                    // since j advances only then, skipped chunks leave no gap and
                                    // later data moves forward in rawdata.
                                    if (this.InputPacketBuffer[1] == 0x12)
                                    {
                                        // Chunk data starts at reply byte 5; bytes 1 to 4 are not
                                        // copied.
                                        for (int k = 0; k < 0x20; k++)
                                        {
                                            rawdata[j] = this.InputPacketBuffer[5 + k];
                                            j++;
                                        }
                                    }
                                }
                            }

                            // The finish mark is set before the device is closed, so a poller can
                            // see 0xFF slightly before Close runs.
                            this._finishvalue = 0xff;
                            dev.Close();
                        }
                    }
                }

                # endregion
            }

            /// <summary>
            /// Sends command 0x04, 0x00 and leaves the whole reply in InputPacketBuffer, where
            /// RequestValue(ref byte[]) hands it to the caller; no single byte is extracted here.
            /// </summary>
            public void DoGetFWVersionWork()
            {

                # region HID 

                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        if (dev.Open(infos[idx]))
                        {
                            int j = 0;

                            byte[] tx_data = new byte[65];
                            // Clears every byte before the command bytes are set, so all bytes
                            // after byte 2 are sent as 0.
                            for (j = 0; j < 65; j++)
                            {
                                tx_data[j] = 0;
                            }

                            tx_data[0] = 0;
                            tx_data[1] = 0x04;
                            tx_data[2] = 0x00;

                            dev.Write(tx_data);
                            dev.Read(this.InputPacketBuffer);


                            this._finishvalue = 0xff;

                            dev.Close();
                        }
                    }
                }
                # endregion
            }

            // [0x00,0x03,0x21,value2,value1]
            public void DoSetGAGCGainWork()
            {
                // Sends two values after the command bytes 0x03, 0x21 over the DeviceHandle
                // transport.
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;
                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uses overlaped I/O (2)
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x03;
                OutputBuffer[2] = 0x21;
                // SetValue2 goes in byte 3 and SetValue1 in byte 4, the reverse of their
                // numbering.
                OutputBuffer[3] = this.SetValue2;
                OutputBuffer[4] = this.SetValue1;

                // using regular Write which uses overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                // Both stored values are taken from the sent buffer, not the reply, so
                // RequestSetValue reports back what was sent: _retSetvalue1 holds SetValue2 and
                // _retSetvalue2 holds SetValue1.
                this._retSetvalue1 = OutputBuffer[3];
                this._retSetvalue2 = OutputBuffer[4];
                this._finishvalue = 0xff;
            }


            // [0x00,0x03,0x61,value2,value1]
            public void DoSetSNRGainModeWork()
            {
                # region HID 

                // Same byte order as DoSetGAGCGainWork, but over a freshly opened HIDDev; the
                // reply is read into rx_data and not stored.
                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        if (dev.Open(infos[idx]))
                        {
                            byte[] tx_data = new byte[65];
                            byte[] rx_data = new byte[65];
                            tx_data[0] = 0;
                            tx_data[1] = 0x03;
                            tx_data[2] = 0x61;
                            tx_data[3] = this.SetValue2;
                            tx_data[4] = this.SetValue1;

                            dev.Write(tx_data);
                            dev.Read(rx_data);

                            // As in DoSetGAGCGainWork, the stored pair is the sent pair in swapped
                            // order.
                            this._retSetvalue1 = tx_data[3];
                            this._retSetvalue2 = tx_data[4];
                            this._finishvalue = 0xff;
                            dev.Close();
                        }
                    }
                }
                # endregion
            }

            // [0x00,0x03,0xF1,onoff]
            public void DoSetPhotoModeWork()
            {
                // Sends the on/off flag and two values in one report.
                Byte[] OutputBuffer = new Byte[65];
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;


                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uses overlaped I/O (2)
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x03;
                OutputBuffer[2] = 0xF1;

                if (this.ONOFF == true)
                {
                    OutputBuffer[3] = 0x01;
                }
                else
                {
                    OutputBuffer[3] = 0x00;
                }
                // SetValue1 and SetValue2 follow the flag in bytes 4 and 5, in their own order.
                OutputBuffer[4] = this.SetValue1;
                OutputBuffer[5] = this.SetValue2;

                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);
                // Only the flag byte comes from the reply; the two stored values are copied from
                // the sent buffer.
                this._retvalue = InputBuffer[3];
                this._retSetvalue1 = OutputBuffer[4];
                this._retSetvalue2 = OutputBuffer[5];
                this._finishvalue = 0xFF;
            }

            // [0x00,0x03,0x71, gain4_value]
            public void DoSetGain4Work()
            {
                # region HID 

                // Sends SetValue1 after command bytes 0x03, 0x71 and keeps reply byte 3 in
                // _retvalue.
                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        if (dev.Open(infos[idx]))
                        {
                            byte[] tx_data = new byte[65];
                            byte[] rx_data = new byte[65];
                            tx_data[0] = 0;
                            tx_data[1] = 0x03;
                            tx_data[2] = 0x71;
                            tx_data[3] = this.SetValue1;

                            dev.Write(tx_data);
                            dev.Read(rx_data);

                            this._retvalue = rx_data[3];
                            this._finishvalue = 0xff;
                            dev.Close();
                        }
                    }
                }

                # endregion
            }

            // Set TH
            public void DoSetTHWork()
            {
                // Sends SetValue1 in byte 6. Bytes 1 to 4 match DoGetTHWork except byte 2, which
                // is 0x01 here and 0x00 there, so the two methods write and read the same value
                // position.
                Byte[] OutputBuffer = new Byte[65];
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;

                Boolean rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uses overlaped I/O (2)

                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x04;
                OutputBuffer[2] = 0x01;
                OutputBuffer[3] = 0x10;
                OutputBuffer[4] = 0x00;
                // Byte 5 is fixed at 0x01 for this command.
                OutputBuffer[5] = 0x01;

                OutputBuffer[6] = this.SetValue1;

                // using regular Write which uses overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                // Reply byte 6 is the same position that carried SetValue1.
                this._retvalue = InputBuffer[6];
                this._finishvalue = 0xff;
            }

            //[0x00,0x04,0x00,0x10,0x00]
            public void DoGetTHWork()
            {
                # region HID 

                // Sends only the command bytes, with byte 5 left at 0, and takes the value from
                // reply byte 6, where DoSetTHWork places it.
                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        if (dev.Open(infos[idx]))
                        {
                            byte[] tx_data = new byte[65];
                            byte[] rx_data = new byte[65];
                            tx_data[0] = 0;
                            tx_data[1] = 0x04;
                            tx_data[2] = 0;
                            tx_data[3] = 0x10;
                            tx_data[4] = 0;

                            dev.Write(tx_data);
                            dev.Read(rx_data);

                            this._retvalue = rx_data[6];

                            this._finishvalue = 0xff;

                            dev.Close();
                        }
                    }
                }

                # endregion 
            }

            // [0x00? 0x03,0x31,Gain_value]
            public void DoSetAGainWork()
            {
                // Uses the same command bytes 0x03, 0x31 as DoSetAWBGainWork but sends 0 in byte
                // 4, where that method sends SetValue2.
                byte[] InputBuffer = new byte[65];

                int cbRead = 0;
                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uses overlaped I/O (2)
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x03;
                OutputBuffer[2] = 0x31;

                OutputBuffer[3] = this.SetValue1;
                OutputBuffer[4] = 0x00;

                // using regular Write which uses overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                // Only reply byte 3 is kept; reply byte 4 is ignored here, while DoSetAWBGainWork
                // stores both.
                this._retvalue = InputBuffer[3];
                this._finishvalue = 0xff;
            }

            //[00,64,00,04,00,Mcu Source,HDMI version,value]
            //FAE
            public void DoSetSourceWork()
            {
                # region HID 

                // Sends fixed bytes 0x40, 0x00, 0x04 with byte 4 unused, then 0x04 and 0x02 in
                // bytes 5 and 6 and SetValue1 in byte 7.
                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        if (dev.Open(infos[idx]))
                        {
                            byte[] tx_data = new byte[65];
                            byte[] rx_data = new byte[65];
                            tx_data[0] = 0x00;
                            tx_data[1] = 0x40;
                            tx_data[2] = 0x00;
                            tx_data[3] = 0x04;
                            tx_data[4] = 0x00;   // do not care

                            tx_data[5] = 0x04;
                            tx_data[6] = 0x02;
                            tx_data[7] = this.SetValue1;     // high byte

                            dev.Write(tx_data);
                            dev.Read(rx_data);

                            // Reply byte 5 is kept in _retvalue.
                            this._retvalue = rx_data[5];
                            this._finishvalue = 0xff;

                            dev.Close();
                        }
                    }
                }

                # endregion

            }

            // [0x00,0x04,0x01,0x12,value]
            public void DoSetPixelsTHWork()
            {
                // Sends SetValue1 in byte 4 after fixed bytes 0x04, 0x01, 0x12 and keeps reply
                // byte 4.
                byte[] InputBuffer = new byte[65];

                Byte[] OutputBuffer = new Byte[65];

                int cbRead = 0;

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x04;
                OutputBuffer[2] = 0x01;
                OutputBuffer[3] = 0x12;
                OutputBuffer[4] = this.SetValue1;

                // using regular Write which uches overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                this._retvalue = InputBuffer[4];
                this._finishvalue = 0xFF;
            }

            // [0x00,0x03,0x31,value1,value2]
            //FAE
            public void DoSetAWBGainWork()
            {
                // Sends two values after 0x03, 0x31 and, unlike DoSetGAGCGainWork, stores the
                // reply bytes rather than the sent ones.
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;
                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uses overlaped I/O (2)
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x03;
                OutputBuffer[2] = 0x31;
                OutputBuffer[3] = this.SetValue1;
                OutputBuffer[4] = this.SetValue2;

                // using regular Write which uses overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                this._retSetvalue1 = InputBuffer[3];
                this._retSetvalue2 = InputBuffer[4];
                this._finishvalue = 0xff;
            }

            // [0x00,0x03,0xA1,value1,value2,value3,value4]
            //FAE
            public void DoSetLensOffsetWork()
            {
                # region HID 

                // Sends SetValue1 to SetValue4 in bytes 3 to 6 in their own order.
                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        if (dev.Open(infos[idx]))
                        {
                            byte[] tx_data = new byte[65];
                            byte[] rx_data = new byte[65];
                            tx_data[0] = 0x00;
                            tx_data[1] = 0x03;
                            tx_data[2] = 0xA1;
                            tx_data[3] = this.SetValue1;
                            tx_data[4] = this.SetValue2;
                            tx_data[5] = this.SetValue3;
                            tx_data[6] = this.SetValue4;

                            dev.Write(tx_data);
                            dev.Read(rx_data);

                            // Reply bytes 3 to 6 map one-to-one onto _retSetvalue1 to
                            // _retSetvalue4, which the four-argument RequestSetValue hands back.
                            this._retSetvalue1 = rx_data[3];
                            this._retSetvalue2 = rx_data[4];
                            this._retSetvalue3 = rx_data[5];
                            this._retSetvalue4 = rx_data[6];
                            this._finishvalue = 0xff;

                            dev.Close();
                        }
                    }
                }

                # endregion
            }

            /// <summary>
            /// Sends a fixed report with bytes 1 to 4 set to 0x05, 0x01, 0x01, 0x01; no input field
            /// is read and no reply byte is kept, only the finish mark.
            /// </summary>
            public void DoSetProjectorScaleWork()
            {
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;
                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                for (int j = 0; j < 65; j++)
                {
                    OutputBuffer[j] = 0;
                }
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x05;
                OutputBuffer[2] = 0x01;
                OutputBuffer[3] = 0x01;

                OutputBuffer[4] = 0x01;

                // using regular Write which uches overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);
                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);
                this._finishvalue = 0xff;
            }
            // [0x00,0x03,0x10,high,low]

            public void DoGetExposureWork()
            {
                # region HID 

                // Sends SetValue1 and SetValue2 in bytes 3 and 4 and builds one int from the
                // reply.
                List<HIDInfo> infos = HIDBrowse.Browse();
                int idx = 0;

                bool find_device = false;

                foreach (HIDInfo info in infos)
                {
                    idx++;

                    if (info.Path.Contains(this.ID))
                    {
                        idx--;
                        find_device = true;
                        break;
                    }
                }

                if (infos.Count > 0)
                {
                    if (find_device == true)
                    {
                        HIDDev dev = new HIDDev();
                        if (dev.Open(infos[idx]))
                        {
                            byte[] tx_data = new byte[65];
                            byte[] rx_data = new byte[65];
                            tx_data[0] = 0x00;
                            tx_data[1] = 0x03;
                            tx_data[2] = 0x10;

                            tx_data[3] = this.SetValue1;
                            tx_data[4] = this.SetValue2;

                            dev.Write(tx_data);
                            dev.Read(rx_data);


                            // Reply byte 3 is the low byte and byte 4 the high byte: byte 3 = 0x34
                            // and byte 4 = 0x12 give 0x12 * 256 + 0x34 = 4660.
                            this._retvalueint = rx_data[4] * 256 + rx_data[3];
                            this._finishvalue = 0xff;

                            dev.Close();
                        }
                    }
                }

                # endregion
            }

            // [0x00,0x03,0x11,high,low]
            public void DoSetExposureWork()
            {
                // Sends two values after 0x03, 0x11 and stores reply bytes 3 and 4 as the
                // confirmed pair.
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;
                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uches overlaped I/O (2)
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x03;
                OutputBuffer[2] = 0x11;

                OutputBuffer[3] = this.SetValue1;
                OutputBuffer[4] = this.SetValue2;

                // using regular Write which uches overlaped I/O (2)
                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);

                this._retSetvalue1 = InputBuffer[3];
                this._retSetvalue2 = InputBuffer[4];
                this._finishvalue = 0xff;
            }

            // Laser Lamp ON/OFF
            public void DoLaserSyncModeWork()
            {
                // Combines an on/off flag in byte 4 with a mode byte at byte 13.
                byte[] InputBuffer = new byte[65];
                int cbRead = 0;
                Byte[] OutputBuffer = new Byte[65];

                bool rd;
                Win32Api.OVERLAPPED osRead = new Win32Api.OVERLAPPED();
                osRead.Offset = 0;
                osRead.OffsetHigh = 0;

                // using regular Write which uches overlaped I/O (2)
                OutputBuffer[0] = 0x00;
                OutputBuffer[1] = 0x04;
                OutputBuffer[2] = 0x01;

                OutputBuffer[3] = 0x01;
                if (this.ONOFF == true)
                {
                    OutputBuffer[4] = 0x01;
                }
                else
                {
                    OutputBuffer[4] = 0x00;
                }

                // Only SetValue1 equal to 1 sets the lowest bit; any other value, such as 0 or 2,
                // sends 0xC0.
                if (this.SetValue1 == 1)
                {
                    OutputBuffer[13] = 0xC1; //11000001
                }
                else
                {
                    OutputBuffer[13] = 0xC0; //11000000
                }

                Win32Api.WriteFile(this.DeviceHandle, OutputBuffer, 65, out _, IntPtr.Zero);

                System.Threading.Thread.Sleep(50);
                rd = Win32Api.ReadFile(this.DeviceHandle, InputBuffer, 65, out cbRead, ref osRead);
                // Reply bytes 4 and 14 sit one position after the sent flag position and the sent
                // mode position.
                this._retSetvalue1 = InputBuffer[4];
                this._retSetvalue2 = InputBuffer[14];

                this._finishvalue = 0xff;
            }

            public void RequestStop()
            {
                if (Thread.CurrentThread.IsAlive)
                {
                }
            }
            // to get image

            public Bitmap RequestFullImageValue()
            {
                // Returns the stored image reference; the caller gets the same Bitmap object.
                return this.image;
            }

            public byte RequestValue()
            {
                return this._retvalue;
            }

            /// <summary>
            /// Returns 0xFF once a command method has run to its end; the value seen before that is
            /// whatever the field already held.
            /// </summary>
            public byte RequestWait()
            {
                return this._finishvalue;
            }

            // to get one packet data
            public void RequestValue(ref byte[] ret)
            {
                // Assigns the array reference, so the caller shares InputPacketBuffer and sees any
                // later exchange overwrite it.
                ret = this.InputPacketBuffer;
            }

            // to get raw one packet data
            public void RequestRawValue(ref byte[] ret)
            {
                // Also passes the reference, so the caller's array is rawdata itself.
                ret = this.rawdata;
            }

            public byte RequestValue2()
            {
                return this._retvalue2;
            }

            /// <summary>
            /// Returns the two confirmed values; which command filled them decides whether they are
            /// sent or reply bytes.
            /// </summary>
            public void RequestSetValue(ref byte v1, ref byte v2)
            {
                v1 = _retSetvalue1;
                v2 = _retSetvalue2;
            }

            /// <summary>
            /// Returns _retvalue and the _retSetvalue pair in one call, for commands that fill
            /// both.
            /// </summary>
            public byte RequestGetValue(ref byte v1, ref byte v2)
            {
                v1 = _retSetvalue1;
                v2 = _retSetvalue2;
                return this._retvalue;
            }

            /// <summary>
            /// Hands out the int built by DoGetExposureWork.
            /// </summary>
            public void RequestIntValue(ref int v1)
            {
                v1 = _retvalueint;
            }

            /// <summary>
            /// Returns _retSetvalue1 alone.
            /// </summary>
            public byte RequestSetValue()
            {
                return this._retSetvalue1;
            }

            /// <summary>
            /// Returns all four stored values, as filled by DoSetLensOffsetWork.
            /// </summary>
            public void RequestSetValue(ref byte v1, ref byte v2, ref byte v3, ref byte v4)
            {
                v1 = _retSetvalue1;
                v2 = _retSetvalue2;
                //FAE
                v3 = _retSetvalue3;
                v4 = _retSetvalue4;
                //FAE
            }

            /// <summary>
            /// Copies eight points by value into the caller's array, which must hold at least eight
            /// elements.
            /// </summary>
            public void RequestMask(ref Point[] Masks)
            {
                for (int i = 0; i < 8; i++)
                {
                    Masks[i] = m_Mask[i];
                }
            }

            /// <summary>
            /// Copies nine coordinate pairs; both caller arrays need at least nine elements.
            /// </summary>
            public void RequestCalibration(ref float[] _srcX, ref float[] _srcY)
            {
                for (int i = 0; i < 9; i++)
                {
                    _srcX[i] = m_srcX[i];
                    _srcY[i] = m_srcY[i];
                }
            }

            /// <summary>
            /// Copies ten pairs starting at _pointtype: offsets 0, 10 and 20, as in Point25Enum,
            /// fill indices 0 to 9, 10 to 19 and 20 to 29, so the arrays need at least _pointtype +
            /// 10 elements.
            /// </summary>
            public void RequestCalibration25(ref float[] _srcX, ref float[] _srcY, byte _pointtype)
            {
                for (int i = 0; i < 10; i++)
                {
                    _srcX[_pointtype + i] = m_srcX[i];
                    _srcY[_pointtype + i] = m_srcY[i];
                }
            }
        }

        /// <summary>
        /// A plain holder for an on/off flag and two byte settings, with no behaviour of its own.
        /// </summary>
        public class ONOFFClass
        {
            public Boolean onoff;
            public Byte exposure;
            public Byte BG;
        };

        /// <summary>
        /// Holds a low and a high threshold byte as a pair.
        /// </summary>
        public class THClass
        {
            public Byte THLow;
            public Byte THHigh;
        };

    }
}
