/*
 * The Worker methods exchange 65-byte reports with the touch device. Each report has 0 in byte 0,
 * a command group in byte 1 (0xfe, 0x04, 0x03, 5 or 18) and read/write and sub-command codes in
 * the next bytes; every method except the USB reset reads a 65-byte reply. Some methods find the
 * device by scanning HIDBrowse.Browse() for a path containing ID and use a HIDDev they open and
 * close. The rest use the shared DeviceHandle through Win32Api.WriteFile and ReadFile, most with a
 * short sleep in between. Results go into shared Worker state (_retvalue, _retvalue2,
 * _retSetvalue1, _retSetvalue2, m_srcX, m_srcY, m_Mask and the shared reply buffers), and
 * _finishvalue is set to 0xff after them.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

using System.Media;
using HID;

namespace HIDSP15
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		
		#region Fields
		
		/// <summary>
		/// 工作线程
		/// </summary>
		public partial class Worker
		{
			// 矫正
			public void DoSetDriverLessCalibrationData()
			{
				// The device is the first browse entry whose Path contains ID. If no entry
				// matches, or Open fails, nothing is sent and _finishvalue is left unchanged.
				List<HIDInfo> HID_list = HIDBrowse.Browse();
				int PID_Count = 0;
				bool PID_Flag = false;
				
				// PID_Count is raised before the test and lowered again on a match, so it ends as
				// the zero-based index of the match. Example: a match on the third entry counts 1,
				// 2, 3, then drops to 2, which selects HID_list[2].
				foreach( HIDInfo info in HID_list )
				{
					PID_Count++; 
					
					if( info.Path.Contains(ID) )
					{
						PID_Count--; // 重複將PID用完，必須修正為實際位置減一
						PID_Flag = true;
						break;
					}
				}
				
				if( HID_list.Count > 0 )
				{
					if( PID_Flag )
					{
						var dev = new HIDDev();
						if( dev.Open( HID_list[PID_Count] ) )
						{
							byte [] OutBuf = new byte[65];
							byte [] InBuf = new byte[65];
							
							// The header 0xfe, 1, 32 is the write form of sub-command 0x20, which
							// DoGetCalibrationWork reads with byte 2 set to 0.
							OutBuf[0] = 0;
							OutBuf[1] = 254;
							OutBuf[2] = 1;
							OutBuf[3] = 32;
							
							// 設定值
							if( SetValue2 == 4 )
							{
								// A SetValue2 of 4 selects the four-corner packet. Byte 4 is then
								// 4, with 0x80 added when ONOFF is true. Only points 0, 6, 2 and 8
								// are filled, so bytes 29 onward stay zero.
								if( ONOFF == true )
									OutBuf[4] = 0x84;
								else
									OutBuf[4] = 0x04;
									
								// Each calibration point takes six bytes: X low, X high, Y low, Y
								// high, then two percentage bytes. Points go out in index order 0,
								// 6, 2, 8 and, in the nine-point form, then 1, 5, 4, 3, 7.
								// DoGetCalibrationWork unpacks a reply in the same order, so the
								// two must change together. Example: an X of 1000 goes out as
								// 0xE8, then 0x03.
								OutBuf[5] = (byte)( ((int)m_srcX[0]) & 0xff );
								OutBuf[6] = (byte)( ( ((int)m_srcX[0]) >> 8) & 0xff );
								
								OutBuf[7] = (byte)( ((int)m_srcY[0]) & 0xff );
								OutBuf[8] = (byte)( ( ((int)m_srcY[0]) >> 8) & 0xff );

								// Each corner's percentage bytes are SetValue1 or 100 - SetValue1.
								// Example: SetValue1 = 10 gives point 0 the pair 10, 10, point 6
								// the pair 90, 10, point 2 the pair 10, 90 and point 8 the pair
								// 90, 90. The subtraction is done in int and then masked, so
								// SetValue1 = 110 would send 246.
								OutBuf[9] = (byte)( (SetValue1) & 0xff );
								OutBuf[10] = (byte)( (SetValue1) & 0xff );
								
								OutBuf[11] = (byte)( ((int)m_srcX[6]) & 0xff );
								OutBuf[12] = (byte)( ( ((int)m_srcX[6]) >> 8) & 0xff );
								
								OutBuf[13] = (byte)( ((int)m_srcY[6]) & 0xff );
								OutBuf[14] = (byte)( ( ((int)m_srcY[6]) >> 8) & 0xff );

								OutBuf[15] = (byte)( (100-SetValue1) & 0xff );
								OutBuf[16] = (byte)( (SetValue1) & 0xff );
								
								OutBuf[17] = (byte)( ((int)m_srcX[2]) & 0xff );
								OutBuf[18] = (byte)( ( ((int)m_srcX[2]) >> 8) & 0xff );
								
								OutBuf[19] = (byte)( ((int)m_srcY[2]) & 0xff );
								OutBuf[20] = (byte)( ( ((int)m_srcY[2]) >> 8) & 0xff );

								OutBuf[21] = (byte)( (SetValue1) & 0xff );
								OutBuf[22] = (byte)( (100-SetValue1) & 0xff );
								
								OutBuf[23] = (byte)( ((int)m_srcX[8]) & 0xff );
								OutBuf[24] = (byte)( ( ((int)m_srcX[8]) >> 8) & 0xff );
								
								OutBuf[25] = (byte)( ((int)m_srcY[8]) & 0xff );
								OutBuf[26] = (byte)( ( ((int)m_srcY[8]) >> 8) & 0xff );

								OutBuf[27] = (byte)( (100-SetValue1) & 0xff );
								OutBuf[28] = (byte)( (100-SetValue1) & 0xff );
							}
							// 設定值
							else
							{
								// Any SetValue2 other than 4 takes the nine-point packet. Byte 4
								// is then 9, with 0x80 added when ONOFF is true.
								if( ONOFF == true )
									OutBuf[4] = 0x89;
								else
									OutBuf[4] = 0x09;

								OutBuf[5] = (byte)( ((int)m_srcX[0]) & 0xff );
								OutBuf[6] = (byte)( ( ((int)m_srcX[0]) >> 8) & 0xff );

								OutBuf[7] = (byte)( ((int)m_srcY[0]) & 0xff );
								OutBuf[8] = (byte)( ( ((int)m_srcY[0]) >> 8) & 0xff );

								OutBuf[9] = (byte)( (SetValue1) & 0xff );
								OutBuf[10] = (byte)( (SetValue1) & 0xff );
								
								OutBuf[11] = (byte)( ((int)m_srcX[6]) & 0xff );
								OutBuf[12] = (byte)( ( ((int)m_srcX[6]) >> 8) & 0xff );

								OutBuf[13] = (byte)( ((int)m_srcY[6]) & 0xff );
								OutBuf[14] = (byte)( ( ((int)m_srcY[6]) >> 8) & 0xff );

								OutBuf[15] = (byte)( (100-SetValue1) & 0xff );
								OutBuf[16] = (byte)( (SetValue1) & 0xff );
								
								OutBuf[17] = (byte)( ((int)m_srcX[2]) & 0xff );
								OutBuf[18] = (byte)( ( ((int)m_srcX[2]) >> 8) & 0xff );
								
								OutBuf[19] = (byte)( ((int)m_srcY[2]) & 0xff );
								OutBuf[20] = (byte)( ( ((int)m_srcY[2]) >> 8) & 0xff );

								OutBuf[21] = (byte)( (SetValue1) & 0xff );
								OutBuf[22] = (byte)( (100-SetValue1) & 0xff );
								
								OutBuf[23] = (byte)( ((int)m_srcX[8]) & 0xff );
								OutBuf[24] = (byte)( ( ((int)m_srcX[8]) >> 8) & 0xff );
								
								OutBuf[25] = (byte)( ((int)m_srcY[8]) & 0xff );
								OutBuf[26] = (byte)( ( ((int)m_srcY[8]) >> 8) & 0xff );

								OutBuf[27] = (byte)( (100-SetValue1) & 0xff );
								OutBuf[28] = (byte)( (100-SetValue1) & 0xff );
								
								// The five added points use 50 on some axes. Point 1 gets
								// SetValue1, 50; point 5 gets 50, SetValue1; point 4 gets 50, 50;
								// point 3 gets 50, 100 - SetValue1; point 7 gets 100 - SetValue1,
								// 50.
								OutBuf[29] = (byte)( ((int)m_srcX[1]) & 0xff );
								OutBuf[30] = (byte)( ( ((int)m_srcX[1]) >> 8) & 0xff );

								OutBuf[31] = (byte)( ((int)m_srcY[1]) & 0xff );
								OutBuf[32] = (byte)( ( ((int)m_srcY[1]) >> 8) & 0xff );

								OutBuf[33] = (byte)( (SetValue1) & 0xff );
								OutBuf[34] = (50) & 0xff;

								OutBuf[35] = (byte)( ((int)m_srcX[5]) & 0xff );
								OutBuf[36] = (byte)( ( ((int)m_srcX[5]) >> 8) & 0xff );

								OutBuf[37] = (byte)( ((int)m_srcY[5]) & 0xff );
								OutBuf[38] = (byte)( ( ((int)m_srcY[5]) >> 8) & 0xff );

								OutBuf[39] = (50) & 0xff;
								OutBuf[40] = (byte)( (SetValue1) & 0xff );

								OutBuf[41] = (byte)( ((int)m_srcX[4]) & 0xff );
								OutBuf[42] = (byte)( ( ((int)m_srcX[4]) >> 8) & 0xff );

								OutBuf[43] = (byte)( ((int)m_srcY[4]) & 0xff );
								OutBuf[44] = (byte)( ( ((int)m_srcY[4]) >> 8) & 0xff );

								OutBuf[45] = (50) & 0xff;
								OutBuf[46] = (50) & 0xff;

								OutBuf[47] = (byte)( ((int)m_srcX[3]) & 0xff );
								OutBuf[48] = (byte)( ( ((int)m_srcX[3]) >> 8) & 0xff );

								OutBuf[49] = (byte)( ((int)m_srcY[3]) & 0xff );
								OutBuf[50] = (byte)( ( ((int)m_srcY[3]) >> 8) & 0xff );

								OutBuf[51] = (50) & 0xff;
								OutBuf[52] = (byte)( (100-SetValue1) & 0xff );

								OutBuf[53] = (byte)( ((int)m_srcX[7]) & 0xff );
								OutBuf[54] = (byte)( ( ((int)m_srcX[7]) >> 8) & 0xff );

								OutBuf[55] = (byte)( ((int)m_srcY[7]) & 0xff );
								OutBuf[56] = (byte)( ( ((int)m_srcY[7]) >> 8) & 0xff );

								// The last point ends at byte 58, so bytes 59 to 64 stay zero.
								OutBuf[57] = (byte)( (100-SetValue1) & 0xff );
								OutBuf[58] = (50) & 0xff;
							}
							
							// The reply is read into a local buffer, and only its bytes 1 and 2
							// are used.
							dev.Write(OutBuf);
							dev.Read(InBuf);
				
							// _retvalue starts at 0xff and takes reply byte 2 only when byte 1
							// echoes the 254 command group, so 0xff also stands for a reply
							// without that echo.
							_retvalue = 0xff; 
				
							if(InBuf[1] == 254)
							{
								_retvalue = InBuf[2];
							}
	
							_finishvalue = 0xff;
							dev.Close();
						}
					}
				}
			}

			public void DoSaveDeviceSerial()
			{
				// Sends SerialPacketBuffer as a write of sub-command 0x28, the same code that
				// DoGetDeviceSerial reads with byte 2 set to 0.
				byte [] OutBuf = new byte[65];
				int     bytesRead = 0;
				
				// ReadFile gets this zero-offset OVERLAPPED by reference, while WriteFile gets
				// IntPtr.Zero; the other DeviceHandle methods do the same.
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe;
				OutBuf[2] = 0x01;
				OutBuf[3] = 0x28;
				
				// Indices 0 to 59 land at bytes 5 to 64, which fills the report to its last byte;
				// byte 4 stays 0. SerialPacketBuffer must hold at least 60 bytes.
				for( int i=0 ; i<60 ; i++ )
				{
					OutBuf[5+i] = SerialPacketBuffer[i];
				}
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

				Thread.Sleep(50);

				// The reply overwrites the shared InputPacketBuffer, and bytesRead is not checked.
				Win32Api.ReadFile( DeviceHandle, InputPacketBuffer, 65, out  bytesRead, ref NoOverlapped );
				
				_finishvalue = 0xff;
			} 

			/// <summary>
			/// Sends command group 5 with byte 3 set to 1. The reply lands in
			/// InputPacketBufferUARTTemp rather than InputPacketBuffer, so whoever reads the result
			/// must look there.
			/// </summary>
			public void DoGetProjectorScaleWork()
			{
				byte [] OutBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				// A new C# byte array already holds zeros, so after these writes only bytes 1 and
				// 3 are nonzero.
				for( int i=0 ; i<(65) ; i++ )
					OutBuf[i] = 0x00;

				OutBuf[0] = 0x00;
				OutBuf[1] = 5;
				OutBuf[2] = 0;
				OutBuf[3] = 1;
				OutBuf[4] = 0;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

				// This exchange waits 250 ms before reading, five times the 50 ms that most
				// DeviceHandle commands here use.
				Thread.Sleep(250);

				Win32Api.ReadFile( DeviceHandle, InputPacketBufferUARTTemp, 65, out  bytesRead, ref NoOverlapped );
				
				_finishvalue = 0xff;
			}
			
			/// <summary>
			/// Read form of sub-command 0x28. The serial comes back only in InputPacketBuffer,
			/// because nothing here copies it into SerialPacketBuffer.
			/// </summary>
			public void DoGetDeviceSerial()
			{
				byte [] OutBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe;
				OutBuf[2] = 0x00;
				OutBuf[3] = 0x28;

				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

				Thread.Sleep(50);

				Win32Api.ReadFile( DeviceHandle, InputPacketBuffer, 65, out  bytesRead, ref NoOverlapped );
				
				_finishvalue = 0xff;
			} 
			
			
			/// <summary>
			/// Streams rawdata to the device under command group 18 as 256 packets of 32 bytes,
			/// then sends one closing packet with byte 2 set to 2. rawdata must hold at least 64 ×
			/// 128 = 8192 bytes.
			/// </summary>
			public void DoSetRegionGainTable()
			{
				byte [] OutBuf = new byte[65];
				int     bytesRead = 0;
				
				int offset = 0;

				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				for( int i=0 ; i<(64) ; i++ )
				{
					for( int j=0 ; j<4 ; j++ ) // 128/32
					{
						// offset is the chunk's byte position in rawdata and is sent little-endian
						// in bytes 3 and 4. Example: i = 2 and j = 3 give 2 × 128 + 3 × 32 = 352,
						// sent as 0x60, 0x01. The largest offset, at i = 63 and j = 3, is 8160.
						offset = (i*(128)) + (j*32);
						
						OutBuf[0] = 0x00;
						OutBuf[1] = 18;
						
						// Every data packet carries 2 in byte 2 when ONOFF is true, and 1
						// otherwise.
						if( ONOFF )
							OutBuf[2] = 2;
						else
							OutBuf[2] = 1;
							
						OutBuf[3] = (byte)( (offset & 0xff) );
						OutBuf[4] = (byte)( ((offset >> 8) & 0xff) );

						for( int t=0 ; t<32 ; t++ )
					    {
					    	// The chunk fills bytes 5 to 36. Nothing else writes past byte 36, so
					    	// those bytes stay zero.
					    	OutBuf[5+t] = rawdata[ (i*(128)) + (j*32) + t ];
						}

						Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

						// At 5 ms per packet, the 257 exchanges spend at least 1285 ms sleeping.
						Thread.Sleep(5);

						Win32Api.ReadFile( DeviceHandle, InputPacketBuffer, 65, out  bytesRead, ref NoOverlapped );
					}
				}
				
				// The closing packet reuses OutBuf with only byte 2 changed, so it still carries
				// the last chunk and offset 8160. When ONOFF is true, byte 2 was already 2 and
				// this packet repeats the previous one exactly.
				OutBuf[2] = 2; // Write

				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

				Thread.Sleep(5);

				Win32Api.ReadFile( DeviceHandle, InputPacketBuffer, 65, out  bytesRead, ref NoOverlapped );

				_finishvalue = 0xff;
			}

			/// <summary>
			/// Write form (byte 2 = 1) of sub-command 0x30. The reply goes into a local buffer and
			/// is dropped, so no result is stored.
			/// </summary>
			public void DoSaveParamWork()
			{
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe;
				OutBuf[2] = 1;
				OutBuf[3] = 0x30;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );
				
				_finishvalue = 0xff;
			}
			
			/// <summary>
			/// Reads sub-command 5 through a freshly opened HIDDev and stores reply byte 4 in
			/// _retvalue. DoSetTouchModeWork and DoSetXPModeWork write the same sub-command with
			/// byte 4 set to 2 or 0.
			/// </summary>
			public void DoGetTouchorMouseModeWork()
			{
				List<HIDInfo> HID_list = HIDBrowse.Browse();
				int PID_Count = 0;
				bool PID_Flag = false;
				
				foreach( HIDInfo info in HID_list )
				{
					PID_Count++; 
					
					if( info.Path.Contains(ID) )
					{
						PID_Count--; // 重複將PID用完，必須修正為實際位置減一
						PID_Flag = true;
						break;
					}
				}
				
				if( HID_list.Count > 0 )
				{
					if( PID_Flag )
					{
						var dev = new HIDDev();
						if( dev.Open( HID_list[PID_Count] ) )
						{
							byte [] OutBuf = new byte[65];
							byte [] InBuf = new byte[65];
							
							OutBuf[0] = 0;
							OutBuf[1] = 254;
							OutBuf[2] = 0;
							OutBuf[3] = 5;
							
							dev.Write(OutBuf);
							dev.Read(InBuf);
							
							_retvalue = InBuf[4];
							_finishvalue = 0xff;
							dev.Close();
						}
					}
				}
			}
			
			/// <summary>
			/// Write of sub-command 5 with the value 2. _retvalue gets reply byte 4, the same byte
			/// that DoGetTouchorMouseModeWork reads.
			/// </summary>
			public void DoSetTouchModeWork()
			{
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe;
				OutBuf[2] = 1;
				OutBuf[3] = 5;
				OutBuf[4] = 2;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );
				
				_retvalue = InBuf[4];
				_finishvalue = 0xff;
			}
			
			/// <summary>
			/// Same exchange as DoSetTouchModeWork, but with 0 in byte 4.
			/// </summary>
			public void DoSetXPModeWork()
			{
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe;
				OutBuf[2] = 1;
				OutBuf[3] = 5;
				OutBuf[4] = 0;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );

				_retvalue = InBuf[4];
				_finishvalue = 0xff;
			}
			
			/// <summary>
			/// Uses sub-command 48 (0x30), the one DoSaveParamWork sends, but with byte 2 set to 2
			/// instead of 1.
			/// </summary>
			public void DoSetDefaultWork()
			{
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe;
				OutBuf[2] = 2;
				OutBuf[3] = 48;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );

				_retvalue = InBuf[4];
				_finishvalue = 0xff;
			}
			
			// 設定 Mask

			public void DoSetMaskWork()
			{
				// Sends the enable flag in byte 4, then eight mask points at bytes 5 to 36. Each
				// point takes four bytes: X low, X high, Y low, Y high. DoGetMaskWork unpacks the
				// same layout. Example: X = 300 goes out as 0x2C, 0x01. m_Mask must hold at least
				// eight entries, and values above 65535 lose their high bits.
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0x04; // Report ID1
				OutBuf[2] = 0x01; // Write
				OutBuf[3] = 0x04; // Mask Control
				
				if( ONOFF )
					OutBuf[4] = 1;
				else
					OutBuf[4] = 0;
				
				// 0
				OutBuf[5] = (byte)( (m_Mask[0].X) & 0xff );
				OutBuf[6] = (byte)( ( (m_Mask[0].X) >> 8) & 0xff );
				OutBuf[7] = (byte)( (m_Mask[0].Y) & 0xff );
				OutBuf[8] = (byte)( ( (m_Mask[0].Y) >> 8) & 0xff );
				// 1
				OutBuf[9] = (byte)( (m_Mask[1].X) & 0xff );
				OutBuf[10] = (byte)( ( (m_Mask[1].X) >> 8) & 0xff );
				OutBuf[11] = (byte)( (m_Mask[1].Y) & 0xff );
				OutBuf[12] = (byte)( ( (m_Mask[1].Y) >> 8) & 0xff );
				// 2
				OutBuf[13] = (byte)( (m_Mask[2].X) & 0xff );
				OutBuf[14] = (byte)( ( (m_Mask[2].X) >> 8) & 0xff );
				OutBuf[15] = (byte)( (m_Mask[2].Y) & 0xff );
				OutBuf[16] = (byte)( ( (m_Mask[2].Y) >> 8) & 0xff );
				// 3
				OutBuf[17] = (byte)( (m_Mask[3].X) & 0xff );
				OutBuf[18] = (byte)( ( (m_Mask[3].X) >> 8) & 0xff );
				OutBuf[19] = (byte)( (m_Mask[3].Y) & 0xff );
				OutBuf[20] = (byte)( ( (m_Mask[3].Y) >> 8) & 0xff );
				// 4
				OutBuf[21] = (byte)( (m_Mask[4].X) & 0xff );
				OutBuf[22] = (byte)( ( (m_Mask[4].X) >> 8) & 0xff );
				OutBuf[23] = (byte)( (m_Mask[4].Y) & 0xff );
				OutBuf[24] = (byte)( ( (m_Mask[4].Y) >> 8) & 0xff );
				// 5
				OutBuf[25] = (byte)( (m_Mask[5].X) & 0xff );
				OutBuf[26] = (byte)( ( (m_Mask[5].X) >> 8) & 0xff );
				OutBuf[27] = (byte)( (m_Mask[5].Y) & 0xff );
				OutBuf[28] = (byte)( ( (m_Mask[5].Y) >> 8) & 0xff );
				// 6
				OutBuf[29] = (byte)( (m_Mask[6].X) & 0xff );
				OutBuf[30] = (byte)( ( (m_Mask[6].X) >> 8) & 0xff );
				OutBuf[31] = (byte)( (m_Mask[6].Y) & 0xff );
				OutBuf[32] = (byte)( ( (m_Mask[6].Y) >> 8) & 0xff );
				// 7
				OutBuf[33] = (byte)( (m_Mask[7].X) & 0xff );
				OutBuf[34] = (byte)( ( (m_Mask[7].X) >> 8) & 0xff );
				OutBuf[35] = (byte)( (m_Mask[7].Y) & 0xff );
				OutBuf[36] = (byte)( ( (m_Mask[7].Y) >> 8) & 0xff );
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);

				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );

				_retvalue = InBuf[4];
				_finishvalue = 0xff;
			}
			
			// 無驅動矫正
			public void DoGetDriverLessCalibrationData25P()
			{
				// Reads sub-command 37 through a HIDDev. Byte 4 is 10, 20 or 25 for a SetValue1 of
				// 0, 10 or 20, and stays 0 for any other SetValue1.
				List<HIDInfo> HID_list = HIDBrowse.Browse();
				int PID_Count = 0;
				bool PID_Flag = false;
				
				foreach( HIDInfo info in HID_list )
				{
					PID_Count++; 
					
					if( info.Path.Contains(ID) )
					{
						PID_Count--; // 重複將PID用完，必須修正為實際位置減一
						PID_Flag = true;
						break;
					}
				}
				
				if( HID_list.Count > 0 )
				{
					if( PID_Flag )
					{
						var dev = new HIDDev();
						if( dev.Open( HID_list[PID_Count] ) )
						{
							byte [] OutBuf = new byte[65];
							
							OutBuf[0] = 0;
							OutBuf[1] = 254;
							OutBuf[2] = 0;
							OutBuf[3] = 37;
							
							// 設定值
							if( SetValue1 == 0 ) // 100%投影
							{
								OutBuf[4] = 10;
							}
							else if( SetValue1 == 10 ) // 90%投影
							{
								OutBuf[4] = 20;
							}
							else if( SetValue1 == 20 ) // 80%投影
							{
								OutBuf[4] = 25;
							}
							
							// The reply replaces the contents of the shared InputPacketBuffer.
							dev.Write(OutBuf);
							dev.Read(InputPacketBuffer);
				
							// 解釋資料
							if(InputPacketBuffer[1] == 254)
							{
								// Unlike DoGetCalibrationWork, this unpacks ten points in plain
								// index order and keeps both percentage bytes; point 9 ends at
								// byte 64. m_srcX, m_srcY, m_Xpercent and m_Ypercent must each
								// hold ten entries. Without the 254 echo, the arrays keep their
								// old values but _finishvalue is still set.
								for( int i=0 ; i<10 ; i++ )
								{
									// Example: bytes 0x10, 0x27 give 16 + 39 × 256 = 10000.
									m_srcX[i] = InputPacketBuffer[5+(i*6)] + InputPacketBuffer[6+(i*6)]*256;
									m_srcY[i] = InputPacketBuffer[7+(i*6)] + InputPacketBuffer[8+(i*6)]*256;
									
									m_Xpercent[i] = InputPacketBuffer[9+(i*6)];
									m_Ypercent[i] = InputPacketBuffer[10+(i*6)];
								}
							}
							
							_finishvalue = 0xff;
							dev.Close();
						}
					}
				}
			}
			
			public void DoGetCalibrationWork()
			{
				// Read form of sub-command 0x20, asking for nine points.
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe;
				OutBuf[2] = 0x00;
				OutBuf[3] = 0x20; // Original Value
				OutBuf[4] = 9; // 값 9個
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );

				// Without the 254 echo nothing is updated, _retvalue included, but _finishvalue is
				// still set.
				if(InBuf[1] == 254)
				{
					_retvalue = InBuf[4];

					// Reply slot i maps to array index 0, 6, 2, 8, 1, 5, 4, 3 or 7, the order
					// DoSetDriverLessCalibrationData packs them in. The percentage bytes at slot
					// offsets 4 and 5 are skipped, and slot 8 ends at byte 56.
					for( int i=0 ; i<(9) ; i++ )
					{
						if( i == 0 )
						{
							m_srcX[0] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[0] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 1 )
						{
							m_srcX[6] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[6] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 2 )
						{
							m_srcX[2] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[2] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 3 )
						{
							m_srcX[8] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[8] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 4 )
						{
							m_srcX[1] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[1] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 5 )
						{
							m_srcX[5] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[5] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 6 )
						{
							m_srcX[4] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[4] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 7 )
						{
							m_srcX[3] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[3] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
						else if( i == 8 )
						{
							m_srcX[7] = InBuf[5+(i*6)] + InBuf[6+(i*6)]*256;
							m_srcY[7] = InBuf[7+(i*6)] + InBuf[8+(i*6)]*256;
						}
					}
				}
				_finishvalue = 0xff;
			}
			
			/// <summary>
			/// Reads sub-command 1 in group 0x04 and keeps only reply byte 14, in _retvalue. There
			/// is no sleep between the write and the read.
			/// </summary>
			public void DoGetCurtainWork()
			{
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0x04; // Report ID1
				OutBuf[2] = 0x00; // Read
				OutBuf[3] = 0x01; // Curtain Control
				OutBuf[4] = 0x00;

				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out bytesRead, ref NoOverlapped );
				
				_retvalue = InBuf[14];
				_finishvalue = 0xff;
			}
			// 讀取 Mask
			public void DoGetMaskWork()
			{
				// Read form of the mask sub-command that DoSetMaskWork writes. _retvalue gets the
				// enable byte from reply byte 4.
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0x04; // Report ID1
				OutBuf[2] = 0x00; // Read
				OutBuf[3] = 0x04; // Mask Control

				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );

				_retvalue = InBuf[4];
				
				// 解釋值
				for( int i=0 ; i<8 ; i++ )
				{
					// Example: bytes 0x2C, 0x01 give X = 300. bytesRead is not checked, so all
					// eight points are taken from whatever InBuf holds.
					m_Mask[i].X = InBuf[5+(i*4)] + InBuf[6+(i*4)]*256;
					m_Mask[i].Y = InBuf[7+(i*4)] + InBuf[8+(i*4)]*256;
				}

				_finishvalue = 0xff;
			}
			public void DoResetUSBWork()
			{
				// Writes sub-command 0xE0 without reading a reply, so _finishvalue is set right
				// after the write.
				byte [] OutBuf = new byte[65];
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0xfe; // Report ID1
				OutBuf[2] = 0x01; // Write
				OutBuf[3] = 0xE0; // USB Reset
				OutBuf[4] = 0x00;

				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );

				_finishvalue = 0xff;
			}
			
			public void DoGetBGModeWork()
			{
				// Reads sub-command 28 in group 0x04 through a HIDDev. Reply bytes 4 and 5 go to
				// _retSetvalue1 and _retSetvalue2, the same fields DoSetBGModeWork fills.
				List<HIDInfo> HID_list = HIDBrowse.Browse();
				int PID_Count = 0;
				bool PID_Flag = false;
				
				foreach( HIDInfo info in HID_list )
				{
					PID_Count++; 
					
					if( info.Path.Contains(ID) )
					{
						PID_Count--; // 重複將PID用完，必須修正為實際位置減一
						PID_Flag = true;
						break;
					}
				}
				
				if( HID_list.Count > 0 )
				{
					if( PID_Flag )
					{
						var dev = new HIDDev();
						if( dev.Open( HID_list[PID_Count] ) )
						{
							byte [] OutBuf = new byte[65];
							byte [] InBuf = new byte[65];
							
							OutBuf[0] = 0x00;
							OutBuf[1] = 0x04;
							OutBuf[2] = 0x00;
							OutBuf[3] = 28;

							dev.Write(OutBuf);
							dev.Read(InBuf);
							
							_retSetvalue1 = InBuf[4];
							_retSetvalue2 = InBuf[5];
							
							_finishvalue = 0xff;
							dev.Close();
						}
					}
				}
			}
			
			public void DoSetBGModeWork()
			{
				// Write of sub-command 28: byte 4 carries ONOFF as 1 or 0, and byte 5 carries
				// SetValue1. Reply bytes 4 and 5 go to the same fields that DoGetBGModeWork uses.
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0x04;
				OutBuf[2] = 1;
				OutBuf[3] = 28;
				
				if( ONOFF )
					OutBuf[4] = 1;
				else
					OutBuf[4] = 0;
				
				OutBuf[5] = SetValue1;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );
				
				_retSetvalue1 = InBuf[4];
				_retSetvalue2 = InBuf[5];
				
				_finishvalue = 0xff;
			}
			
			public void DoGetCMOSModeWork()
			{
				// Group 0x03 puts its sub-command in byte 2 (0x40 here) rather than byte 3. Reply
				// bytes 2, 3 and 4 go to _retvalue, _retSetvalue1 and _retSetvalue2.
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0x03;
				OutBuf[2] = 0x40;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );
				
				_retvalue = InBuf[2];
				_retSetvalue1 = InBuf[3];
				_retSetvalue2 = InBuf[4];
				_finishvalue = 0xff;
			}
			
			/// <summary>
			/// Sub-command 0x41 sends SetValue1 and SetValue2 in bytes 3 and 4. It reads them back
			/// from reply bytes 3 and 4, the positions DoGetCMOSModeWork reads after 0x40.
			/// </summary>
			public void DoSetCMOSModeWork()
			{
				byte [] OutBuf = new byte[65];
				byte [] InBuf = new byte[65];
				int     bytesRead = 0;
				
				Win32Api.OVERLAPPED NoOverlapped;
				NoOverlapped = new Win32Api.OVERLAPPED();
				NoOverlapped.Offset = 0;
				NoOverlapped.OffsetHigh = 0;
				
				OutBuf[0] = 0x00;
				OutBuf[1] = 0x03;
				OutBuf[2] = 0x41;
				
				OutBuf[3] = SetValue1;
				OutBuf[4] = SetValue2;
				
				Win32Api.WriteFile( DeviceHandle, OutBuf, 65, out _, IntPtr.Zero );
				
				Thread.Sleep(50);
				
				Win32Api.ReadFile( DeviceHandle, InBuf, 65, out  bytesRead, ref NoOverlapped );
				
				_retSetvalue1 = InBuf[3];
				_retSetvalue2 = InBuf[4];
				
				_finishvalue = 0xff;
			}
			
			// 讀取驅動模式
			public void DoGetDriverModeWork()
			{
				// Byte 2 is 0 here, yet bytes 5 and 6 carry ONOFF and ONOFF2 as 1 or 0, so both
				// flags must be set before this runs. Reply bytes 5, 6 and 7 go to _retvalue,
				// _retvalue2 and _retSetvalue1.
				List<HIDInfo> HID_list = HIDBrowse.Browse();
				int PID_Count = 0;
				bool PID_Flag = false;
				
				
				
				foreach( HIDInfo info in HID_list )
				{
					PID_Count++; 
					
					if( info.Path.Contains(ID) )
					{
						PID_Count--; // 重複將PID用完，必須修正為實際位置減一
						PID_Flag = true;
						break;
					}
				}
				
				if( HID_list.Count > 0 )
				{
					if( PID_Flag )
					{
						var dev = new HIDDev();
						if( dev.Open( HID_list[PID_Count] ) )
						{
							byte [] OutBuf = new byte[65];
							byte [] InBuf = new byte[65];
							
							OutBuf[0] = 0;
							OutBuf[1] = 254;
							OutBuf[2] = 0;
							OutBuf[3] = 16;
							OutBuf[4] = 0;
							
							if( ONOFF )
							{
								OutBuf[5] = 1; // 球拍座軟啟動
							}
							else
							{
								OutBuf[5] = 0; // 球拍座軟啟動
							}
							
							if( ONOFF2 )
							{
								OutBuf[6] = 1; // 白板
							}
							else
							{
								OutBuf[6] = 0; // 白板
							}

							dev.Write(OutBuf);
							dev.Read(InBuf);
							
							_retvalue = InBuf[5];
							_retvalue2 = InBuf[6];
							_retSetvalue1 = InBuf[7];
							
							_finishvalue = 0xff;
							dev.Close();
						}
					}
				}
			}
		}
		#endregion
	}
}
