/*
 * Drives an engineering panel for a HID camera device and a UVC video stream on a Windows Forms
 * form. Most device handlers follow the same pattern. Each builds a Worker from the current
 * control values, starts one of its Do...Work methods on a new thread, and polls RequestWait until
 * it returns 255 or CmdTimeout polls pass. It then reads the Worker's Request... results into
 * textBoxMSG and aborts the thread. Setters pass OpenHIDHandle after a ListForHidDevice call,
 * while getters pass USBDevicePID. The video half uses AForge: choosing a device fills the
 * resolution combos, connecting starts frames, each frame is cloned into NewFrameTest for
 * pictureBox1, and timer1 shows the frame count.
 */
using System;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace HIDSP15
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends the collection node count and the input, output and feature report byte lengths,
        /// index counts and caps counts from the HidCaps structure to listBox1 as indented text
        /// lines, with an empty line between groups. It only adds items and does not clear the
        /// list, so calling it twice stacks two copies.
        /// </summary>
        private void ShowHIDDescriptorData(IntPtr ReturnHIDHandle, Win32Api.HidCaps ReturnCapabilities)
        {
            listBox1.Items.Add("HID Capabilities:");
            listBox1.Items.Add("  Number of collection nodes:" + Convert.ToString(ReturnCapabilities.NumberLinkCollectionNodes));
            listBox1.Items.Add("");
            listBox1.Items.Add("  Input:");
            listBox1.Items.Add("     Input report byte length:" + Convert.ToString(ReturnCapabilities.InputReportByteLength));
            listBox1.Items.Add("     Then maximum indices of inpute data :" + Convert.ToString(ReturnCapabilities.NumberInputDataIndices));
            listBox1.Items.Add("     The Number of input caps :" + Convert.ToString(ReturnCapabilities.NumberInputValueCaps));
            listBox1.Items.Add("");
            listBox1.Items.Add("  Output:");
            listBox1.Items.Add("     Output report byte length:" + Convert.ToString(ReturnCapabilities.OutputReportByteLength));
            listBox1.Items.Add("     Then maximum indices of output data :" + Convert.ToString(ReturnCapabilities.NumberOutputDataIndices));
            listBox1.Items.Add("     The Number of output caps :" + Convert.ToString(ReturnCapabilities.NumberOutputValueCaps));
            listBox1.Items.Add("");
            listBox1.Items.Add("  Feature:");
            listBox1.Items.Add("     Feature report byte length:" + Convert.ToString(ReturnCapabilities.FeatureReportByteLength));
            listBox1.Items.Add("     Then maximum indices of feature data :" + Convert.ToString(ReturnCapabilities.NumberFeatureDataIndices));
            listBox1.Items.Add("     The Number of feature caps :" + Convert.ToString(ReturnCapabilities.NumberFeatureValueCaps));
        }

        /// <summary>
        /// Sends the threshold from numeric_TH to the device and shows the value the Worker reports
        /// back. It runs on every Value change, including one made in code such as GetTH, and does
        /// nothing when VID_List is empty.
        /// </summary>
        private void numeric_TH_ValueChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                // Index 0 is selected and ListForHidDevice is called before OpenHIDHandle is read
                // for the Worker, so the Worker gets the handle as it stands after that call.
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                // The cast needs numeric_TH.Value within 0–255: a decimal-to-byte cast drops the
                // fraction and throws OverflowException outside that range.
                Worker ThreadObject = new Worker(OpenHIDHandle, (byte)numeric_TH.Value);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetTHWork));
                // The empty loop after Start spins until the new thread reports alive, so the
                // polling below does not begin before the worker thread is running.
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                // Each pass calls RequestWait, sleeps 1 ms and counts. The loop ends when
                // RequestWait returns 255 or, once Count exceeds CmdTimeout, after RequestStop.
                // With CmdTimeout at 100, the 101st pass stops the worker, so the wait lasts at
                // least about 100 ms.
                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                // The result is read the same way whether the loop ended on 255 or on the timeout
                // branch.
                textBoxMSG.Text = "Threshold >> TH :" + ThreadObject.RequestValue().ToString();

                // Abort ends the worker thread in both cases; the Worker object is only used
                // inside this handler.
                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Sends the shutter checkbox state through DoShutterONOFFModeWork and shows the value the
        /// Worker reports back, with the same start, poll and abort sequence as
        /// numeric_TH_ValueChanged.
        /// </summary>
        private void checkBoxShutter_CheckedChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                // The Worker gets the bool Checked state; CheckedChanged also fires when Checked
                // is set from code, so such an assignment sends the command as well.
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxShutter.Checked);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoShutterONOFFModeWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = "Shutter Open >> :" + ThreadObject.RequestValue().ToString();

                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Sends lens compensation, driver mode, smoothing and MouseorPoint in one DoDriverModeWork
        /// call. Toggling checkBoxLens therefore also resends the current checkBoxDriver state and
        /// numericUpDownSM value.
        /// </summary>
        private void checkBoxLens_CheckedChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                // numericUpDownSM.Value is cast to byte, so the control has to stay within 0–255
                // for the cast to succeed.
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxLens.Checked, checkBoxDriver.Checked, (byte)numericUpDownSM.Value, MouseorPoint);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoDriverModeWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                byte Mode = 0;
                byte SM = 0;
                // RequestSetValue fills both ref bytes from the Worker; SM is shown next to the
                // lens value taken from RequestValue.
                ThreadObject.RequestSetValue(ref SM, ref Mode);
                textBoxMSG.Text = "Lens Compensation Mode >> :" + ThreadObject.RequestValue().ToString() + " , Smooth : " + SM.ToString();

                ThreadExecution.Abort();
            }
        }
        /// <summary>
        /// Reads the driver mode block through DoGetDriverModeWork on USBDevicePID and returns the
        /// byte from RequestSetValue(), also showing it in textBoxMSG. Unlike the setters, it has
        /// no VID_List check and no ListForHidDevice call.
        /// </summary>
        private byte GetSmoothMode()
        {
            Worker ThreadObject = new Worker(USBDevicePID, checkBoxLens.Checked, checkBoxDriver.Checked); //USBDevicePID
            Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoGetDriverModeWork));
            ThreadExecution.Start();
            while (!ThreadExecution.IsAlive) ;

            byte WaitResult = 0;   //0x0 ~ 0xFF;
            int Count = 0;
            while (WaitResult != 255)
            {
                WaitResult = ThreadObject.RequestWait();

                Thread.Sleep(1);
                Count++;
                if (Count > CmdTimeout)
                {
                    ThreadObject.RequestStop();
                    break;
                }
            }
            // The parameterless RequestSetValue overload returns the byte directly instead of
            // filling ref arguments.
            byte GetSM = ThreadObject.RequestSetValue();
            textBoxMSG.Text = "Get SM Mode >> :" + GetSM.ToString();

            ThreadExecution.Abort();

            return GetSM;
        }
        /// <summary>
        /// Runs the same DoGetDriverModeWork read as GetSmoothMode but takes three results:
        /// RequestValue as the returned lens mode, RequestValue2 as the driver free mode for the
        /// message, and RequestSetValue() for numericUpDownSM.
        /// </summary>
        private byte GetDriverLensMode()
        {
            Worker ThreadObject = new Worker(USBDevicePID, checkBoxLens.Checked, checkBoxDriver.Checked); //USBDevicePID
            Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoGetDriverModeWork));
            ThreadExecution.Start();
            while (!ThreadExecution.IsAlive) ;

            byte WaitResult = 0;   //0x0 ~ 0xFF;
            int Count = 0;
            while (WaitResult != 255)
            {
                WaitResult = ThreadObject.RequestWait();

                Thread.Sleep(1);
                Count++;
                if (Count > CmdTimeout)
                {
                    ThreadObject.RequestStop();
                    break;
                }
            }
            byte GetLensMode = ThreadObject.RequestValue();
            byte GetDriverFreeMode = ThreadObject.RequestValue2();
            byte GetSMMode = ThreadObject.RequestSetValue();
            textBoxMSG.Text = "Get Lens Compensation Mode >> :" + GetLensMode.ToString() + "Get Driver Free >> :" + GetDriverFreeMode.ToString();

            ThreadExecution.Abort();
            // Setting numericUpDownSM.Value raises its ValueChanged event when the value differs.
            // It throws ArgumentOutOfRangeException if the byte lies outside the control's
            // Minimum..Maximum. It happens after Abort, once all three results have been read.
            numericUpDownSM.Value = GetSMMode;

            return GetLensMode;
        }

        /// <summary>
        /// Sends the same DoDriverModeWork request as checkBoxLens_CheckedChanged with the same
        /// four values, so either checkbox sends both states. Only the message differs, showing
        /// RequestValue2 instead of RequestValue.
        /// </summary>
        private void checkBoxDriver_CheckedChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxLens.Checked, checkBoxDriver.Checked, (byte)numericUpDownSM.Value, MouseorPoint);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoDriverModeWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                byte Mode = 0;
                byte SM = 0;
                // SM comes back through the first ref argument, matching the order used in
                // checkBoxLens_CheckedChanged.
                ThreadObject.RequestSetValue(ref SM, ref Mode);
                textBoxMSG.Text = "Driver Free >> :" + ThreadObject.RequestValue2().ToString() + "  , Smooth :" + SM.ToString();

                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Sends photo mode on or off together with numericexposure and numericDigital as bytes
        /// through DoSetPhotoModeWork, then shows the mode and the A and D gain bytes the Worker
        /// reports.
        /// </summary>
        private void checkBoxPM_CheckedChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxPM.Checked, (byte)numericexposure.Value, (byte)numericDigital.Value);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetPhotoModeWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                byte DGain = 0;
                byte AGain = 0;
                // The ref order is AGain first, DGain second; swapping the arguments would swap
                // the two numbers shown in the message.
                ThreadObject.RequestSetValue(ref AGain, ref DGain);

                textBoxMSG.Text = "Photo Mode >> " + ThreadObject.RequestValue() + ", A Gain :" + AGain.ToString() + " D Gain :" + DGain.ToString();

                ThreadExecution.Abort();
            }
        }
        /// <summary>
        /// Repeats the checkBoxPM_CheckedChanged request from code with the same controls and
        /// message, so photo mode can be resent without toggling the checkbox.
        /// </summary>
        private void SetPhotoModeAgain()
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxPM.Checked, (byte)numericexposure.Value, (byte)numericDigital.Value);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetPhotoModeWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                byte DGain = 0;
                byte AGain = 0;
                ThreadObject.RequestSetValue(ref AGain, ref DGain);

                textBoxMSG.Text = "Photo Mode >> " + ThreadObject.RequestValue() + ", A Gain :" + AGain.ToString() + " D Gain :" + DGain.ToString();

                ThreadExecution.Abort();
            }
        }

        private void buttonGetTH_Click(object sender, EventArgs e)
        {
            // The int that GetTH returns is discarded here; the visible effect is the updated
            // numeric_TH and textBoxMSG.
            GetTH();
        }
        /// <summary>
        /// Reads the exposure through DoGetExposureWork on USBDevicePID and returns it as an int.
        /// EXP starts at 0 and is filled by ref through RequestIntValue, so whatever the Worker
        /// holds after a timeout is returned unchanged.
        /// </summary>
        private int GetExposure()
        {
            Worker ThreadObject = new Worker(USBDevicePID);  //USBDevicePID
            Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoGetExposureWork));
            ThreadExecution.Start();
            while (!ThreadExecution.IsAlive) ;

            byte WaitResult = 0;   //0x0 ~ 0xFF;
            int Count = 0;
            while (WaitResult != 255)
            {
                WaitResult = ThreadObject.RequestWait();

                Thread.Sleep(1);
                Count++;
                if (Count > CmdTimeout)
                {
                    ThreadObject.RequestStop();
                    break;
                }
            }
            int EXP = 0;
            ThreadObject.RequestIntValue(ref EXP);
            textBoxMSG.Text = "Exposure >> " + EXP.ToString();

            ThreadExecution.Abort();
            return EXP;
        }
        /// <summary>
        /// Reads the threshold from the device, writes it into numeric_TH and returns the control's
        /// value as an int.
        /// </summary>
        private int GetTH()
        {
            Worker ThreadObject = new Worker(USBDevicePID);  //USBDevicePID
            Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoGetTHWork));
            ThreadExecution.Start();
            while (!ThreadExecution.IsAlive) ;

            byte WaitResult = 0;   //0x0 ~ 0xFF;
            int Count = 0;
            while (WaitResult != 255)
            {
                WaitResult = ThreadObject.RequestWait();

                Thread.Sleep(1);
                Count++;
                if (Count > CmdTimeout)
                {
                    ThreadObject.RequestStop();
                    break;
                }
            }
            // Assigning Value raises numeric_TH_ValueChanged when the new value differs, and that
            // handler writes the threshold back through DoSetTHWork if VID_List has items. The
            // assignment throws ArgumentOutOfRangeException if the byte is outside the control's
            // range.
            numeric_TH.Value = ThreadObject.RequestValue();
            textBoxMSG.Text = "Threshold >> TH :" + numeric_TH.Value.ToString();

            ThreadExecution.Abort();
            return (int)numeric_TH.Value;
        }

        /// <summary>
        /// Sends DoResetUSBWork with only the handle and reports completion without reading any
        /// result from the Worker.
        /// </summary>
        private void buttonResetUSB_Click(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoResetUSBWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = "Reser USB >> Done ";

                ThreadExecution.Abort();
            }
            // Read_Write_Thread.Abort sits after the if block, so it runs even when VID_List is
            // empty and no reset was sent.
            Read_Write_Thread.Abort();
        }

        /// <summary>
        /// Requests a shrunk full image, passing numericUpDownPreview as a byte, and shows the
        /// Worker's image in pictureBox1 on every polling pass.
        /// </summary>
        private void buttonfullPreview_Click(object sender, EventArgs e)
        {
            Worker ThreadObject = new Worker(USBDevicePID, (byte)numericUpDownPreview.Value);  //USBDevicePID
            Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoPreviewFullShrunkImageWork));
            ThreadExecution.Start();
            while (!ThreadExecution.IsAlive) ;

            byte WaitResult = 0;   //0x0 ~ 0xFF;
            int Count = 0;
            while (WaitResult != 255)
            {
                WaitResult = ThreadObject.RequestWait();

                // Each pass sleeps CmdTimeout ms rather than 1 ms, and the cap is a fixed 100
                // passes. The longest wait is therefore about 101 × CmdTimeout ms; with CmdTimeout
                // at 50, that is just over 5 s.
                Thread.Sleep(CmdTimeout);
                Count++;
                // The latest RequestFullImageValue is assigned and repainted on every pass, not
                // only after the loop.
                pictureBox1.Image = ThreadObject.RequestFullImageValue();
                pictureBox1.Refresh();
                if (Count > 100)
                {
                    ThreadObject.RequestStop();
                    break;
                }
            }
            // Read once more after the loop so the last image the Worker holds replaces the one
            // shown during polling.
            pictureBox1.Image = ThreadObject.RequestFullImageValue();
            textBoxMSG.Text = "Full Preview >> Done ";

            ThreadExecution.Abort();
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Sends the background checkbox state and numeric_Background as a byte through
        /// DoSetBGModeWork. The ref results come back as Mode first, then Frame.
        /// </summary>
        private void checkBoxBG_CheckedChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxBG.Checked, (byte)numeric_Background.Value);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetBGModeWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                byte Frame = 0;
                byte Mode = 0;
                ThreadObject.RequestSetValue(ref Mode, ref Frame);
                textBoxMSG.Text = "BG Mode >> :" + Mode.ToString() + " ,Frame :" + Frame.ToString();

                ThreadExecution.Abort();
            }
        }
        /// <summary>
        /// Reads the background settings on USBDevicePID and returns only Mode; Frame is shown in
        /// textBoxMSG but not returned.
        /// </summary>
        private byte GetBackGround()
        {
            Worker ThreadObject = new Worker(USBDevicePID);  //USBDevicePID
            Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoGetBGModeWork));
            ThreadExecution.Start();
            while (!ThreadExecution.IsAlive) ;

            byte WaitResult = 0;   //0x0 ~ 0xFF;
            int Count = 0;
            while (WaitResult != 255)
            {
                WaitResult = ThreadObject.RequestWait();

                Thread.Sleep(1);
                Count++;
                if (Count > CmdTimeout)
                {
                    ThreadObject.RequestStop();
                    break;
                }
            }
            byte Frame = 0;
            byte Mode = 0;
            ThreadObject.RequestSetValue(ref Mode, ref Frame);
            textBoxMSG.Text = "BG Mode >> :" + Mode.ToString() + " ,Frame :" + Frame.ToString();

            ThreadExecution.Abort();
            return Mode;
        }

        /// <summary>
        /// Sends the same request as checkBoxBG_CheckedChanged, so changing the frame value also
        /// resends the current checkbox state.
        /// </summary>
        private void numeric_Background_ValueChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxBG.Checked, (byte)numeric_Background.Value);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetBGModeWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                byte Frame = 0;
                byte Mode = 0;
                ThreadObject.RequestSetValue(ref Mode, ref Frame);
                textBoxMSG.Text = "BG Mode >> :" + Mode.ToString() + " , Frame :" + Frame.ToString();

                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Shuts the application down: hides the form, aborts Read_Write_Thread, hides the tray
        /// icon and disposes its icon, then ends the process.
        /// </summary>
        private void Exit()
        {
            this.Visible = false;  //止程式執行過程中，也要將NotifyIcon狀態關掉才能正常關閉   
            Read_Write_Thread.Abort();
            notifyIcon1.Visible = false;
            notifyIcon1.Icon.Dispose();
            // Environment.Exit ends the process without returning to the caller, so every step
            // that has to happen on exit is placed before it.
            Environment.Exit(Environment.ExitCode);
            Application.Exit();
        }

        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Sends the mask enable state with MaskBuffer through DoSetMaskWork. It then copies the
        /// mask points the Worker reports back into MaskBuffer and shows them.
        /// </summary>
        private void checkBoxMask_CheckedChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxMask.Checked, MaskBuffer);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetMaskWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }

                // MaskBuffer is passed by ref, so RequestMask can replace the array itself. The
                // lines below read entries 0 to 7, so the array needs at least eight points.
                ThreadObject.RequestMask(ref MaskBuffer);
                textBoxMSG.Text = "Mask Mode >> " + ThreadObject.RequestValue().ToString() + " , " +
                    MaskBuffer[0].X.ToString() + "," + MaskBuffer[0].Y.ToString() + "|" +
                    MaskBuffer[1].X.ToString() + "," + MaskBuffer[1].Y.ToString() + "|" +
                    MaskBuffer[2].X.ToString() + "," + MaskBuffer[2].Y.ToString() + "|" +
                    MaskBuffer[3].X.ToString() + "," + MaskBuffer[3].Y.ToString();
                // textBoxMSG carries only the first four points, while labelM1 to labelM8 show all
                // eight, each as X,Y.
                labelM1.Text = MaskBuffer[0].X.ToString() + "," + MaskBuffer[0].Y.ToString();
                labelM2.Text = MaskBuffer[1].X.ToString() + "," + MaskBuffer[1].Y.ToString();
                labelM3.Text = MaskBuffer[2].X.ToString() + "," + MaskBuffer[2].Y.ToString();
                labelM4.Text = MaskBuffer[3].X.ToString() + "," + MaskBuffer[3].Y.ToString();
                labelM5.Text = MaskBuffer[4].X.ToString() + "," + MaskBuffer[4].Y.ToString();
                labelM6.Text = MaskBuffer[5].X.ToString() + "," + MaskBuffer[5].Y.ToString();
                labelM7.Text = MaskBuffer[6].X.ToString() + "," + MaskBuffer[6].Y.ToString();
                labelM8.Text = MaskBuffer[7].X.ToString() + "," + MaskBuffer[7].Y.ToString();

                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Sends numeric_AGain as one byte through DoSetAGainWork and shows the gain the Worker
        /// reports back.
        /// </summary>
        private void numeric_AGain_ValueChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, (byte)numeric_AGain.Value);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetAGainWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = "A Gain >> Gain :" + ThreadObject.RequestValue().ToString();

                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Sends the exposure as two bytes and rebuilds the shown value from the two bytes the
        /// Worker returns.
        /// </summary>
        private void numeric_exposure_ValueChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                int Exposure = (int)numeric_exposure.Value;

                // Low byte first, then high byte: 300 becomes 44 and 1. Only bits 0–15 are sent,
                // so 70000 goes out as 4464.
                Worker ThreadObject = new Worker(OpenHIDHandle, (byte)(Exposure & 0xFF), (byte)(Exposure >> 8 & 0xFF));
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetExposureWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }

                byte LBInt = 0;
                byte HBInt = 0;
                ThreadObject.RequestSetValue(ref LBInt, ref HBInt);
                // HBInt * 256 + LBInt reverses the split above; 1 and 44 give 300.
                textBoxMSG.Text = "Exposure >> " + (HBInt * 256 + LBInt).ToString();

                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Sends DoSetProjectorScaleWork with only the handle and no value, and reads no result;
        /// the message is fixed text.
        /// </summary>
        private void ProjectorDisable()
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetProjectorScaleWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = "DisableProjectorScale >> ";

                ThreadExecution.Abort();
            }

        }

        /// <summary>
        /// Sends the region gain checkbox state through DoRegionGainWork and shows the value the
        /// Worker reports back.
        /// </summary>
        private void checkBoxRegionGain_CheckedChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, checkBoxRegionGain.Checked);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoRegionGainWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = "Region Gain >> :" + ThreadObject.RequestValue().ToString();

                ThreadExecution.Abort();
            }
        }

        /// <summary>
        /// Sends numeric_Pixelsthreshold as a byte through DoSetPixelsTHWork; the cast needs the
        /// value within 0–255.
        /// </summary>
        private void numeric_Pixelsthreshold_ValueChanged(object sender, EventArgs e)
        {
            if (VID_List.Items.Count > 0)
            {
                VID_List.SelectedIndex = 0;
                ListForHidDevice(CompareDevice, DeviceType_List.Text, Win32Api.GENERIC_READ | Win32Api.GENERIC_WRITE, 3, false, false, 1);
                Worker ThreadObject = new Worker(OpenHIDHandle, (byte)numeric_Pixelsthreshold.Value);
                Thread ThreadExecution = new Thread(new ThreadStart(ThreadObject.DoSetPixelsTHWork));
                ThreadExecution.Start();
                while (!ThreadExecution.IsAlive) ;

                byte WaitResult = 0;   //0x0 ~ 0xFF;
                int Count = 0;
                while (WaitResult != 255)
                {
                    WaitResult = ThreadObject.RequestWait();

                    Thread.Sleep(1);
                    Count++;
                    if (Count > CmdTimeout)
                    {
                        ThreadObject.RequestStop();
                        break;
                    }
                }
                textBoxMSG.Text = "Pixels TH >> " + ThreadObject.RequestValue().ToString();

                ThreadExecution.Abort();
            }
        }
        /// <summary>
        /// Builds a VideoCaptureDevice for the chosen entry and refills the resolution combos.
        /// devicesCombo's indexes have to line up with videoDevices for the lookup to pick the
        /// matching moniker.
        /// </summary>
        private void devicesCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (videoDevices.Count != 0)
            {
                // get enumerated video device moniker string
                string deviceMoniker = videoDevices[devicesCombo.SelectedIndex].MonikerString;

                // A new device object replaces videoDevice on every selection, and its
                // capabilities are read right after.
                videoDevice = new VideoCaptureDevice(deviceMoniker);
                EnumeratedSupportedFrameSizes(videoDevice);

            }
        }
        /// <summary>
        /// Fills videoResolutionsCombo and snapshotResolutionsCombo with one "W x H" entry per
        /// capability, in array order. A combo index therefore maps straight to videoCapabilities
        /// or snapshotCapabilities in connectButton_Click.
        /// </summary>
        private void EnumeratedSupportedFrameSizes(VideoCaptureDevice videoDevice)
        {
            // The cursor is reset in the finally block, so it returns to default even if reading
            // the capabilities throws.
            this.Cursor = Cursors.WaitCursor;

            videoResolutionsCombo.Items.Clear();
            snapshotResolutionsCombo.Items.Clear();

            try
            {
                videoCapabilities = videoDevice.VideoCapabilities;
                snapshotCapabilities = videoDevice.SnapshotCapabilities;

                foreach (VideoCapabilities capability in videoCapabilities)
                {
                    videoResolutionsCombo.Items.Add(string.Format("{0} x {1}",
                        capability.FrameSize.Width, capability.FrameSize.Height));
                }

                foreach (VideoCapabilities capability in snapshotCapabilities)
                {
                    snapshotResolutionsCombo.Items.Add(string.Format("{0} x {1}",
                        capability.FrameSize.Width, capability.FrameSize.Height));
                }

                // With no capabilities, the placeholder item keeps the combo non-empty, so
                // SelectedIndex = 0 below stays valid. connectButton_Click checks Length and skips
                // the array lookup in that case.
                if (videoCapabilities.Length == 0)
                {
                    videoResolutionsCombo.Items.Add("Not supported");
                }
                if (snapshotCapabilities.Length == 0)
                {
                    snapshotResolutionsCombo.Items.Add("Not supported");
                }

                videoResolutionsCombo.SelectedIndex = 0;
                snapshotResolutionsCombo.SelectedIndex = 0;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Starts the stream. When videoDevice exists, it applies the selected resolutions and
        /// starts it. Otherwise LoadUVC is tried first, and a message box is shown if it returns
        /// false.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            if (videoDevice != null)
            {
                // The combo index is used directly as an array index, relying on
                // EnumeratedSupportedFrameSizes having filled the combo in capability order.
                if ((videoCapabilities != null) && (videoCapabilities.Length != 0))
                {
                    // check for supported video sizef
                    videoDevice.VideoResolution = videoCapabilities[videoResolutionsCombo.SelectedIndex];
                }
                if ((snapshotCapabilities != null) && (snapshotCapabilities.Length != 0))
                {
                    // check for supported snapshot sizes
                    videoDevice.ProvideSnapshots = true;
                    videoDevice.SnapshotResolution = snapshotCapabilities[snapshotResolutionsCombo.SelectedIndex];
                }
                // start...
                textBoxMSG.Text = "UVC ON >>";
                EnableConnectionControls(false);
                label14.Text = "裝置運作中...";
                // The frame handler is attached before Start so that every frame is delivered to
                // videoDevice_NewFrame; timer1 then drives the frame count in label14.
                videoDevice.NewFrame += new AForge.Video.NewFrameEventHandler(videoDevice_NewFrame);
                videoDevice.Start();
                timer1.Enabled = true;
            }
            else
            {
                // Repeats the setup of the branch above, but only after LoadUVC returns true; the
                // code then uses videoDevice and the capability arrays as they stand after that
                // call.
                bool DeviceUVCOn = false;
                DeviceUVCOn = LoadUVC();
                if (!DeviceUVCOn)
                {
                    UserAboutBox(this.Text, NoDevice, "OK", 1);
                }
                else
                {
                    if ((videoCapabilities != null) && (videoCapabilities.Length != 0))
                    {
                        // check for supported video sizef
                        videoDevice.VideoResolution = videoCapabilities[videoResolutionsCombo.SelectedIndex];
                    }
                    if ((snapshotCapabilities != null) && (snapshotCapabilities.Length != 0))
                    {
                        // check for supported snapshot sizes
                        videoDevice.ProvideSnapshots = true;
                        videoDevice.SnapshotResolution = snapshotCapabilities[snapshotResolutionsCombo.SelectedIndex];
                    }
                    // start...
                    textBoxMSG.Text = "UVC ON >>";
                    EnableConnectionControls(false);
                    label14.Text = "裝置運作中...";
                    videoDevice.NewFrame += new AForge.Video.NewFrameEventHandler(videoDevice_NewFrame);
                    videoDevice.Start();
                    timer1.Enabled = true;
                }
            }
        }

        // Close current video source, if it is alredy running
        private void CloseOldVideoSource()
        {
            // Only a running device is stopped and cleared; a device that exists but is not
            // running stays in videoDevice, so the next connect uses it directly.
            if (videoDevice != null)
            {
                if (videoDevice.IsRunning)
                {
                    // SignalToStop asks the capture thread to stop and returns without waiting for
                    // it to end.
                    videoDevice.SignalToStop();                   
                    videoDevice = null;
                }
            }
        }
        /// <summary>
        /// This runs on the capture thread. AForge disposes the frame after the handlers return, so
        /// it is cloned before use. NewFrameTest gets a second clone that outlives this call; the
        /// first is disposed at the end.
        /// </summary>
        private void videoDevice_NewFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)
        {
            Bitmap NewFrame;
            NewFrame = (Bitmap)eventArgs.Frame.Clone();

            // In auto mode the clone is only stored in NewFrameTest for other code to use;
            // otherwise it is also pushed to the picture box.
            if (ReadyforAuto == true)
            {
                NewFrameTest = (Bitmap)NewFrame.Clone();
            }
            else
            {
                NewFrameTest = (Bitmap)NewFrame.Clone();
                // Invoke runs UpdatePIC on the UI thread and blocks this capture thread until it
                // returns, so the next frame waits for the repaint.
                this.Invoke(new MyDelegate(this.UpdatePIC));
            }
            NewFrame.Dispose();
        }
        /// <summary>
        /// Runs on the UI thread through Invoke from videoDevice_NewFrame: shows NewFrameTest in
        /// pictureBox1 and puts redpoints into labelPOINT.
        /// </summary>
        public void UpdatePIC()
        {
            pictureBox1.Image = NewFrameTest;
            pictureBox1.Refresh();
            labelPOINT.Text = redpoints.ToString();
        }

        private void disconnectButton_Click(object sender, EventArgs e)
        {
            // The stream is stopped first, then the picture box is painted green so the last frame
            // does not stay on screen.
            UVCdisconnect();
            ClearBackground();
        }
        /// <summary>
        /// Creates a 640×480 ARGB bitmap filled with green. The Graphics is disposed before the
        /// bitmap is handed to pictureBox1, which keeps using the bitmap.
        /// </summary>
        private void ClearBackground()
        {
            Bitmap background = new Bitmap(640, 480, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(background);
            g.Clear(Color.Green);
            g.Dispose();

            pictureBox1.Image = background;
            pictureBox1.Refresh();
        }
        /// <summary>
        /// Only acts when a device is running. It stops timer1 first so a later tick does not
        /// overwrite label14, then stops the source and re-enables the connection controls.
        /// </summary>
        private void UVCdisconnect()
        {
            if (videoDevice != null && videoDevice.IsRunning == true)
            {
                timer1.Enabled = false;
                textBoxMSG.Text = "UVC OFF >>";
                label14.Text = "裝置停止中";
                this.CloseOldVideoSource();
                this.EnableConnectionControls(true);
            }
        }
        /// <summary>
        /// Saves the image shown in pictureBox1 in the format picked in the save dialog; when no
        /// image is shown, it only writes a message.
        /// </summary>
        private void buttonSnapShot_Click(object sender, EventArgs e)
        {
            Bitmap SNAP = new Bitmap(640, 480, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            if (pictureBox1.Image != null)
            {
                SNAP = (Bitmap)pictureBox1.Image;
                DateTime DT = DateTime.Now;
                // The name joins year, month, day, hour and minute without zero-padding, so month
                // 1 with day 12 and month 11 with day 2 both give the same digits 112 after the
                // year.
                String str = DT.Year.ToString() + DT.Month.ToString() + DT.Day.ToString() + DT.Hour.ToString() + DT.Minute.ToString();
                saveFileDialog1.FileName = str; //Customized save name
                saveFileDialog1.Filter = "PNG|*.png|BMP|*.bmp|Gif |*.gif|JPG|*.jpg";

                if (SNAP != null && saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex is 1-based, so FilterIndex - 1 picks from an array listed in the
                    // same order as Filter: index 1 saves PNG and index 4 saves JPEG.
                    SNAP.Save(saveFileDialog1.FileName, new System.Drawing.Imaging.ImageFormat[] { System.Drawing.Imaging.ImageFormat.Png, System.Drawing.Imaging.ImageFormat.Bmp, System.Drawing.Imaging.ImageFormat.Gif, System.Drawing.Imaging.ImageFormat.Jpeg }[saveFileDialog1.FilterIndex - 1]);
                }
            }
            else
            {
                textBoxMSG.Text = "UVC Live Viewer >> 裝置停止中";
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (videoDevice != null)          //為了要解決當UVC掛掉時 不可以按的問題
            {
                if (videoDevice.IsRunning == true)
                {
                    int FPS = 0;
                    // AForge's FramesReceived counts frames since the property was last read and
                    // restarts on each read. The label therefore shows frames per tick, which
                    // equals frames per second only when timer1 ticks once a second.
                    FPS = videoDevice.FramesReceived;
                    label14.Text = FPS.ToString() + " FPS";
                    // autoMsgDialg's start button is enabled once a tick sees frames arriving and
                    // disabled again whenever a tick sees none.
                    if (autoMsgDialg.buttonStart.Enabled == false && FPS != 0)
                    {
                        autoMsgDialg.buttonStart.Enabled = true;
                    }
                    else if (FPS == 0)
                    {
                        autoMsgDialg.buttonStart.Enabled = false;
                    }
                }
            }
        }
    }
}
