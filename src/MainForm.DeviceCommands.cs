/*
 * Drives a touch device from the main form. Most command handlers select the first entry of
 * VID_List, call ListForHidDevice, then build a Worker around OpenHIDHandle, or around
 * USBDevicePID for the UVC gain and 25-point calls, and run one of its Do...Work methods on a new
 * thread. The UI thread polls RequestWait about once a millisecond until it returns 255 or
 * CmdTimeout polls pass, then reads the result through a Request... method, shows it in textBoxMSG
 * or labels, and aborts the thread. Results land in shared form fields such as srcX, srcY and
 * MaskBuffer. The rest restarts the program, builds a borderless about dialog, and handles
 * logo-panel clicks that use MaskOrCalibration to decide whether to close multilangDialog.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

using AForge.Video;
using AForge.Video.DirectShow;

using HIDSP15.Properties;
using Microsoft.Win32;



namespace HIDSP15
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        #region Thread Function

        /// <summary>
        /// Restarts the program by hiding and disposing the tray icon, closing Program.Run,
        /// aborting Read_Write_Thread, starting a new instance and killing the current process.
        /// Both the try path and the catch path end with the kill.
        /// </summary>
        private void btn_reload_Click(object sender, EventArgs e)
        {
            //reload MainForm program
            try
            {
                // Hiding the icon before disposing it takes it out of the notification area. The
                // null check skips this when no icon was ever assigned.
                if (notifyIcon1.Icon != null)
                {
                    notifyIcon1.Visible = false;
                    notifyIcon1.Icon.Dispose();
                }

                Program.Run.Close();
                Read_Write_Thread.Abort();
                // Application.Restart starts a new instance. Kill then ends this process at once,
                // so the remaining shutdown code does not run.
                // Mono's Restart closes the forms before it starts the new instance, and WM_CLOSE ends
                // the program in WndProc: there the new instance is started directly.
                if (Type.GetType("Mono.Runtime") == null) Application.Restart();
                else Process.Start(Application.ExecutablePath);
                Process thisProc = Process.GetCurrentProcess();
                thisProc.Kill();
            }
            catch (Exception)
            {
                // Reached when any step above throws. It repeats the icon cleanup, the close and
                // the restart, but leaves out Read_Write_Thread.Abort, so an exception from the
                // abort still ends in a restart.
                if (notifyIcon1.Icon != null)
                {
                    notifyIcon1.Visible = false;
                    notifyIcon1.Icon.Dispose();
                }

                Program.Run.Close();
                if (Type.GetType("Mono.Runtime") == null) Application.Restart();
                else Process.Start(Application.ExecutablePath);
                Process thisProc = Process.GetCurrentProcess();
                thisProc.Kill();
            }

        }
        /// <summary>
        /// Sends the laser sync setting whenever the check box changes, passing Checked and
        /// CurtainType to the Worker. It then shows the mode and type bytes that the worker hands
        /// back through RequestSetValue.
        /// </summary>
        private void checkBoxLaserSync_CheckedChanged(object sender, EventArgs e)
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				// ListForHidDevice runs before the Worker is constructed, so the Worker receives
				// OpenHIDHandle as it stands after that call. Every handle-based command below
				// keeps this order.
				ListForHidDevice(CompareDevice,DeviceType_List.Text,Win32Api.GENERIC_WRITE|Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker laserSyncworker= new Worker(OpenHIDHandle, checkBoxLaserSync.Checked, CurtainType);
				Thread laserSyncthread = new Thread(new ThreadStart(laserSyncworker.DoLaserSyncModeWork));
				laserSyncthread.Start();
				while(!laserSyncthread.IsAlive);
				// The spin on IsAlive above makes polling start only once the thread runs. Each
				// pass calls RequestWait and sleeps 1 ms; a reply of 255 ends the wait, and after
				// more than CmdTimeout passes RequestStop is called instead. With CmdTimeout at
				// 500, for example, the UI thread stays blocked for at least about half a second
				// before giving up. Either way, the code after the loop reads the worker's
				// results.
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=laserSyncworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						laserSyncworker.RequestStop();
						break;
					}
				}

				byte SetMode=0;
				byte SetType=0;
				laserSyncworker.RequestSetValue(ref SetMode, ref SetType);
				
				// SetMode and SetType start at 0, so they show 0 unless RequestSetValue writes
				// them.
				textBoxMSG.Text="Laser Sync. >> :" + SetMode.ToString() + "   Laser Type  (0x01=EDI 0x00=CT) : " + SetType.ToString();
				
				// Abort ends the worker thread once its results are read, as each command method
				// here does.
				laserSyncthread.Abort();
			}
		}


        private void button2_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the saved settings first and saves them even when no device is listed: the
        /// ResetDefault flag, DefaultSensitivity and touch mode. Only then, if VID_List has
        /// entries, does it send the device's set-default command.
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
		{

            Settings.Default.ResetDefault = true;

            Settings.Default.Sensitivity = DefaultSensitivity;
            
            Settings.Default.PenOrTouch = (int)PenTouchEnum.Touch;
            Settings.Default.Save();


            if(VID_List.Items.Count > 0)
			{
				
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ, Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker defaultworker = new Worker(OpenHIDHandle);
				Thread defaultthread = new Thread(new ThreadStart(defaultworker.DoSetDefaultWork));
				defaultthread.Start();
				while(!defaultthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=defaultworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						defaultworker.RequestStop();
						break;
					}
				}
				// OK is shown once the wait loop ends, whether it ended on 255 or on the timeout.
				textBoxMSG.Text="Default >> OK ";
				defaultthread.Abort();
			}
		}
		private void buttonGetMask_Click(object sender, EventArgs e)
		{
				GetMask();
		}

		/// <summary>
		/// Returns the byte reported by DoGetCurtainWork, or 0 when VID_List is empty.
		/// </summary>
		public byte GetLaserStatus()
		{
			byte laserstatus=0;
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ, Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	

				Worker laserstatusworker	= new Worker(OpenHIDHandle);
				Thread laserstatusthread	= new Thread(new ThreadStart(laserstatusworker.DoGetCurtainWork));
				
				laserstatusthread.Start();
				while(!laserstatusthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=laserstatusworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						laserstatusworker.RequestStop();
						break;
					}
				}

				
				laserstatus = laserstatusworker.RequestValue();
				
				laserstatusthread.Abort();
			}
			return laserstatus;
		}

		/// <summary>
		/// Reads the mask into the shared MaskBuffer field through RequestMask and shows it.
		/// textBoxMSG gets the worker's status byte and the first four points, and labelM1 to
		/// labelM8 get points 0 to 7. MaskBuffer is indexed up to 7 here, so it must hold at least
		/// eight points after RequestMask.
		/// </summary>
		private void GetMask()
		{			
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ, Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker maskworker = new Worker(OpenHIDHandle);
				Thread maskthread = new Thread(new ThreadStart(maskworker.DoGetMaskWork));
				maskthread.Start();
				while(!maskthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=maskworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						maskworker.RequestStop();
						break;
					}
				}

				byte temp=maskworker.RequestValue();
				maskworker.RequestMask(ref MaskBuffer);
				textBoxMSG.Text="Mask >> " + temp.ToString() +" , "+ MaskBuffer[0].X.ToString() +","+ MaskBuffer[0].Y.ToString() +"|"
					+ MaskBuffer[1].X.ToString() +","+ MaskBuffer[1].Y.ToString() +"|"
					+ MaskBuffer[2].X.ToString() +","+ MaskBuffer[2].Y.ToString() +"|"
					+ MaskBuffer[3].X.ToString() +","+ MaskBuffer[3].Y.ToString();

				labelM1.Text = MaskBuffer[0].X.ToString() +","+ MaskBuffer[0].Y.ToString();
				labelM2.Text = MaskBuffer[1].X.ToString() +","+ MaskBuffer[1].Y.ToString();
				labelM3.Text = MaskBuffer[2].X.ToString() +","+ MaskBuffer[2].Y.ToString();
				labelM4.Text = MaskBuffer[3].X.ToString() +","+ MaskBuffer[3].Y.ToString();
		        labelM5.Text = MaskBuffer[4].X.ToString() + "," + MaskBuffer[4].Y.ToString();
		        labelM6.Text = MaskBuffer[5].X.ToString() + "," + MaskBuffer[5].Y.ToString();
		        labelM7.Text = MaskBuffer[6].X.ToString() + "," + MaskBuffer[6].Y.ToString();
		        labelM8.Text = MaskBuffer[7].X.ToString() + "," + MaskBuffer[7].Y.ToString();
				maskthread.Abort();
			}
            
		}

		/// <summary>
		/// Sends the touch-mode command and shows the reported value. The message reads that value
		/// against 0 for mouse and 2 for touch.
		/// </summary>
		private void buttonTouchMode_Click(object sender, EventArgs e)
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice,DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker TouchModeworker = new Worker(OpenHIDHandle);
				Thread TouchModethread = new Thread(new ThreadStart(TouchModeworker.DoSetTouchModeWork));
				TouchModethread.Start();
				while(!TouchModethread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=TouchModeworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						TouchModeworker.RequestStop();
						break;
					}
				}
				
				textBoxMSG.Text="Interactive Mode >> "+TouchModeworker.RequestValue()+ "<< 0-Mouse ,2-Touch";
				TouchModethread.Abort();
			}
		}

		/// <summary>
		/// Same sequence as buttonTouchMode_Click, but it runs DoSetXPModeWork; the reply is shown
		/// against the same 0/2 legend.
		/// </summary>
		private void buttonMouseMode_Click(object sender, EventArgs e)
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice,DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker TouchModeworker = new Worker(OpenHIDHandle);
				Thread TouchModethread = new Thread(new ThreadStart(TouchModeworker.DoSetXPModeWork));
				TouchModethread.Start();
				while(!TouchModethread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=TouchModeworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						TouchModeworker.RequestStop();
						break;
					}
				}
				
				textBoxMSG.Text="Interactive Mode >> "+TouchModeworker.RequestValue()+ "  << 0-Mouse ,2-Touch";
				TouchModethread.Abort();
			}
		}
		/// <summary>
		/// Runs DoSaveParamWork on the device and reports OK once the wait loop ends.
		/// </summary>
		private void buttonSaveparam_Click(object sender, EventArgs e)
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice,DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker paramworker = new Worker(OpenHIDHandle);
				Thread paramthread = new Thread(new ThreadStart(paramworker.DoSaveParamWork));
				paramthread.Start();
				while(!paramthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=paramworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						paramworker.RequestStop();
						break;
					}
				}
				textBoxMSG.Text="Save Parameter >> OK";
				paramthread.Abort();
			}
		}

		/// <summary>
		/// Refresh forces a repaint of pictureBoxCalibration after Get9Point has finished updating
		/// srcX, srcY and the point labels.
		/// </summary>
		private void buttonGet9Point_Click(object sender, EventArgs e)
		{
			Get9Point();
			pictureBoxCalibration.Refresh();
		}

		
		
		/// <summary>
		/// Fetches one block of 25-point calibration data. Unlike the handle-based commands, it
		/// neither checks VID_List nor calls ListForHidDevice; the Worker is built from
		/// USBDevicePID and calibrationPoints. The same value is passed again to
		/// RequestCalibration25 to read the block into srcX and srcY. Calling it with 0, 10 and 20
		/// in turn fills all 25 labels.
		/// </summary>
		private void Get25Point(byte calibrationPoints)
		{
			Worker calibrationWorker = new Worker(USBDevicePID, calibrationPoints);
			Thread calibrationthread = new Thread(new ThreadStart(calibrationWorker.DoGetDriverLessCalibrationData25P));
			calibrationthread.Start();
			while (!calibrationthread.IsAlive) ;

			byte Wait_Result = 0;
			int count = 0;
			while (Wait_Result != 255)
			{
				Wait_Result = calibrationWorker.RequestWait();
				Thread.Sleep(1);
				count++;
				if (count > CmdTimeout)
				{
					calibrationWorker.RequestStop();
					break;
				}
			}

			// The ref parameters let the worker assign new arrays as well as write into them. The
			// switch below reads indexes up to 24, so both arrays must be at least that long.
			calibrationWorker.RequestCalibration25(ref srcX, ref srcY, calibrationPoints);

			textBoxMSG.Text = "Calibration25 >> Type "+ calibrationPoints.ToString();

			// calibrationPoints selects a block of labels: 0 fills points 1 to 10, 10 fills points
			// 11 to 20, and 20 fills points 21 to 25. Any other value updates no labels, but the
			// message still shows it.
			switch (calibrationPoints)
			{
				case 0:
					Pt1_list25.Text = "(" + srcX[0].ToString() + "," + srcY[0].ToString() + ")";
					Pt2_list25.Text = "(" + srcX[1].ToString() + "," + srcY[1].ToString() + ")";
					Pt3_list25.Text = "(" + srcX[2].ToString() + "," + srcY[2].ToString() + ")";
					Pt4_list25.Text = "(" + srcX[3].ToString() + "," + srcY[3].ToString() + ")";
					Pt5_list25.Text = "(" + srcX[4].ToString() + "," + srcY[4].ToString() + ")";
					Pt6_list25.Text = "(" + srcX[5].ToString() + "," + srcY[5].ToString() + ")";
					Pt7_list25.Text = "(" + srcX[6].ToString() + "," + srcY[6].ToString() + ")";
					Pt8_list25.Text = "(" + srcX[7].ToString() + "," + srcY[7].ToString() + ")";
					Pt9_list25.Text = "(" + srcX[8].ToString() + "," + srcY[8].ToString() + ")";
					Pt10_list25.Text = "(" + srcX[9].ToString() + "," + srcY[9].ToString() + ")";

					break;
				case 10:
					Pt11_list25.Text = "(" + srcX[10].ToString() + "," + srcY[10].ToString() + ")";
					Pt12_list25.Text = "(" + srcX[11].ToString() + "," + srcY[11].ToString() + ")";
					Pt13_list25.Text = "(" + srcX[12].ToString() + "," + srcY[12].ToString() + ")";
					Pt14_list25.Text = "(" + srcX[13].ToString() + "," + srcY[13].ToString() + ")";
					Pt15_list25.Text = "(" + srcX[14].ToString() + "," + srcY[14].ToString() + ")";
					Pt16_list25.Text = "(" + srcX[15].ToString() + "," + srcY[15].ToString() + ")";
					Pt17_list25.Text = "(" + srcX[16].ToString() + "," + srcY[16].ToString() + ")";
					Pt18_list25.Text = "(" + srcX[17].ToString() + "," + srcY[17].ToString() + ")";
					Pt19_list25.Text = "(" + srcX[18].ToString() + "," + srcY[18].ToString() + ")";
					Pt20_list25.Text = "(" + srcX[19].ToString() + "," + srcY[19].ToString() + ")";

					break;
				case 20:
					Pt21_list25.Text = "(" + srcX[20].ToString() + "," + srcY[20].ToString() + ")";
					Pt22_list25.Text = "(" + srcX[21].ToString() + "," + srcY[21].ToString() + ")";
					Pt23_list25.Text = "(" + srcX[22].ToString() + "," + srcY[22].ToString() + ")";
					Pt24_list25.Text = "(" + srcX[23].ToString() + "," + srcY[23].ToString() + ")";
					Pt25_list25.Text = "(" + srcX[24].ToString() + "," + srcY[24].ToString() + ")";
					break;
			}

			calibrationthread.Abort();
		}


		/// <summary>
		/// Reads the 9-point calibration into srcX and srcY and shows it out of index order.
		/// Indexes 0, 6, 2 and 8 go to Pt1_list through Pt4_list, and 1, 4, 7, 5 and 3 go to
		/// labelML, labelMC, labelMR, labelMU and labelMB, so indexes 0 to 8 must all be present.
		/// </summary>
		private void Get9Point()
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice,DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker calibrationWorker = new Worker(OpenHIDHandle);
				Thread calibrationthread = new Thread(new ThreadStart(calibrationWorker.DoGetCalibrationWork));
				calibrationthread.Start();
				while(!calibrationthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=calibrationWorker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						calibrationWorker.RequestStop();
						break;
					}
				}
				
				calibrationWorker.RequestCalibration(ref srcX, ref srcY);
				textBoxMSG.Text="Calibration >> "+calibrationWorker.RequestValue();
				
				Pt1_list.Text = "("+srcX[0].ToString() + "," + srcY[0].ToString()+")";
				Pt2_list.Text = "("+srcX[6].ToString() + "," + srcY[6].ToString()+")";
				Pt3_list.Text = "("+srcX[2].ToString() + "," + srcY[2].ToString()+")";
				Pt4_list.Text = "("+srcX[8].ToString() + "," + srcY[8].ToString()+")";
				labelML.Text = "("+srcX[1].ToString() + "," + srcY[1].ToString()+")";
				labelMC.Text = "("+srcX[4].ToString() + "," + srcY[4].ToString()+")";
				labelMR.Text = "("+srcX[7].ToString() + "," + srcY[7].ToString()+")";
				labelMU.Text = "("+srcX[5].ToString() + "," + srcY[5].ToString()+")";
				labelMB.Text = "("+srcX[3].ToString() + "," + srcY[3].ToString()+")";
				

				calibrationthread.Abort();
			}
		}

		/// <summary>
		/// CheckedChanged fires when the radio button becomes checked and again when it becomes
		/// unchecked, so the desktop/front setting is sent on either change. The Worker gets the
		/// Desktop and Front enum values as bytes, and the two bytes read back are shown in D/C
		/// then F/R order.
		/// </summary>
		private void radioFrontDesktop_CheckedChanged(object sender, EventArgs e)
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice,DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker CMOSworker	= new Worker(OpenHIDHandle, (byte)CMOSStatusDCEnum.Desktop , (byte)CMOSStatusFREnum.Front);
				Thread CMOSthread	= new Thread(new ThreadStart(CMOSworker.DoSetCMOSModeWork));
				
				CMOSthread.Start();
				while(!CMOSthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=CMOSworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						CMOSworker.RequestStop();
						break;
					}
				}

				byte FRmode=0;
				byte DCmode=0;
				// RequestSetValue takes the D/C byte first and the F/R byte second, the same order
				// the constructor received them.
				CMOSworker.RequestSetValue(ref DCmode, ref FRmode);
				
				textBoxMSG.Text="Set CMOS >> D/C :"+DCmode.ToString()+" ,F/R :"+FRmode.ToString();
				
				CMOSthread.Abort();
			}
		}

		/// <summary>
		/// Reads the CMOS mode and returns its D/C byte, or 0 when VID_List is empty. When the
		/// reported result is 0, it also writes "5" followed by the D/C byte into textBoxSerial and
		/// calls buttonWriteSN_Click with null arguments. With a D/C byte of 1, for example, the
		/// text becomes "51".
		/// </summary>
		private byte GetCMOSMode()
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice,DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker CMOSworker	= new Worker(OpenHIDHandle);
				Thread CMOSthread	= new Thread(new ThreadStart(CMOSworker.DoGetCMOSModeWork));
				
				CMOSthread.Start();
				while(!CMOSthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=CMOSworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						CMOSworker.RequestStop();
						break;
					}
				}
				
				
				// The outputs start at 0xff, so a value the worker leaves unwritten shows as 255
				// rather than as a mode of 0.
				byte ByteFRmode=0xff;
				byte ByteDCmode=0xff;
				byte bResult=0xff;
				
				bResult = CMOSworker.RequestGetValue(ref ByteDCmode, ref ByteFRmode);

				textBoxMSG.Text = "0=OK: " + bResult.ToString() + " Get CMOS >> D/C :" + ByteDCmode.ToString() + " ,F/R :" + ByteFRmode.ToString();
				
				CMOSthread.Abort();

				// Runs after the thread is aborted; only a result of exactly 0 triggers the serial
				// write.
				if(bResult==0)
				{
					textBoxSerial.Text = "5" + ByteDCmode.ToString();
					buttonWriteSN_Click(null, null);
				}

				return ByteDCmode;
			}
			return 0;
		}

		/// <summary>
		/// Same as radioFrontDesktop_CheckedChanged except that the Worker gets Ceiling in place of
		/// Desktop. It too sends on both checking and unchecking.
		/// </summary>
		private void radioFrontCeiling_CheckedChanged(object sender, EventArgs e)
		{
			if(VID_List.Items.Count > 0)
			{
				VID_List.SelectedIndex = 0;
				ListForHidDevice(CompareDevice,DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ,Win32Api.FILE_SHARE_READ|Win32Api.FILE_SHARE_WRITE,false,false,1);	
				
				Worker CMOSworker	= new Worker(OpenHIDHandle, (byte)CMOSStatusDCEnum.Ceiling , (byte)CMOSStatusFREnum.Front);
				Thread CMOSthread	= new Thread(new ThreadStart(CMOSworker.DoSetCMOSModeWork));
				
				CMOSthread.Start();
				while(!CMOSthread.IsAlive);
				byte Wait_Result=0;
				int count=0;
				while(Wait_Result!=255)
				{
					Wait_Result=CMOSworker.RequestWait();
					Thread.Sleep(1);
					count++;
					if(count>CmdTimeout)
					{
						CMOSworker.RequestStop();
						break;
					}
				}

				byte FRmode=0;
				byte DCmode=0;
				CMOSworker.RequestSetValue(ref DCmode, ref FRmode);
				
				textBoxMSG.Text="Set CMOS >> D/C :"+DCmode.ToString()+" ,F/R :"+FRmode.ToString();
				
				CMOSthread.Abort();
			}
		}
		#endregion
		
		#region Other
		private void buttonExit_Click(object sender, EventArgs e)
		{
			Exit();
        }

        /// <summary>
        /// Routes the menu item through pictureBox2_Click with a null sender and null arguments, so
        /// both share one code path.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBox2_Click(null, null);
        }





		/// <summary>
		/// Builds and shows a modal, borderless about dialog. label3 shows the title plus a colon,
		/// label2 the prompt, and the OK button returns DialogResult.OK; Enter does the same
		/// through AcceptButton. When Langindex is 5, those three controls use another font at 11
		/// pt instead of Arial at 10. The form is 398 pixels wide, or label2.Right plus 10 when
		/// that is larger. The result is returned after DisposeBox runs.
		/// </summary>
		public static DialogResult UserAboutBox(string title, string promptText, string OKText, int Langindex)
		{
			Form form = new Form();
			Label label = new Label();
			Label label2 = new Label();
			Label label3 = new Label();
			Label label4 = new Label();
			Button buttonOk = new Button();

			FontFamily ftp = new FontFamily("Arial");
			Font ft = new Font(ftp, 10);
			String defaultFont = "Arial";
			string ChineseFont = "新細明體";

			if (Langindex != 5)
			{ 
				label2.Font = new System.Drawing.Font(defaultFont, 10F);
				label3.Font = new System.Drawing.Font(defaultFont, 10F);
				buttonOk.Font = new System.Drawing.Font(defaultFont, 10F);
			}
			else
			{
				label2.Font = new System.Drawing.Font(ChineseFont, 11F);
				label3.Font = new System.Drawing.Font(ChineseFont, 11F);
				buttonOk.Font = new System.Drawing.Font(ChineseFont, 11F);
			}


	
			label2.AutoSize = true;
			label3.AutoSize = true;
			label4.AutoSize = true;

			label2.Text = promptText;
			label2.BackColor = Color.Transparent;
			label2.SetBounds(40, 55, 372, 13);

			int yPosition = 25;
			
			label.AutoSize = true;
			label.Text = "";
			label.BackColor = Color.Transparent;
			label.SetBounds(120, yPosition, 372, 13);
			label.Font = ft;


			// label4 sits on the title row but stays hidden.
			label4.Text = "2016-4-27";
			label4.BackColor = Color.Transparent;
			label4.SetBounds(180, yPosition, 372, 13);
			label4.Font = ft;
			label4.Visible = false;
			
			label3.Text = title + " :";
			label3.BackColor = Color.Transparent;
			label3.SetBounds(40, yPosition, 372, 13);					
			
			buttonOk.Text = OKText;
			buttonOk.ForeColor = System.Drawing.Color.Black;
			// An alpha of 0 makes the button's back colour fully transparent, so its image and the
			// form background show through.
			buttonOk.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			buttonOk.Image = Resources.btn_ok_p;
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.SetBounds(289, 100, 72, 30);
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			form.ClientSize = new Size(398, 156);
			form.Controls.AddRange(new System.Windows.Forms.Control[] { label ,label4, label2, label3, buttonOk});
			form.ClientSize = new Size(Math.Max(398, label2.Right + 10), form.ClientSize.Height);
			form.FormBorderStyle = FormBorderStyle.None;
			form.BackgroundImage = Resources.win_popup_warning_1;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;

			form.AcceptButton = buttonOk;
			form.ControlBox = false;

			form.KeyPreview = true;
			// The attached form_KeyUp handler has an empty body.
			form.KeyUp += new KeyEventHandler(form_KeyUp);

			DialogResult dialogResult = form.ShowDialog();
			// The dialog result is captured before DisposeBox releases the form, the font family
			// and the fonts created above.
			DisposeBox(form, ftp, label2.Font, label3.Font, buttonOk.Font, ft);

			
			return dialogResult;
		}

		/// <summary>
		/// Same dialog as the overload above, but the first label shows SPName instead of staying
		/// empty, and the form is kept out of the taskbar.
		/// </summary>
		public static DialogResult UserAboutBox(string title, string promptText, string SPName,string OKText, int Langindex)
		{

			Form form = new Form();
			Label label = new Label();
			Label label2 = new Label();
			Label label3 = new Label();
			Label label4 = new Label();
			Button buttonOk = new Button();

			FontFamily ftp = new FontFamily("Arial");
			Font ft = new Font(ftp, 10);
			String defaultFont = "Arial";
			string ChineseFont = "新細明體";

			if (Langindex != 5)
			{
				label2.Font = new System.Drawing.Font(defaultFont, 10F);
				label3.Font = new System.Drawing.Font(defaultFont, 10F);
				buttonOk.Font = new System.Drawing.Font(defaultFont, 10F);
			}
			else
			{
				label2.Font = new System.Drawing.Font(ChineseFont, 11F);
				label3.Font = new System.Drawing.Font(ChineseFont, 11F);
				buttonOk.Font = new System.Drawing.Font(ChineseFont, 11F);
			}



			label2.AutoSize = true;
			label3.AutoSize = true;
			label4.AutoSize = true;

			label2.Text = promptText;
			label2.BackColor = Color.Transparent;
			label2.SetBounds(40, 55, 372, 13);

			int yPosition = 25;

			label.AutoSize = true;
			label.Text = SPName;
			label.BackColor = Color.Transparent;
			label.SetBounds(120, yPosition, 372, 13);
			label.Font = ft;


			label4.Text = "2016-4-27";
			label4.BackColor = Color.Transparent;
			label4.SetBounds(180, yPosition, 372, 13);
			label4.Font = ft;
			label4.Visible = false;

			label3.Text = title + " :";
			label3.BackColor = Color.Transparent;
			label3.SetBounds(40, yPosition, 372, 13);

			buttonOk.Text = OKText;
			buttonOk.ForeColor = System.Drawing.Color.Black;
			buttonOk.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
			buttonOk.Image = Resources.btn_ok_p;
			buttonOk.DialogResult = DialogResult.OK;
			buttonOk.SetBounds(289, 100, 72, 30);
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			form.ClientSize = new Size(398, 156);
			form.Controls.AddRange(new System.Windows.Forms.Control[] { label, label4, label2, label3, buttonOk });
			form.ClientSize = new Size(Math.Max(398, label2.Right + 10), form.ClientSize.Height);
			form.FormBorderStyle = FormBorderStyle.None;
			form.BackgroundImage = Resources.win_popup_warning_1;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;

			form.AcceptButton = buttonOk;
			form.ControlBox = false;

			form.KeyPreview = true;
			form.KeyUp += new KeyEventHandler(form_KeyUp);

			form.ShowInTaskbar = false;
			
			DialogResult dialogResult = form.ShowDialog();
			DisposeBox(form, ftp, label2.Font, label3.Font, buttonOk.Font, ft);
			


			
			return dialogResult;
		}
		private static void form_KeyUp(object sender, KeyEventArgs e)
		{
		}

        #endregion


        #region UVC add


   
        /// <summary>
        /// Sends the numericGain4 value through a Worker built from USBDevicePID, with no VID_List
        /// check or ListForHidDevice call. Casting the decimal Value to byte throws
        /// OverflowException outside 0 to 255. The message labels the reported value with a 0 to 15
        /// range.
        /// </summary>
        private void numericGain4_ValueChanged(object sender, EventArgs e)
        {
            Worker gain4worker = new Worker(USBDevicePID, (byte)(numericGain4.Value));
            Thread gain4thread = new Thread(new ThreadStart(gain4worker.DoSetGain4Work));
            gain4thread.Start();
            while (!gain4thread.IsAlive);
            byte Wait_Result = 0;
            int count = 0;
            while (Wait_Result != 255)
            {
                Wait_Result = gain4worker.RequestWait();
                Thread.Sleep(1);
                count++;
                if (count > CmdTimeout)
                {
                    gain4worker.RequestStop();
                    break;
                }
            }
            textBoxMSG.Text = "UVC Gain >> (0~15) :" + gain4worker.RequestValue().ToString();
            gain4thread.Abort();

        }

        private void numericUpAWBHigh_ValueChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);

                // Splits the value into two bytes. For 300, GainLow is 300 & 0xFF = 44, and
                // GainHigh is (300 >> 8) & 0xFF = 1, because >> binds tighter than &. Bits above
                // the lower 16 are dropped by the masks.
                byte GainLow = (byte)((int)numericUpAWBHigh.Value & Convert.ToByte("ff", 16));
                byte GainHigh = (byte)((int)numericUpAWBHigh.Value >> 8 & Convert.ToByte("ff", 16));
                Worker AWBworker = new Worker(OpenHIDHandle, GainLow, GainHigh);
                Thread awbthread = new Thread(new ThreadStart(AWBworker.DoSetAWBGainWork));
                awbthread.Start();
                while (!awbthread.IsAlive) ;
                byte Wait_Result = 0;
                int count = 0;
                while (Wait_Result != 255)
                {
                    Wait_Result = AWBworker.RequestWait();
                    Thread.Sleep(1);
                    count++;
                    if (count > CmdTimeout)
                    {
                        AWBworker.RequestStop();
                        break;
                    }
                }

                byte awb_high = 0;
                byte awb_low = 0;
                // Low comes first and high second, matching the constructor. The message joins
                // them as high * 256 + low, so 1 * 256 + 44 shows 300 again.
                AWBworker.RequestSetValue(ref awb_low, ref awb_high);

                textBoxMSG.Text = "AWB Gain >> " + (awb_high * 256 + awb_low).ToString();

                awbthread.Abort();
            }
        }

        /// <summary>
        /// Reads both numericUpSNRGain and numericUpSNRGain2 each time, so any change sends the
        /// pair. Like the gain4 handler, it uses USBDevicePID and skips the VID_List check.
        /// </summary>
        private void numericUpSNRGain_ValueChanged(object sender, EventArgs e)
        {


            Worker SNRworker = new Worker(USBDevicePID, (byte) numericUpSNRGain.Value, (byte)numericUpSNRGain2.Value);
            Thread SNRthread = new Thread(new ThreadStart(SNRworker.DoSetSNRGainModeWork));
            SNRthread.Start();
            while (!SNRthread.IsAlive) ;
            byte Wait_Result = 0;
            int count = 0;
            while (Wait_Result != 255)
            {
                Wait_Result = SNRworker.RequestWait();
                Thread.Sleep(1);
                count++;
                if (count > CmdTimeout)
                {
                    SNRworker.RequestStop();
                    break;
                }
            }

            byte Gain_low = 0;
            byte Gain_high = 0;
            SNRworker.RequestSetValue(ref Gain_low, ref Gain_high);

            // RequestSetValue fills the low byte first, but the message shows the high byte first.
            textBoxMSG.Text = "SNR Gain >> Gain (high) :" + Gain_high.ToString() + " Gain (low) :" + Gain_low.ToString();
            SNRthread.Abort();

        }

        /// <summary>
        /// Handle-based counterpart of the SNR gain handler. Both GAGC boxes are sent as a pair,
        /// and the two bytes read back are shown separately rather than combined as in the AWB
        /// handler.
        /// </summary>
        private void numericUpGAGC_ValueChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_WRITE | Win32Api.GENERIC_READ, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);

                Worker GAGCworker = new Worker(OpenHIDHandle, (byte)numericUpGAGC.Value, (byte)numericUpGAGC2.Value);
                Thread GAGCthread = new Thread(new ThreadStart(GAGCworker.DoSetGAGCGainWork));
                GAGCthread.Start();
                while (!GAGCthread.IsAlive) ;
                byte Wait_Result = 0;
                int count = 0;
                while (Wait_Result != 255)
                {
                    Wait_Result = GAGCworker.RequestWait();
                    Thread.Sleep(1);
                    count++;
                    if (count > CmdTimeout)
                    {
                        GAGCworker.RequestStop();
                        break;
                    }
                }

                byte Gain_low = 0;
                byte Gain_high = 0;
                GAGCworker.RequestSetValue(ref Gain_low, ref Gain_high);

                textBoxMSG.Text = "GAGC Gain >> Gain (high) :" + Gain_high.ToString() + " Gain (low) :" + Gain_low.ToString();

                GAGCthread.Abort();
            }
        }
   

        private void Userpanel_Paint(object sender, PaintEventArgs e)
        {

        }

        


        #endregion

     


        #region Logo Function


        private void pictureBoxTouchModeBar_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void labelTouchMode_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void labelTouchModeSelect_Click(object sender, EventArgs e)
        {

        }

        private void labelTouchAreaSelect_Click(object sender, EventArgs e)
        {


        }

        private void autopopupDialg_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When MaskOrCalibration is 4, resets it to 0 and closes multilangDialog. Then, if a
        /// top-level window with the given title exists, brings it to the front; FindWindow returns
        /// IntPtr.Zero when nothing matches, which skips that call.
        /// </summary>
        private void pictureBoxS1_Click(object sender, EventArgs e)
        {


            if (MaskOrCalibration == 4)
            {
                MaskOrCalibration = 0;// CalibrationToMainForm
                multilangDialog.Close();
            }

            IntPtr mainForm = Win32Api.FindWindow(null, "Wellaro SP12_SP15");
            if (mainForm != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(mainForm);
            }

        }

        private void pictureBoxSensitivitySelect_Click(object sender, EventArgs e)
        {

        }

        private void labelSensitivity_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same steps as pictureBoxS1_Click.
        /// </summary>
        private void pictureBoxS2_Click(object sender, EventArgs e)
        {

            if (MaskOrCalibration == 4)
            {
                MaskOrCalibration = 0;// CalibrationToMainForm
                multilangDialog.Close();
            }


            IntPtr mainForm = Win32Api.FindWindow(null, "Wellaro SP12_SP15");
            if (mainForm != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(mainForm);
            }
            
        }

        private void comboBoxS1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void pictureBoxS1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Brings the titled window to the front first, then acts on MaskOrCalibration. At 0 it
        /// opens the language menu through CallLangsMenu and calls EnableFunction(false); at 4 it
        /// resets the value to 0 and closes multilangDialog. Any other value does nothing more.
        /// </summary>
        private void pictureBoxS3_Click(object sender, EventArgs e)
        {

            
            IntPtr mainForm = Win32Api.FindWindow(null, "Wellaro SP12_SP15");
            if (mainForm != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(mainForm);
            }


            if (MaskOrCalibration == 0) //Main
            {  CallLangsMenu(); EnableFunction(false);  }
            else if (MaskOrCalibration == 4)
            { MaskOrCalibration = 0; // CalibrationToSelectPanel

                multilangDialog.Close(); 
            }

        }


        #endregion


    }
}
