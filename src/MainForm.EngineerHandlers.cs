/*
 * Engineering, tray and troubleshooting handlers for the main form that drive a camera-based HID
 * device. They paint calibration point markers, switch pen and touch modes, and send lens offset,
 * smoothing, CMOS orientation, serial number and region gain commands. Most device calls follow
 * one pattern: select the first VID_List entry, call ListForHidDevice, build a Worker, run one of
 * its Do methods on a new thread, poll RequestWait until it returns 0xff or a counter passes its
 * limit, read results back through a Request method, then abort the thread. Shared state includes
 * SPType (12 versus 15 branches), PenMode, THMode, MaskOrCalibration and the srcX/srcY calibration
 * arrays.
 */
namespace HIDSP15
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Linq;
	using System.Management;
	using System.Reflection;
	using System.Runtime;
	using System.Runtime.CompilerServices;
	using System.Runtime.Versioning;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;

	using AForge.Imaging;
	using AForge.Imaging.Filters;
	using AForge.Video;
	using AForge.Video.DirectShow;
	using Microsoft.VisualBasic;

		public partial class MainForm : Form
		{
			/// <summary>
			/// Draws the nine calibration points from srcX/srcY, scaled down by 64 and shifted up
			/// 160 pixels for SPType 12 or 200 otherwise. For example, srcX 6400 and srcY 25600 on
			/// SPType 15 put the 5x5 box at (100, 200) and the label "P1" at (110, 210).
			/// </summary>
			private void pictureBoxCalibration_Paint(object sender, PaintEventArgs e)
			{
				Pen pen = new Pen(Brushes.Green, 2f);
				Font font = new Font("Arial", 10f);
				SolidBrush brush = new SolidBrush(Color.Red);
				int offset = 10;
				for (int i = 0; i < 9; i++)
				{
					if (SPType == 12)
					{
						e.Graphics.DrawRectangle(pen, (int)(srcX[i]/64f), (int)(srcY[i]/64f)-160, 5, 5);
						e.Graphics.DrawString("P" + (i+1).ToString(), font, brush, new PointF((int)(srcX[i]/64f)+offset, (int)(srcY[i]/64f)-160+offset));
					}
					else
					{
						e.Graphics.DrawRectangle(pen, (int)(srcX[i]/64f), (int)(srcY[i]/64f)-200, 5, 5);
						e.Graphics.DrawString("P" + (i+1).ToString(), font, brush, new PointF((int)(srcX[i]/64f)+offset, (int)(srcY[i]/64f)-200+offset));
					}
				}
				// The pen, font and brush are created anew on every paint, so they are disposed at
				// the end of each paint.
				pen.Dispose();
				font.Dispose();
				brush.Dispose();
			}

			private void manualToolStripMenuItem_Click(object sender, EventArgs e)
			{
				ManualCalibration();
			}

			/// <summary>
			/// Only acts while the device is on; list index 0 selects pen mode (0) and any other
			/// index selects touch mode (1). Passing true makes SwitchPenTouchMode show the info
			/// box.
			/// </summary>
			private void comboBoxS2_SelectionChangeCommitted(object sender, EventArgs e)
			{
				if (b_IsDeviceOn)
				{
					if (comboBoxS2.SelectedIndex == 0)
					{
						PenMode = 0;
					}
					else
					{
						PenMode = 1;
					}
					SwitchPenTouchMode(PenMode, true);
				}
			}

			/// <summary>
			/// Stopping the sending timer first makes the body run once per SwitchPenTouchMode
			/// call. It then persists PenMode and applies that mode's threshold table, exposure,
			/// gain and feature checkboxes.
			/// </summary>
			private void TimerUIPenTouch_Tick(object sender, EventArgs e)
			{
				((System.Windows.Forms.Timer) sender).Stop();
				Properties.Settings.Default.PenOrTouch = PenMode;
				Properties.Settings.Default.Save();
				if (PenMode == 0)
				{
					if (SPType == 12)
					{
						THMode = THModeSP12_Pen;
					}
					else
					{
						THMode = THModeSP15_Pen;
					}
					// THMode is indexed by the track bar position, so the chosen table needs an
					// entry for every track bar value.
					numeric_TH.Value = (decimal) THMode[ThresholdtrackBar.Value];
					numeric_exposure.Value = (decimal) PenModeExposure;
					// SPType 15 writes the gain to numericUpGAGC2; every other type writes it to
					// numeric_AGain.
					if (SPType == 15)
					{
						numericUpGAGC2.Value = (decimal) PenModeGain;
					}
					else
					{
						numeric_AGain.Value = (decimal) PenModeGain;
					}
					// Pen mode turns off background, laser sync and region gain, keeps the mask on
					// and selects desktop mounting; the ceiling item is always set to the opposite
					// of the desktop item.
					checkBoxBG.Checked = checkBoxLaserSync.Checked = checkBoxRegionGain.Checked = false;
					checkBoxRegionGain.Checked = false;
					checkBoxMask.Checked = true;
					DesktopToolStripMenuItem.Checked = true;
					CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
					notifyIcon1.Icon = new System.Drawing.Icon(GetType(), "ConnectPen.ico");
				}
				else
				{
					if (SPType == 12)
					{
						THMode = THModeSP12_Touch;
					}
					else
					{
						THMode = THModeSP15_Touch;
					}
					numeric_TH.Value = (decimal) THMode[ThresholdtrackBar.Value];
					numeric_exposure.Value = (decimal) TouchModeExposure;
					if (SPType == 15)
					{
						numericUpGAGC2.Value = (decimal) TouchModeGain;
					}
					else
					{
						numeric_AGain.Value = (decimal) TouchModeGain;
					}
					// Touch mode turns those three features on, resets the background value to 1
					// and selects ceiling mounting.
					checkBoxBG.Checked = true;
					checkBoxLaserSync.Checked = true;
					checkBoxRegionGain.Checked = true;
					numeric_Background.Value = 1;
					DesktopToolStripMenuItem.Checked = false;
					CeilingToolStripMenuItem.Checked = !DesktopToolStripMenuItem.Checked;
					checkBoxMask.Checked = true;
					notifyIcon1.Icon = new System.Drawing.Icon(GetType(), "ConnectTouch.ico");
				}
				// Both modes end with the driver checkbox on, then jobSave runs on its own thread
				// so the UI thread is not held by it.
				checkBoxDriver.Checked = true;
				Thread thread = new Thread(jobSave);
				thread.Start();
			}

			/// <summary>
			/// Each call creates a new 100 ms timer and overwrites the _TimersTimerUI field; the
			/// actual settings change happens later on the UI thread in TimerUIPenTouch_Tick.
			/// </summary>
			private void SwitchPenTouchMode(int mode, bool showinfo)
			{
				_TimersTimerUI = new System.Windows.Forms.Timer();
				_TimersTimerUI.Interval = 100;
				_TimersTimerUI.Tick += TimerUIPenTouch_Tick;
				_TimersTimerUI.Start();
				// With showinfo set, StartKiller3(250) always runs, but the info box opens only
				// when no window titled "Anto Info." already exists, so repeated switches do not
				// stack boxes.
				if (showinfo)
				{
					IntPtr handle = Win32Api.FindWindow(null, "Anto Info.");
					StartKiller3(250);
					if (handle == IntPtr.Zero)
					{
						if (mode == 0)
						{
							UserPenTouchBoxOK("Anto Info.", PenModeStr, OKStr, CancelStr, false, Language, EDIGeneric);
						}
						else
						{
							UserPenTouchBoxOK("Anto Info.", TouchModeStr, OKStr, CancelStr, false, Language, EDIGeneric);
						}
					}
				}
			}

			/// <summary>
			/// A left click also opens the tray menu; NotifyIcon's ShowContextMenu is non-public,
			/// so it is looked up and invoked through reflection.
			/// </summary>
			private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{
					MethodInfo mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
					// Mono's NotifyIcon lacks ShowContextMenu: there the menu is opened at the pointer.
					if (mi == null) { contextMainMenu.Show(Cursor.Position); return; }
					mi.Invoke(notifyIcon1, null);
				}
			}

			private void radioButtonAC_High_CheckedChanged(object sender, EventArgs e)
			{
			}

			/// <summary>
			/// The three accuracy buttons pass High as 2, Medium as 1 and Low as 0 to
			/// CalibrationAccuracyUI.
			/// </summary>
			private void radioButtonAC_High_Click(object sender, EventArgs e)
			{
				CalibrationAccuracyUI(2);
			}

			private void radioButtonAC_Medium_Click(object sender, EventArgs e)
			{
				CalibrationAccuracyUI(1);
			}

			private void radioButtonAC_Low_Click(object sender, EventArgs e)
			{
				CalibrationAccuracyUI(0);
			}

			/// <summary>
			/// Restores full opacity, resets displaypercent and stops timer2, so this runs once per
			/// start of the timer.
			/// </summary>
			private void timer2_Tick(object sender, EventArgs e)
			{
				base.Opacity = 1.0;
				displaypercent = 0;
				timer2.Stop();
			}

			private void toolStripComboBoxSensitivity_SelectedIndexChanged(object sender, EventArgs e)
			{
			}

			/// <summary>
			/// Both adjust values are recomputed from their defaults on each change, so either
			/// spinner keeps the X/Y pair in step.
			/// </summary>
			private void numericUpDownX_ValueChanged(object sender, EventArgs e)
			{
				f32_ADJUST_X = defaultx + (int) numericUpDownX.Value;
				f32_ADJUST_Y = defaulty + (int) numericUpDownY.Value;
			}

			/// <summary>
			/// Sends the X and Y offsets as low/high byte pairs. For example, X = 300 goes out as
			/// low 0x2C and high 0x01. The four bytes read back are recombined as high*256+low for
			/// the message.
			/// </summary>
			private void LensOffset()
			{
				Worker Worker = new Worker(USBDevicePID, (byte) ((int) numericUpDownX.Value & 0xff), (byte) ((int) numericUpDownX.Value >> 8 & 0xff), (byte) ((int) numericUpDownY.Value & 0xff), (byte) ((int) numericUpDownY.Value >> 8 & 0xff));
				Thread thread = new Thread(Worker.DoSetLensOffsetWork);
				thread.Start();
				// Spins until the worker thread is running, so RequestWait is not polled before it
				// starts.
				while (!thread.IsAlive){
				};
				byte retvalue = 0;
				int count = 0;
				// Polls about every millisecond; a 0xff reply ends the wait, and after CmdTimeout
				// passes the worker is told to stop and the values are read anyway.
				while (retvalue != 0xff)
				{
					retvalue = Worker.RequestWait();
					Thread.Sleep(1);
					count++;
					if (count > CmdTimeout)
					{
						Worker.RequestStop();
						break;
					}
				}
				byte tXOffsetL = 0;
				byte tXOffsetH = 0;
				byte tYOffsetL = 0;
				byte tYOffsetH = 0;
				Worker.RequestSetValue(ref tXOffsetL, ref tXOffsetH, ref tYOffsetL, ref tYOffsetH);
				// The "-" and "+" are literal text in the message; the numbers shown are not
				// negated.
				textBoxMSG.Text = "XY Offset >> X :-" + (tXOffsetH * 0x100 + tXOffsetL) + " Y :+" + (tYOffsetH * 0x100 + tYOffsetL);
				thread.Abort();
			}

			private void tabPage6_Click(object sender, EventArgs e)
			{
			}

			/// <summary>
			/// When MaskOrCalibration is 4, clicking here leaves that state: it resets to 0, closes
			/// multilangDialog and re-enables functions if the device is on. It then brings the
			/// window with the fixed title to the front.
			/// </summary>
			private void pictureBoxS4_Click(object sender, EventArgs e)
			{
				if (MaskOrCalibration == 4)
				{
					MaskOrCalibration = 0;
					multilangDialog.Close();
					if (b_IsDeviceOn)
					{
						EnableFunction(true);
					}
				}
				IntPtr wHandle = Win32Api.FindWindow(null, "Wellaro SP12_SP15");
				if (wHandle != IntPtr.Zero)
				{
					Win32Api.SetForegroundWindow(wHandle);
				}
			}

			/// <summary>
			/// Wires the test form's controls to handlers on this form, so the check state
			/// (CheckPointPos, pindex, checkPointflag, deltarecord) lives here. The form is shown
			/// modally and disposed once it closes.
			/// </summary>
			private void button1_Click(object sender, EventArgs e)
			{
				NewTest = new TestForm();
				NewTest.KeyPreview = true;
				NewTest.buttonClose.Click += buttonClose_Click;
				NewTest.Load += NewTest_Load;
				NewTest.KeyUp += NewTest_KeyUp;
				NewTest.pictureBG.Paint += pictureBG_Paint;
				NewTest.buttonXP.Click += buttonXP_Click;
				NewTest.buttonSave.Click += buttonSave_Click;
				NewTest.pictureBG.MouseDown += pictureBG_MouseDown;
				NewTest.pictureBG.MouseMove += pictureBG_MouseMove;
				NewTest.pictureBG.MouseUp += pictureBG_MouseUp;
				NewTest.radioButtonAuto.CheckedChanged += radioButtonAuto_CheckedChanged;
				NewTest.radioButtonM.CheckedChanged += radioButtonM_CheckedChanged;
				NewTest.buttonUPP.Click += buttonUPP_Click;
				NewTest.buttonNextP.Click += buttonNextP_Click;
				NewTest.ShowDialog(this);
				NewTest.Dispose();
			}

			private void buttonXP_Click(object sender, EventArgs e)
			{
				buttonMouseMode_Click(null, null);
			}

			/// <summary>
			/// While a press is active, the current point is marked 1 when both axis distances are
			/// within Max, otherwise 2, and the larger distance is recorded. Example: point
			/// (100,100), pointer (104,97), Max 5 gives dx 4 and dy 3, so the flag is 1 and the
			/// delta is 4.
			/// </summary>
			private void pictureBG_MouseMove(object sender, MouseEventArgs e)
			{
				if (downflag)
				{
					if ((Math.Abs(e.X - CheckPointPos[pindex].X) <= Max) && (Math.Abs(e.Y - CheckPointPos[pindex].Y) <= Max))
					{
						checkPointflag[pindex] = 1;
					}
					else
					{
						checkPointflag[pindex] = 2;
					}
					Maxdelta = (Math.Abs(e.X - CheckPointPos[pindex].X) >= Math.Abs(e.Y - CheckPointPos[pindex].Y)) ? Math.Abs(e.X - CheckPointPos[pindex].X) : Math.Abs(e.Y - CheckPointPos[pindex].Y);
					deltarecord[pindex] = Maxdelta;
					// The refresh makes pictureBG_Paint redraw with the updated flag.
					NewTest.pictureBG.Refresh();
				}
			}

			/// <summary>
			/// Escape on the test form runs the same path as its close button.
			/// </summary>
			private void NewTest_KeyUp(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Escape)
				{
					buttonClose_Click(null, null);
				}
			}

			private void tabPage3_Click(object sender, EventArgs e)
			{
			}

			/// <summary>
			/// Needs the device on and at least one VID_List entry; the table upload then runs on a
			/// separate thread so the UI does not wait for it.
			/// </summary>
			private void buttonRegionGain_Click(object sender, EventArgs e)
			{
				if (b_IsDeviceOn && (VID_List.Items.Count > 0))
				{
					VID_List.SelectedIndex = 0;
					ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);
					Thread thread = new Thread(GainTableProcess);
					thread.Start();
				}
			}

			/// <summary>
			/// Picks the source of the 0x2000-byte (8192) gain table. With DynamicGain, SPType 12
			/// flattens NewRegionGain and other types use DataArray. Otherwise the table is read
			/// from a file beside the executable, binarydata2.dat for a 1920x720 screen and
			/// binarydata.dat for any other size.
			/// </summary>
			private void GainTableProcess()
			{
				string fileName1920x720 = Application.StartupPath + @"\binarydata2.dat";
				string defaultFileName = Application.StartupPath + @"\binarydata.dat";
				string fileName = Application.StartupPath + @"\binarydata.dat";
				byte[] buffer = new byte[0x2000];
				if (DynamicGain)
				{
					int index = 0;
					if (SPType == 12)
					{
						// Row-major flattening puts element [i,j] at index i*columns+j, so
						// NewRegionGain must hold no more than 8192 values.
						for (int i = 0; i < NewRegionGain.GetLength(0); i++)
						{
							for (int j = 0; j < NewRegionGain.GetLength(1); j++)
							{
								buffer[index] = NewRegionGain[i, j];
								index++;
							}
						}
					}
					else
					{
						// The buffer becomes the DataArray reference, so the table length is
						// DataArray's length.
						buffer = DataArray;
					}
					SetRegionGainTable(0, buffer, false);
				}
				else
				{
					if ((screenWidth == 1920f) && (screenHeight == 720f))
					{
						fileName = fileName1920x720;
					}
					else
					{
						fileName = defaultFileName;
					}
					// FileMode.Open throws if the file is missing, and ReadBytes returns fewer
					// than 8192 bytes when the file is shorter.
					using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
					{
						BinaryReader reader = new BinaryReader(stream);
						buffer = reader.ReadBytes(0x2000);
						stream.Close();
						SetRegionGainTable(0, buffer, false);
					}
				}
			}

			/// <summary>
			/// Uploads gainTable starting at address and passes WriteandSave to the worker. Each
			/// poll sleeps CmdTimeout ms for up to 200 passes, so the wait can last about
			/// 200*CmdTimeout ms rather than the 1 ms steps used elsewhere.
			/// </summary>
			public void SetRegionGainTable(int address, byte[] gainTable, bool WriteandSave)
			{
				Worker Worker = new Worker(OpenHIDHandle, address, gainTable, WriteandSave);
				Thread thread = new Thread(Worker.DoSetRegionGainTable);
				thread.Start();
				while (!thread.IsAlive){};
				byte retvalue = 0;
				int count = 0;
				while (retvalue != 0xff)
				{
					retvalue = Worker.RequestWait();
					Thread.Sleep(CmdTimeout);
					count++;
					if (count > 200)
					{
						Worker.RequestStop();
						break;
					}
				}
				thread.Abort();
			}

			/// <summary>
			/// Reads the 0x2000-byte table from address 0x40; when the device is off, the
			/// zero-filled buffer is returned unchanged.
			/// </summary>
			private byte[] GetRegionGainByteValue()
			{
				byte address = 0x40;
				byte[] data = new byte[0x2000];
				Worker worker = new Worker(USBDevicePID, address);
				if (b_IsDeviceOn)
				{
					Thread thread = new Thread(worker.DoGetRegionGainTable);
					thread.Start();
					while (!thread.IsAlive){};
					byte retvalue = 0;
					int count = 0;
					while (retvalue != 0xff)
					{
						retvalue = worker.RequestWait();
						Thread.Sleep(CmdTimeout);
						count++;
						if (count > 200)
						{
							worker.RequestStop();
							break;
						}
					}
					textBoxMSG.Text = "GetRegionGainTable >> raw:" + address.ToString();
					// RequestRawValue fills data through ref after the wait ends; the message
					// shows only the address.
					worker.RequestRawValue(ref data);
					thread.Abort();
				}
				return data;
			}

			/// <summary>
			/// Performs the same read as GetRegionGainByteValue, then offers to save the raw bytes
			/// as a .dat file named binarydata by default. That matches the file GainTableProcess
			/// loads. "finish" is shown whether or not the dialog was accepted.
			/// </summary>
			private void buttonGetRegionGain_Click(object sender, EventArgs e)
			{
				byte address = 0x40;
				Worker worker = new Worker(USBDevicePID, address);
				if (b_IsDeviceOn)
				{
					Thread thread = new Thread(worker.DoGetRegionGainTable);
					thread.Start();
					while (!thread.IsAlive){};
					byte retvalue = 0;
					int count = 0;
					while (retvalue != 0xff)
					{
						retvalue = worker.RequestWait();
						Thread.Sleep(CmdTimeout);
						count++;
						if (count > 200)
						{
							worker.RequestStop();
							break;
						}
					}
					textBoxMSG.Text = "GetRegionGainTable >> raw:" + address.ToString();
					byte[] data = new byte[0x2000];
					worker.RequestRawValue(ref data);
					thread.Abort();
					saveFileDialog1.FileName = "binarydata";
					saveFileDialog1.Filter = "GainTable|*.dat";
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						using (FileStream stream = System.IO.File.Create(saveFileDialog1.FileName))
						{
							BinaryWriter writer = new BinaryWriter(stream);
							writer.Write(data);
						}
					}
					MessageBox.Show("finish");
				}
			}

			private void buttonGetTH_Click_1(object sender, EventArgs e)
			{
				GetTH();
			}

			/// <summary>
			/// Copies the selected listBox2 lines to the clipboard, one per CRLF line;
			/// Clipboard.SetText rejects an empty string, hence the length check.
			/// </summary>
			private void buttonDebugViewer_Click(object sender, EventArgs e)
			{
				StringBuilder builder = new StringBuilder();
				foreach (object item in listBox2.SelectedItems)
				{
					builder.Append(item.ToString() + "\r\n");
				}
				if (builder.Length > 0)
				{
					Clipboard.SetText(builder.ToString());
				}
			}

			/// <summary>
			/// Sends the smoothing level with the lens and driver checkbox states and MouseorPoint;
			/// of the two bytes read back, only the smoothing value is shown.
			/// </summary>
			private void numericUpDownSM_ValueChanged(object sender, EventArgs e)
			{
				if (VID_List.Items.Count > 0)
				{
					VID_List.SelectedIndex = 0;
					ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);
					Worker Worker = new Worker(OpenHIDHandle, checkBoxLens.Checked, checkBoxDriver.Checked, (byte) numericUpDownSM.Value, MouseorPoint);
					Thread thread = new Thread(Worker.DoDriverModeWork);
					thread.Start();
					while (!thread.IsAlive){};
					byte retvalue = 0;
					int count = 0;
					while (retvalue != 0xff)
					{
						retvalue = Worker.RequestWait();
						Thread.Sleep(1);
						count++;
						if (count > CmdTimeout)
						{
							Worker.RequestStop();
							break;
						}
					}
					byte tmode = 0;
					byte tSmooth = 0;
					Worker.RequestSetValue(ref tSmooth, ref tmode);
					textBoxMSG.Text = "Smooth >> :" + tSmooth;
					thread.Abort();
				}
			}

			/// <summary>
			/// Encodes the serial as ASCII into a 60-byte zero-padded buffer. Text longer than 60
			/// bytes is cut off, and non-ASCII characters become '?'.
			/// </summary>
			private void buttonWriteSN_Click(object sender, EventArgs e)
			{
				byte[] SerialNumberbyte = new byte[60];
				byte[] textBytes = Encoding.ASCII.GetBytes(textBoxSerial.Text);
				for (int i = 0; i < 60; i++)
				{
					SerialNumberbyte[i] = 0;
				}
				for (int j = 0; j < textBytes.Length && j < SerialNumberbyte.Length; j++)
				{
					SerialNumberbyte[j] = textBytes[j];
				}
				SaveDeviceSerial(SerialNumberbyte);
			}

			/// <summary>
			/// After the write, the 0x41-byte (65) reply is checked: when byte 1 is 0xfe, 16 bytes
			/// from offset 5 are shown, otherwise the shown buffer stays all zeros.
			/// </summary>
			public void SaveDeviceSerial(byte[] m_SerialNumber)
			{
				if (VID_List.Items.Count > 0)
				{
					VID_List.SelectedIndex = 0;
					ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);
					Worker Worker = new Worker(OpenHIDHandle, m_SerialNumber);
					Thread thread = new Thread(Worker.DoSaveDeviceSerial);
					thread.Start();
					while (!thread.IsAlive){};
					byte retvalue = 0;
					int count = 0;
					while (retvalue != 0xff)
					{
						retvalue = Worker.RequestWait();
						Thread.Sleep(1);
						count++;
						if (count > CmdTimeout)
						{
							Worker.RequestStop();
							break;
						}
					}
					byte[] tData = new byte[0x41];
					byte[] buffer2 = new byte[60];
					Worker.RequestValue(ref tData);
					if (tData[1] == 0xfe)
					{
						Array.Copy(tData, 5, buffer2, 0, 0x10);
					}
					textBoxMSG.Text = "SaveDeviceSerial >> :" + Encoding.Default.GetString(buffer2);
					thread.Abort();
				}
			}

			/// <summary>
			/// Reads the serial the same way. m_SerialNumber is replaced by a new 60-byte buffer
			/// only when a device is listed; otherwise the caller's array is left as passed.
			/// </summary>
			public void GetDeviceSerial(ref byte[] m_SerialNumber)
			{
				if (VID_List.Items.Count > 0)
				{
					VID_List.SelectedIndex = 0;
					ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);
					Worker Worker = new Worker(OpenHIDHandle, m_SerialNumber);
					Thread thread = new Thread(Worker.DoGetDeviceSerial);
					thread.Start();
					while (!thread.IsAlive){};
					byte retvalue = 0;
					int count = 0;
					while (retvalue != 0xff)
					{
						retvalue = Worker.RequestWait();
						Thread.Sleep(1);
						count++;
						if (count > CmdTimeout)
						{
							Worker.RequestStop();
							break;
						}
					}
					byte[] tData = new byte[0x41];
					byte[] buffer2 = new byte[60];
					Worker.RequestValue(ref tData);
					if (tData[1] == 0xfe)
					{
						Array.Copy(tData, 5, buffer2, 0, 0x10);
					}
					m_SerialNumber = buffer2;
					textBoxMSG.Text = "GetDeviceSerial >> :" + Encoding.Default.GetString(buffer2);
					thread.Abort();
				}
			}

			/// <summary>
			/// The 60 returned bytes are decoded with the system default encoding.
			/// </summary>
			private void buttonReadSN_Click(object sender, EventArgs e)
			{
				byte[] m_SerialNumber = new byte[60];
				GetDeviceSerial(ref m_SerialNumber);
				textBoxSerial.Text = Encoding.Default.GetString(m_SerialNumber);
			}

			/// <summary>
			/// Brings the window whose title equals this form's Text to the foreground.
			/// </summary>
			private void textBoxSerial_MouseClick(object sender, MouseEventArgs e)
			{
				IntPtr wHandle = Win32Api.FindWindow(null, Text);
				if (wHandle != IntPtr.Zero)
				{
					Win32Api.SetForegroundWindow(wHandle);
				}
			}

			private void button2_Click_2(object sender, EventArgs e)
			{
			}

			/// <summary>
			/// The 25-point variant always shifts up by 200 regardless of SPType and reads
			/// srcX/srcY indices 0 through 24.
			/// </summary>
			private void pictureBoxCalibration25_Paint(object sender, PaintEventArgs e)
			{
				Pen pen = new Pen(Brushes.Green, 2f);
				Font font = new Font("Arial", 10f);
				SolidBrush brush = new SolidBrush(Color.Red);
				int offset = 10;
				for (int i = 0; i < 25; i++)
				{
					e.Graphics.DrawRectangle(pen, (int)(srcX[i]/64f), (int)(srcY[i]/64f)-200, 5, 5);
					e.Graphics.DrawString("P" + (i+1).ToString(), font, brush, new PointF((int)(srcX[i]/64f)+offset, (int)(srcY[i]/64f)-200+offset));
				}
				pen.Dispose();
				font.Dispose();
				brush.Dispose();
			}

			/// <summary>
			/// Calls Get25Point with 0, 10 and 20 in that order, then repaints the 25-point picture
			/// box.
			/// </summary>
			private void buttonGet25Point_Click(object sender, EventArgs e)
			{
				Get25Point(0);
				Get25Point(10);
				Get25Point(20);
				pictureBoxCalibration25.Refresh();
			}

			/// <summary>
			/// The language menu opens only when MaskOrCalibration is 0.
			/// </summary>
			private void toolStripMenuItemLanguage_Click(object sender, EventArgs e)
			{
				if (MaskOrCalibration == 0)
				{
					CallLangsMenu();
				}
			}

			/// <summary>
			/// Turns the driver off and the mask on before manual calibration begins.
			/// </summary>
			private void calibrationToolStripMenuItem_Click(object sender, EventArgs e)
			{
				checkBoxDriver.Checked = false;
				checkBoxMask.Checked = true;
				ManualCalibration();
			}

			private void penToolStripMenuItem_Click(object sender, EventArgs e)
			{
			}

			private void touchToolStripMenuItem_Click(object sender, EventArgs e)
			{
			}

			/// <summary>
			/// Ceiling orientation sends (1, 0) to DoSetCMOSModeWork; the mirror and flip bytes
			/// read back are shown in the message.
			/// </summary>
			private void radioRearCeiling_CheckedChanged(object sender, EventArgs e)
			{
				if (VID_List.Items.Count > 0)
				{
					VID_List.SelectedIndex = 0;
					ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);
					Worker Worker = new Worker(OpenHIDHandle, (byte) 1, (byte) 0);
					Thread thread = new Thread(Worker.DoSetCMOSModeWork);
					thread.Start();
					while (!thread.IsAlive){};
					byte retvalue = 0;
					int count = 0;
					while (retvalue != 0xff)
					{
						retvalue = Worker.RequestWait();
						Thread.Sleep(1);
						count++;
						if (count > CmdTimeout)
						{
							Worker.RequestStop();
							break;
						}
					}
					byte tFlip = 0;
					byte tMirror = 0;
					Worker.RequestSetValue(ref tMirror, ref tFlip);
					textBoxMSG.Text = "Set CMOS >> D/C :" + tMirror + " ,F/R :" + tFlip;
					thread.Abort();
				}
			}

			/// <summary>
			/// Desktop orientation sends (0, 0) through the same command and read-back as the
			/// ceiling handler.
			/// </summary>
			private void radioRearDesktop_CheckedChanged(object sender, EventArgs e)
			{
				if (VID_List.Items.Count > 0)
				{
					VID_List.SelectedIndex = 0;
					ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, Win32Api.FILE_SHARE_READ | Win32Api.FILE_SHARE_WRITE, false, false, 1);
					Worker Worker = new Worker(OpenHIDHandle, (byte) 0, (byte) 0);
					Thread thread = new Thread(Worker.DoSetCMOSModeWork);
					thread.Start();
					while (!thread.IsAlive){};
					byte retvalue = 0;
					int count = 0;
					while (retvalue != 0xff)
					{
						retvalue = Worker.RequestWait();
						Thread.Sleep(1);
						count++;
						if (count > CmdTimeout)
						{
							Worker.RequestStop();
							break;
						}
					}
					byte tFlip = 0;
					byte tMirror = 0;
					Worker.RequestSetValue(ref tMirror, ref tFlip);
					textBoxMSG.Text = "Set CMOS >> D/C :" + tMirror + " ,F/R :" + tFlip;
					thread.Abort();
				}
			}

			/// <summary>
			/// Runs only after UVCConnect succeeds. It sets MaskOrCalibration to 2 and sends
			/// message 0x8016 to the first of two known windows that exists before starting
			/// AutoCalibration; buttonCancel_Click later sends 0x8017 to the same windows.
			/// </summary>
			private void autoToolStripMenuItem_Click_1(object sender, EventArgs e)
			{
				if (UVCConnect())
				{
					MaskOrCalibration = 2;
					IntPtr wHandle = Win32Api.FindWindow(null, "LightPenIII");
					if (wHandle != IntPtr.Zero)
					{
						Win32Api.SendMessage(wHandle, 0x8016u, IntPtr.Zero, IntPtr.Zero);
					}
					else
					{
						wHandle = Win32Api.FindWindow(null, "LightPen Plus");
						if (wHandle != IntPtr.Zero)
						{
							Win32Api.SendMessage(wHandle, 0x8016u, IntPtr.Zero, IntPtr.Zero);
						}
					}
					AutoCalibration();
				}
			}

			private void buttonSetTestMask_Click(object sender, EventArgs e)
			{
				ManualCalibrationReduceMaskSP15();
			}

			private void buttonGetCMOS_Click(object sender, EventArgs e)
			{
				GetCMOSMode();
			}

			/// <summary>
			/// Shows the device's background value, then its driver lens mode, in two message
			/// boxes.
			/// </summary>
			private void button2_Click_3(object sender, EventArgs e)
			{
				MessageBox.Show("BG=" + GetBackGround().ToString());
				MessageBox.Show("Lens=" + GetDriverLensMode().ToString());
			}

			/// <summary>
			/// Uses the same index mapping as the committed-selection handler but passes false, so
			/// no info box is shown.
			/// </summary>
			private void comboBoxS2_SelectedIndexChanged(object sender, EventArgs e)
			{
				if (b_IsDeviceOn)
				{
					if (comboBoxS2.SelectedIndex == 0)
					{
						PenMode = 0;
					}
					else
					{
						PenMode = 1;
					}
					SwitchPenTouchMode(PenMode, false);
				}
			}

			private void button3_Click(object sender, EventArgs e)
			{
				ManualCalibrationReduceMaskSP15();
			}

			private void toolStripMenuItemViewer_Click(object sender, EventArgs e)
			{
			}

			/// <summary>
			/// While the video device runs, each tick shows NewFrameTest in the preview and keeps
			/// the dialog topmost; _UVCnoPointBmp refers to that same bitmap.
			/// </summary>
			private void Viewtimer1_Tick(object sender, EventArgs e)
			{
				if ((videoDevice != null) && videoDevice.IsRunning)
				{
					_UVCnoPointBmp = NewFrameTest;
					troubleDialg.picturePreviewBox.Image = _UVCnoPointBmp;
					troubleDialg.picturePreviewBox.Update();
					troubleDialg.TopMost = true;
				}
			}

			private void troubleDialg_FormClosed(object sender, FormClosedEventArgs e)
			{
			}

			/// <summary>
			/// Language 6 uses a 9 pt label and others 10 pt, and Language 5 then switches to
			/// defaultKOLangFont. Panel1 is centred, and the four indicators sit 10 px below it at
			/// 1/10, 3/10, 5/10 and 7/10 of its width. For example, a panel at x 200 that is 400
			/// wide places them at 240, 320, 400 and 480.
			/// </summary>
			private void troubleDialg_Load(object sender, EventArgs e)
			{
				troubleDialg.buttonCancel.Text = CloseStr;
				if (Language == 6)
				{
					troubleDialg.label1.Font = new System.Drawing.Font(defaultLangFont, 9f);
				}
				else
				{
					troubleDialg.label1.Font = new System.Drawing.Font(defaultLangFont, 10f);
				}
				if (Language == 5)
				{
					troubleDialg.label1.Font = new System.Drawing.Font(defaultKOLangFont, 10f);
				}
				troubleDialg.label1.Text = ViewerStr;
				// An alpha of 0 makes the button background fully transparent.
				troubleDialg.buttonCancel.BackColor = Color.FromArgb(0, 230, 230, 231);
				troubleDialg.buttonCancel.FlatStyle = FlatStyle.Flat;
				troubleDialg.buttonCancel.FlatAppearance.BorderSize = 0;
				troubleDialg.ExposuretrackBar.Value = 4;
				troubleDialg.panel1.Location = new System.Drawing.Point((troubleDialg.Width / 2) - (troubleDialg.panel1.Width / 2), (troubleDialg.Height / 2) - (troubleDialg.panel1.Height / 2));
				troubleDialg.pictureBoxOK.Location = new System.Drawing.Point(troubleDialg.panel1.Location.X + (troubleDialg.panel1.Width / 10), troubleDialg.panel1.Location.Y + troubleDialg.panel1.Height + 10);
				troubleDialg.pictureBoxNG.Location = new System.Drawing.Point(troubleDialg.panel1.Location.X + ((troubleDialg.panel1.Width / 10) * 3), troubleDialg.panel1.Location.Y + troubleDialg.panel1.Height + 10);
				troubleDialg.pictureBoxNG2.Location = new System.Drawing.Point(troubleDialg.panel1.Location.X + ((troubleDialg.panel1.Width / 10) * 5), troubleDialg.panel1.Location.Y + troubleDialg.panel1.Height + 10);
				troubleDialg.pictureBoxNG3.Location = new System.Drawing.Point(troubleDialg.panel1.Location.X + ((troubleDialg.panel1.Width / 10) * 7), troubleDialg.panel1.Location.Y + troubleDialg.panel1.Height + 10);
			}

			private void troubleDialg_KeyUp(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Escape)
				{
					buttonCancel_Click(null, null);
				}
			}

			/// <summary>
			/// Sends 0x8017 to whichever of the two windows is found, then runs MaskPhotoMode(4)
			/// and disconnects. It waits 5*CmdTimeout ms before ImagePhotoMode(false), then closes
			/// the dialog and re-enables functions.
			/// </summary>
			private void buttonCancel_Click(object sender, EventArgs e)
			{
				IntPtr wHandle = Win32Api.FindWindow(null, "LightPenIII");
				if (wHandle != IntPtr.Zero)
				{
					Win32Api.SendMessage(wHandle, 0x8017u, IntPtr.Zero, IntPtr.Zero);
				}
				else
				{
					wHandle = Win32Api.FindWindow(null, "LightPen Plus");
					if (wHandle != IntPtr.Zero)
					{
						Win32Api.SendMessage(wHandle, 0x8017u, IntPtr.Zero, IntPtr.Zero);
					}
				}
				MaskPhotoMode(4);
				disconnectButton_Click(null, null);
				Thread.Sleep(CmdTimeout * 5);
				ImagePhotoMode(false);
				troubleDialg.Close();
				EnableFunction(true);
			}

			/// <summary>
			/// Shows the released image on mouse up; mouse down shows the pressed image.
			/// </summary>
			private void buttonCancel_MouseUp(object sender, MouseEventArgs e)
			{
				troubleDialg.buttonCancel.BackgroundImage = HIDSP15.Properties.Resources.close_off2;
			}

			private void buttonCancel_MouseDown(object sender, MouseEventArgs e)
			{
				troubleDialg.buttonCancel.BackgroundImage = HIDSP15.Properties.Resources.close_on2;
			}
		}
	
}
