/*
 * Runs an automatic camera calibration: it samples a bright frame to choose a camera exposure
 * step, captures pattern-on and pattern-off frames after key presses, and uses frame differences
 * to find a working region and a set of dot positions. Control moves through a retry stage that
 * reconnects the camera when the sampled patch is black, then the exposure setting, the three
 * captures, filtering and blob search, and finally either writing nine scaled and offset
 * calibration points or showing a failure dialog. State is shared through form fields: the
 * captured bitmaps, errorcounter, the loop counters x and y, and flags such as MaskOrCalibration,
 * IntoCalibration and calibrationState, which both exit paths reset. The captures depend on the
 * order of keystrokes, waits and frame reads, and the camera must already be running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using Microsoft.VisualBasic.CompilerServices;

namespace HIDSP15 {
    public partial class MainForm : Form
    {
        /// <summary>
        /// The ref parameter _Points is neither read nor written in this body. Results reach the
        /// rest of the form through fields, the calibration data call, saved images and dialogs.
        /// </summary>
        private bool ImageCalibrationProcess(ref Point[] _Points)
        {
            bool flag = false;
            // Both conditions must hold before anything else runs: the video device must be
            // running and ImagePhotoMode(true) must report success. If either fails, control falls
            // straight to the final return.
            if (this.videoDevice.IsRunning && this.ImagePhotoMode(true))
            {
                // This is the base wait in milliseconds. The ON and OFF captures also wait half of
                // it, rounded, which is 250.
                int milliseconds = 500;
                int whiteLevel = 0;
                bool frameFound = false;
                // The body runs at least once, as a do-while, and repeats while the shared
                // errorcounter stays below 3. errorcounter is not cleared on entry, so a value
                // already at 3 or more still allows exactly one pass.
                do
                {
                    // SendWait delivers the W keystroke to the active window and waits for it to
                    // be processed. The half-second pause that follows comes before any frame is
                    // read.
                    SendKeys.SendWait("W");
                    Thread.Sleep(milliseconds);
                    // Each of the ten reads of NewFrameTest overwrites the one before it. The
                    // white image is replaced again after the two-frame merge below, so these
                    // reads pass over frames without keeping any of them.
                    for (int k = 0; k < 10; k++)
                    {
                        this._UVCWhiteBmp = this.NewFrameTest;
                    }
                    // Two frames half a second apart go to LoadMaskImageALLSP12New. Its result
                    // becomes the white image that is sampled here and later compared in the
                    // region search, unless an exposure branch replaces it first.
                    this._UVCPointBmpTemp1 = this.NewFrameTest;
                    Thread.Sleep(milliseconds);
                    this._UVCPointBmpTemp2 = this.NewFrameTest;
                    this._UVCWhiteBmp = this.LoadMaskImageALLSP12New(this._UVCPointBmpTemp1, this._UVCPointBmpTemp2);
                    if (this.OutputResult)
                    {
                        // With OutputResult set, each pass saves the merged white image under the
                        // same fixed name, so only the file from the last pass remains.
                        this._UVCWhiteBmp.Save(Application.StartupPath + @"\White.PNG");
                    }
                    float greenSum = 0f;
                    // The sample area defaults to the full 640 by 480 frame for models other than
                    // 15 and 12. Those two models use a 10 by 10 patch whose corner depends on
                    // CMOSProjectorMode, and for model 12 both modes give the same patch.
                    Rectangle rect = new Rectangle(0, 0, 640, 480);
                    if (this.SPType == 15)
                    {
                        if (this.CMOSProjectorMode == 0)
                        {
                            rect = new Rectangle(0x13b, 50, 10, 10);
                        }
                        else
                        {
                            rect = new Rectangle(0x13b, 0x195, 10, 10);
                        }
                    }
                    else if (this.SPType == 12)
                    {
                        if (this.CMOSProjectorMode == 0)
                        {
                            rect = new Rectangle(0x27b, 0xf5, 10, 10);
                        }
                        else
                        {
                            rect = new Rectangle(0x27b, 0xf5, 10, 10);
                        }
                    }
                    // The patch is a separate clone, read with GetPixel and disposed straight
                    // afterwards, so the white image itself is not altered by the sampling.
                    Bitmap patch = this._UVCWhiteBmp.Clone(rect, System.Drawing.Imaging.PixelFormat.Undefined);
                    // The loops use the form fields y and x as counters, so both hold 10 when the
                    // loops finish. Each counter starts at 1 and stops before 10, which reads a 9
                    // by 9 grid of 81 pixels and matches the divisor of 81.
                    this.y = 1;
                    while (this.y < 10)
                    {
                        this.x = 1;
                        while (this.x < 10)
                        {
                            greenSum += patch.GetPixel(this.x, this.y).G;
                            this.x++;
                        }
                        this.y++;
                    }
                    patch.Dispose();
                    // whiteLevel is the mean green value, truncated to an int, in the range 0 to
                    // 255. For example, 81 pixels of green 200 sum to 16200, and 16200 / 81 gives
                    // 200. A fully black patch gives 0, which triggers the reconnect attempts.
                    whiteLevel = (int)(greenSum / 81f);
                    // Any nonzero level counts as a usable frame and leaves the do-while before
                    // errorcounter is incremented.
                    if (whiteLevel != 0)
                    {
                        frameFound = true;
                        break;
                    }
                    // It cycles photo mode and reconnects until UVCConnect returns true, at most
                    // three times, so a camera that never reconnects ends in the failure box below.
                    for (int retry = 0; retry < 3; retry++)
                    {
                        this.ImagePhotoMode(false);
                        Thread.Sleep(milliseconds);
                        this.ImagePhotoMode(true);
                        this.disconnectButton_Click(null, null);
                        Thread.Sleep(milliseconds);
                        if (this.UVCConnect())
                        {
                            break;
                        }
                    }
                    // One count is added for each zero sample, whether or not the reconnect
                    // succeeded, so three black samples end the loop.
                    this.errorcounter++;
                }
                while (this.errorcounter < 3);
                // Only the OK result leaves the method here. With any other result it continues
                // with whiteLevel equal to 0, which lands in the darkest exposure branch below.
                if (!frameFound)
                {
                    // errorcounter is cleared only on this failure path, just before the dialog is
                    // shown.
                    this.errorcounter = 0;
                    Cursor.Show();
                    DialogResult result = UserResetBoxFail("Info.", this.Msg_UVCERROR, this.OKStr, this.CancelStr, false, this.Language);
                    if (result == DialogResult.OK)
                    {
                        // On OK the form is minimised, the camera disconnected, and the
                        // calibration form closed and disposed. The calibration flags and pen mode
                        // are then restored and the method returns before any pattern capture.
                        base.WindowState = FormWindowState.Minimized;
                        this.disconnectButton_Click(null, null);
                        this.ImageCalibrationForm.timershow.Enabled = true;
                        this.ImageCalibrationForm.Close();
                        this.ImageCalibrationForm.Dispose();
                        this.MaskOrCalibration = 0;
                        this.cursorControl = true;
                        this.IntoCalibration = false;
                        this.SwitchPenTouchMode(this.PenMode, false);
                        Thread.Sleep(1000);
                        this.calibrationState = 0;
                        return flag;
                    }
                }
                // exposureStep is sent to MaskPhotoMode, and a brighter white sample gives a lower
                // step. With model 15, whiteLevel 181 to 245 gives 3, 246 to 254 gives 2, and 255
                // gives 0. With model 12 the same ranges give 3, 2, 1 and 0. For any other model
                // exposureStep stays 0 in every range.
                int exposureStep = 0;
                // Each brightness range sends the same exposure step to MaskPhotoMode twice, with
                // 200 ms waits, and then reads one fresh frame into the white image. That single
                // frame replaces the merged frame that was sampled, and it is the white image the
                // region search later compares.
                if (whiteLevel <= 180)
                {
                    if (this.SPType == 15)
                    {
                        // For model 15 the step rises by one for every 20 levels below 180, and
                        // the division truncates. Examples: whiteLevel 180 gives 4, whiteLevel 100
                        // gives 4 + 4 = 8, and whiteLevel 0 gives 4 + 9 = 13.
                        exposureStep = 4 + (int)((180f - whiteLevel) / 20f);
                    }
                    else if (this.SPType == 12)
                    {
                        // Model 12 uses a flat step of 3 for every level up to 180. It lacks the
                        // per-20 rise that model 15 uses in this range.
                        exposureStep = 3;
                    }
                    // Convert.ToByte is checked, but the largest step reachable here is 13, at
                    // whiteLevel 0, so the value always fits in a byte.
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this._UVCWhiteBmp = this.NewFrameTest;
                }
                else if ((whiteLevel > 180) && (whiteLevel <= 245))
                {
                    if (this.SPType == 15)
                    {
                        exposureStep = 3;
                    }
                    else if (this.SPType == 12)
                    {
                        exposureStep = 2;
                    }
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this._UVCWhiteBmp = this.NewFrameTest;
                }
                else if ((whiteLevel > 245) && (whiteLevel < 0xff))
                {
                    if (this.SPType == 15)
                    {
                        exposureStep = 2;
                    }
                    else if (this.SPType == 12)
                    {
                        exposureStep = 1;
                    }
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this._UVCWhiteBmp = this.NewFrameTest;
                }
                else if (whiteLevel == 0xff)
                {
                    // A saturated sample of exactly 255 gives step 0 for every model.
                    exposureStep = 0;
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this.MaskPhotoMode(Convert.ToByte(exposureStep));
                    Thread.Sleep(200);
                    this._UVCWhiteBmp = this.NewFrameTest;
                }
                // The S keystroke starts the ON capture. Five frames are read and discarded, since
                // each overwrites _UVCPointBmp and that field is replaced after the merges. Then
                // three frames about 250 ms apart are merged in pairs: the first with the second,
                // then that result with the third.
                SendKeys.SendWait("S");
                Thread.Sleep(milliseconds);
                for (int j = 0; j < 5; j++)
                {
                    this._UVCPointBmp = this.NewFrameTest;
                }
                Thread.Sleep(milliseconds);
                this._UVCPointBmpTemp1 = this.NewFrameTest;
                Thread.Sleep((int)Math.Round(milliseconds / 2.0));
                this._UVCPointBmpTemp2 = this.NewFrameTest;
                Thread.Sleep((int)Math.Round(milliseconds / 2.0));
                this._UVCPointBmpTemp3 = this.NewFrameTest;
                this._UVCPointBmpTempFinal = this.LoadMaskImageALLSP12New(this._UVCPointBmpTemp1, this._UVCPointBmpTemp2);
                this._UVCPointBmp = this.LoadMaskImageALLSP12New(this._UVCPointBmpTempFinal, this._UVCPointBmpTemp3);
                // LevelsLinear stretches the input range 30 to 250 onto the full 0 to 255 output
                // in each channel. Values at or below 30 become 0 and values at or above 250
                // become 255. A value of 140 maps to about 127, since (140 - 30) * 255 / 220 is
                // about 127.5.
                LevelsLinear linear = new LevelsLinear();
                linear.InRed = new IntRange(30, 250);
                linear.InGreen = new IntRange(30, 250);
                linear.InBlue = new IntRange(30, 250);
                if (this.EnableStretchfilter)
                {
                    // The stretch is applied in place, and only when EnableStretchfilter is set.
                    // The same filter object is reused for the OFF image, so both images get the
                    // same mapping before they are subtracted.
                    linear.ApplyInPlace(this._UVCPointBmp);
                }
                // The H keystroke starts the OFF capture. It uses the same three-frame timing and
                // pairwise merge as the ON image, but skips the five discarded reads.
                SendKeys.SendWait("H");
                Thread.Sleep(milliseconds);
                this._UVCPointBmpTemp1 = this.NewFrameTest;
                Thread.Sleep((int)Math.Round(milliseconds / 2.0));
                this._UVCPointBmpTemp2 = this.NewFrameTest;
                Thread.Sleep((int)Math.Round(milliseconds / 2.0));
                this._UVCPointBmpTemp3 = this.NewFrameTest;
                this._UVCPointBmpTempFinal = this.LoadMaskImageALLSP12New(this._UVCPointBmpTemp1, this._UVCPointBmpTemp2);
                this._UVCnoPointBmp = this.LoadMaskImageALLSP12New(this._UVCPointBmpTempFinal, this._UVCPointBmpTemp3);
                if (this.EnableStretchfilter)
                {
                    linear.ApplyInPlace(this._UVCnoPointBmp);
                }
                DateTime now = DateTime.Now;
                // str joins month, day, hour, minute and second without zero padding. For example,
                // 5 March at 09:07:03 gives 3, 5, 9, 7 and 3, and the prefix 35973.
                string str = now.Month.ToString() + now.Day.ToString() + now.Hour.ToString() + now.Minute.ToString() + now.Second.ToString();
                if (this.OutputResult)
                {
                    // The white image name carries the exposure step, while the ON and OFF names
                    // carry the measured brightness whiteLevel.
                    this._UVCWhiteBmp.Save(Application.StartupPath + @"\" + str + "_" + Conversions.ToString((int)Conversions.ToByte(exposureStep)) + "-White.PNG");
                    this._UVCPointBmp.Save(Application.StartupPath + @"\" + str + "-" + Conversions.ToString(whiteLevel) + "-ON.PNG");
                    this._UVCnoPointBmp.Save(Application.StartupPath + @"\" + str + "-" + Conversions.ToString(whiteLevel) + "-OFF.PNG");
                }
                // Photo mode is switched off once the white, ON and OFF images are held. From here
                // on the work uses only the stored bitmaps.
                this.ImagePhotoMode(false);
                this.ReadyforAuto = false;
                this.checkBoxLens.Checked = true;
                // Message 0x8017 goes to whichever of two windows is found by exact title. The
                // second title is tried only when the first is absent, and if neither window
                // exists nothing is sent.
                IntPtr ptr = Win32Api.FindWindow(null, "LightPenIII");
                if (ptr != IntPtr.Zero)
                {
                    Win32Api.SendMessage(ptr, 0x8017, IntPtr.Zero, IntPtr.Zero);
                }
                else
                {
                    ptr = Win32Api.FindWindow(null, "LightPen Plus");
                    if (ptr != IntPtr.Zero)
                    {
                        Win32Api.SendMessage(ptr, 0x8017, IntPtr.Zero, IntPtr.Zero);
                    }
                }
                // If either captured image is null, the whole analysis is skipped, including the
                // flag resets at its end, and the method returns.
                if ((this._UVCnoPointBmp != null) && (this._UVCPointBmp != null))
                {
                    // pointArray3 starts as four points at (0,0). It is drawn and used as is
                    // unless a qualifying blob fills it in.
                    GraphicsPath path = new GraphicsPath();
                    Point[] pointArray3 = new Point[4];
                    // The region image is the difference of the white and OFF images at threshold
                    // 30. It is then cleaned by a median filter, one erosion and three dilations,
                    // in that order: the erosion removes thin specks before the repeated dilation
                    // grows what remains.
                    this.ResearchPICGain = this.PreImageDeltaProcess(this._UVCWhiteBmp, this._UVCnoPointBmp, 30);
                    Median median = new Median(2);
                    this.ResearchPICGain = median.Apply(this.ResearchPICGain);
                    Erosion erosion = new Erosion();
                    this.ResearchPICGain = erosion.Apply(this.ResearchPICGain);
                    Dilatation dilatation = new Dilatation();
                    this.ResearchPICGain = dilatation.Apply(this.ResearchPICGain);
                    this.ResearchPICGain = dilatation.Apply(this.ResearchPICGain);
                    this.ResearchPICGain = dilatation.Apply(this.ResearchPICGain);
                    // BlobCounter keeps blobs at least 100 wide and 100 high. With
                    // ObjectsOrder.Size it lists them largest first, so the loop below settles on
                    // the biggest blob that passes its own test.
                    BlobCounter blobCounter = new BlobCounter();
                    blobCounter.MinHeight = 100;
                    blobCounter.MinWidth = 100;
                    blobCounter.ObjectsOrder = ObjectsOrder.Size;
                    blobCounter.ProcessImage(this.ResearchPICGain);
                    Rectangle[] rectangleArray = blobCounter.GetObjectsRectangles();
                    int minBlobSize = 100;
                    for (int i = 0; i < rectangleArray.Length; i++)
                    {
                        Rectangle recs = rectangleArray[i];
                        // The test is strictly greater than 100. A blob exactly 100 wide or high,
                        // which BlobCounter still returns, is therefore passed over.
                        if ((recs.Width > minBlobSize) && (recs.Height > minBlobSize))
                        {
                            // Only the blob rectangle is stored, in Active_recs. The polygon
                            // corners come from fixed values chosen by SPType and
                            // CMOSProjectorMode, not from the blob. For models other than 15 and
                            // 12 all four corners stay at (0,0).
                            this.Active_recs = recs;
                            if (this.SPType == 15)
                            {
                                if (this.CMOSProjectorMode == 0)
                                {
                                    pointArray3[0].X = 0;
                                    pointArray3[0].Y = 0;
                                    pointArray3[1].X = 0x280;
                                    pointArray3[1].Y = 0;
                                    pointArray3[2].X = 0x280;
                                    pointArray3[2].Y = 300;
                                    pointArray3[3].X = 0;
                                    pointArray3[3].Y = 300;
                                }
                                else
                                {
                                    pointArray3[0].X = 0;
                                    pointArray3[0].Y = 180;
                                    pointArray3[1].X = 0x280;
                                    pointArray3[1].Y = 180;
                                    pointArray3[2].X = 0x280;
                                    pointArray3[2].Y = 480;
                                    pointArray3[3].X = 0;
                                    pointArray3[3].Y = 480;
                                }
                            }
                            else if (this.SPType == 12)
                            {
                                if (this.CMOSProjectorMode == 0)
                                {
                                    pointArray3[0].X = 0;
                                    pointArray3[0].Y = 50;
                                    pointArray3[1].X = 0x500;
                                    pointArray3[1].Y = 50;
                                    pointArray3[2].X = 0x500;
                                    pointArray3[2].Y = 430;
                                    pointArray3[3].X = 0;
                                    pointArray3[3].Y = 430;
                                }
                                else
                                {
                                    pointArray3[0].X = 0;
                                    pointArray3[0].Y = 50;
                                    pointArray3[1].X = 0x500;
                                    pointArray3[1].Y = 50;
                                    pointArray3[2].X = 0x500;
                                    pointArray3[2].Y = 430;
                                    pointArray3[3].X = 50;
                                    pointArray3[3].Y = 430;
                                }
                            }
                            // Only the first qualifying blob adds a polygon to path. With no
                            // qualifying blob, path is still empty when it is passed to
                            // RectCenter.
                            path.AddPolygon(pointArray3);
                            break;
                        }
                    }
                    if (this.OutputResult)
                    {
                        // With OutputResult set, the polygon is drawn in yellow directly onto
                        // ResearchPICGain, so the stored region image itself is marked before it
                        // is saved.
                        Graphics graphics = Graphics.FromImage(this.ResearchPICGain);
                        using (Pen pen = new Pen(Color.Yellow, 1f))
                        {
                            graphics.DrawPolygon(pen, pointArray3);
                        }
                        graphics.Dispose();
                        this.ResearchPICGain.Save(Application.StartupPath + @"\" + str + "-Region.PNG");
                    }
                    List<Point> list = new List<Point>();
                    // The dot image is the ON image minus the OFF image at threshold imagedelta.
                    // It is smoothed by a median of size imagefilter and dilated twice before
                    // being handed to RectCenter.
                    this.ResearchPIC = this.PreImageDeltaProcess(this._UVCPointBmp, this._UVCnoPointBmp, this.imagedelta);
                    Median median2 = new Median(this.imagefilter);
                    this.ResearchPIC = median2.Apply(this.ResearchPIC);
                    Dilatation dilatation2 = new Dilatation();
                    this.ResearchPIC = dilatation2.Apply(this.ResearchPIC);
                    this.ResearchPIC = dilatation2.Apply(this.ResearchPIC);
                    // RectCenter receives path and list by ref. The count it returns decides the
                    // outcome: only a count of exactly 9 leads to writing calibration data, and in
                    // that case list entries 0 to 8 are read by index.
                    int dotCount = this.RectCenter(this.ResearchPIC, ref path, ref list);
                    // When a window with this exact title exists, the form is minimised, the
                    // camera disconnected, the calibration form closed and disposed, and
                    // calibrationState cleared. Processing then carries on to the point mapping
                    // regardless.
                    IntPtr calibrationWnd = Win32Api.FindWindow(null, "Auto Calibtation");
                    if (calibrationWnd != IntPtr.Zero)
                    {
                        base.WindowState = FormWindowState.Minimized;
                        this.disconnectButton_Click(null, null);
                        Cursor.Show();
                        this.ImageCalibrationForm.timershow.Enabled = true;
                        this.ImageCalibrationForm.Close();
                        this.ImageCalibrationForm.Dispose();
                        Thread.Sleep(1000);
                        this.calibrationState = 0;
                    }
                    // Setting Checked to false raises the checkbox change event only when the
                    // value actually changes, which the surrounding test already ensures.
                    if (this.checkBoxShutter.Checked)
                    {
                        this.checkBoxShutter.Checked = false;
                    }
                    // The process box is shown only when OSVersionNum is at most 61.
                    if (this.OSVersionNum <= 61)
                    {
                        this.StartKiller();
                        UserProcessBoxOK("Anto Info.", this.ProcessStr, this.OKStr, this.CancelStr, false, this.Language, this.EDIGeneric);
                    }
                    if (dotCount == 9)
                    {
                        // Both arrays hold 30 entries, but only indices 0 to 8 are written. The
                        // rest stay 0 when the arrays are passed on with a count of 9.
                        float[] pointsX = new float[30];
                        float[] pointsY = new float[30];
                        // SortPointToList orders list before its entries are read by index, so the
                        // slot mapping below depends entirely on that order.
                        SortPointToList(true, list);
                        if (this.OutputResult)
                        {
                            this.DrawSortPoint(list);
                        }
                        // When RedoCalibrationOnly is set, the auto mask is skipped here, and the
                        // gain table and region gain are skipped further down. Only the
                        // calibration points are rewritten.
                        if (!this.RedoCalibrationOnly)
                        {
                            this.DoAutoMask(list);
                            this.checkBoxMask_CheckedChanged(null, null);
                            Thread.Sleep(this.CmdTimeout * 3);
                        }
                        // Each pass writes one output slot. List entry j goes to a fixed slot: 0
                        // to 0, 1 to 5, 2 to 6, 3 to 1, 4 to 4, 5 to 7, 6 to 2, 7 to 3 and 8 to 8.
                        // Each coordinate is scaled by 16 and shifted by an offset chosen per
                        // model, mode and slot.
                        for (int j = 0; j < 9; j++)
                        {
                            // Model 12 picks its offsets by CMOSProjectorMode and NewDistortion.
                            // Every other model picks them by CMOSProjectorMode only and ignores
                            // NewDistortion.
                            if (this.SPType == 12)
                            {
                                if (this.CMOSProjectorMode == 0)
                                {
                                    if (j == 0)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            // Example: with NewDistortion set, list[0] at (10, 20)
                                            // gives slot 0 the value (160 - 25, 320 + 6), that is
                                            // (135, 326).
                                            pointsX[0] = (list[0].X * 0x10) - 25;
                                            pointsY[0] = (list[0].Y * 0x10) + 6;
                                        }
                                        else
                                        {
                                            pointsX[0] = (list[0].X * 0x10) - 10;
                                            pointsY[0] = (list[0].Y * 0x10) + 12;
                                        }
                                    }
                                    if (j == 2)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[6] = (list[2].X * 0x10) - 1;
                                            pointsY[6] = (list[2].Y * 0x10) - 3;
                                        }
                                        else
                                        {
                                            pointsX[6] = (list[2].X * 0x10) - 1;
                                            pointsY[6] = (list[2].Y * 0x10) + 1;
                                        }
                                    }
                                    if (j == 6)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            // In this mode slot 2 gets no offset under either
                                            // NewDistortion setting; list[6] at (30, 20) gives
                                            // (480, 320).
                                            pointsX[2] = list[6].X * 0x10;
                                            pointsY[2] = list[6].Y * 0x10;
                                        }
                                        else
                                        {
                                            pointsX[2] = list[6].X * 0x10;
                                            pointsY[2] = list[6].Y * 0x10;
                                        }
                                    }
                                    if (j == 8)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[8] = (list[8].X * 0x10) - 15;
                                            pointsY[8] = (list[8].Y * 0x10) - 10;
                                        }
                                        else
                                        {
                                            pointsX[8] = (list[8].X * 0x10) - 10;
                                            pointsY[8] = list[8].Y * 0x10;
                                        }
                                    }
                                    if (j == 1)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[5] = (list[1].X * 0x10) - 5;
                                            pointsY[5] = (list[1].Y * 0x10) - 10;
                                        }
                                        else
                                        {
                                            pointsX[5] = list[1].X * 0x10;
                                            pointsY[5] = (list[1].Y * 0x10) + 10;
                                        }
                                    }
                                    if (j == 3)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[1] = (list[3].X * 0x10) - 20;
                                            pointsY[1] = (list[3].Y * 0x10) + 5;
                                        }
                                        else
                                        {
                                            pointsX[1] = (list[3].X * 0x10) - 15;
                                            pointsY[1] = (list[3].Y * 0x10) + 0x23;
                                        }
                                    }
                                    if (j == 4)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[4] = (list[4].X * 0x10) - 5;
                                            pointsY[4] = (list[4].Y * 0x10) + 10;
                                        }
                                        else
                                        {
                                            pointsX[4] = list[4].X * 0x10;
                                            pointsY[4] = list[4].Y * 0x10;
                                        }
                                    }
                                    if (j == 5)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[7] = (list[5].X * 0x10) - 10;
                                            pointsY[7] = (list[5].Y * 0x10) + 10;
                                        }
                                        else
                                        {
                                            pointsX[7] = (list[5].X * 0x10) - 10;
                                            pointsY[7] = (list[5].Y * 0x10) + 10;
                                        }
                                    }
                                    if (j == 7)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[3] = (list[7].X * 0x10) - 15;
                                            pointsY[3] = list[7].Y * 0x10;
                                        }
                                        else
                                        {
                                            pointsX[3] = list[7].X * 0x10;
                                            pointsY[3] = list[7].Y * 0x10;
                                        }
                                    }
                                }
                                else
                                {
                                    if (j == 0)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[0] = (list[0].X * 0x10) - 14;
                                            pointsY[0] = (list[0].Y * 0x10) + 14;
                                        }
                                        else
                                        {
                                            // Without NewDistortion in this mode, slots 0, 5 and 4
                                            // take the scaled position with no offset.
                                            pointsX[0] = list[0].X * 0x10;
                                            pointsY[0] = list[0].Y * 0x10;
                                        }
                                    }
                                    if (j == 2)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[6] = (list[2].X * 0x10) - 15;
                                            pointsY[6] = (list[2].Y * 0x10) + 5;
                                        }
                                        else
                                        {
                                            pointsX[6] = (list[2].X * 0x10) - 15;
                                            pointsY[6] = (list[2].Y * 0x10) + 5;
                                        }
                                    }
                                    if (j == 6)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[2] = (list[6].X * 0x10) - 25;
                                            pointsY[2] = (list[6].Y * 0x10) + 0x2d;
                                        }
                                        else
                                        {
                                            pointsX[2] = (list[6].X * 0x10) - 0x11;
                                            pointsY[2] = (list[6].Y * 0x10) + 10;
                                        }
                                    }
                                    if (j == 8)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[8] = (list[8].X * 0x10) + 30;
                                            pointsY[8] = (list[8].Y * 0x10) + 0x23;
                                        }
                                        else
                                        {
                                            pointsX[8] = (list[8].X * 0x10) - 10;
                                            pointsY[8] = (list[8].Y * 0x10) + 13;
                                        }
                                    }
                                    if (j == 1)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[5] = (list[1].X * 0x10) + 15;
                                            pointsY[5] = (list[1].Y * 0x10) + 5;
                                        }
                                        else
                                        {
                                            pointsX[5] = list[1].X * 0x10;
                                            pointsY[5] = list[1].Y * 0x10;
                                        }
                                    }
                                    if (j == 3)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[1] = (list[3].X * 0x10) - 0x23;
                                            pointsY[1] = (list[3].Y * 0x10) + 20;
                                        }
                                        else
                                        {
                                            pointsX[1] = (list[3].X * 0x10) - 13;
                                            pointsY[1] = (list[3].Y * 0x10) + 11;
                                        }
                                    }
                                    if (j == 4)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[4] = list[4].X * 0x10;
                                            pointsY[4] = list[4].Y * 0x10;
                                        }
                                        else
                                        {
                                            pointsX[4] = list[4].X * 0x10;
                                            pointsY[4] = list[4].Y * 0x10;
                                        }
                                    }
                                    if (j == 5)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[7] = (list[5].X * 0x10) - 10;
                                            pointsY[7] = (list[5].Y * 0x10) + 10;
                                        }
                                        else
                                        {
                                            pointsX[7] = (list[5].X * 0x10) - 10;
                                            pointsY[7] = (list[5].Y * 0x10) + 10;
                                        }
                                    }
                                    if (j == 7)
                                    {
                                        if (this.NewDistortion)
                                        {
                                            pointsX[3] = (list[7].X * 0x10) + 10;
                                            pointsY[3] = (list[7].Y * 0x10) + 0x23;
                                        }
                                        else
                                        {
                                            pointsX[3] = list[7].X * 0x10;
                                            pointsY[3] = (list[7].Y * 0x10) + 10;
                                        }
                                    }
                                }
                            }
                            else if (this.CMOSProjectorMode == 0)
                            {
                                if (j == 0)
                                {
                                    // Example: list[0] at (10, 20) gives slot 0 the value (145,
                                    // 330) in mode 0 for models other than 12.
                                    pointsX[0] = (list[0].X * 0x10) - 15;
                                    pointsY[0] = (list[0].Y * 0x10) + 10;
                                }
                                if (j == 2)
                                {
                                    pointsX[6] = (list[2].X * 0x10) - 1;
                                    pointsY[6] = (list[2].Y * 0x10) + 3;
                                }
                                if (j == 6)
                                {
                                    pointsX[2] = (list[6].X * 0x10) - 14;
                                    pointsY[2] = (list[6].Y * 0x10) - 1;
                                }
                                if (j == 8)
                                {
                                    pointsX[8] = (list[8].X * 0x10) - 7;
                                    pointsY[8] = (list[8].Y * 0x10) - 2;
                                }
                                if (j == 1)
                                {
                                    pointsX[5] = (list[1].X * 0x10) - 2;
                                    pointsY[5] = (list[1].Y * 0x10) + 5;
                                }
                                if (j == 3)
                                {
                                    pointsX[1] = (list[3].X * 0x10) - 10;
                                    pointsY[1] = (list[3].Y * 0x10) + 9;
                                }
                                if (j == 4)
                                {
                                    pointsX[4] = list[4].X * 0x10;
                                    pointsY[4] = list[4].Y * 0x10;
                                }
                                if (j == 5)
                                {
                                    pointsX[7] = (list[5].X * 0x10) - 10;
                                    pointsY[7] = (list[5].Y * 0x10) + 8;
                                }
                                if (j == 7)
                                {
                                    pointsX[3] = list[7].X * 0x10;
                                    pointsY[3] = (list[7].Y * 0x10) + 5;
                                }
                            }
                            else
                            {
                                if (j == 0)
                                {
                                    // In this mode slot 0 is shifted by -40 in X only; list[0] at
                                    // (10, 20) gives (120, 320).
                                    pointsX[0] = (list[0].X * 0x10) - 40;
                                    pointsY[0] = list[0].Y * 0x10;
                                }
                                if (j == 2)
                                {
                                    pointsX[6] = (list[2].X * 0x10) + 8;
                                    pointsY[6] = (list[2].Y * 0x10) - 1;
                                }
                                if (j == 6)
                                {
                                    pointsX[2] = (list[6].X * 0x10) - 0x19;
                                    pointsY[2] = (list[6].Y * 0x10) + 0x12;
                                }
                                if (j == 8)
                                {
                                    pointsX[8] = (list[8].X * 0x10) - 0x10;
                                    pointsY[8] = (list[8].Y * 0x10) + 0x26;
                                }
                                if (j == 1)
                                {
                                    pointsX[5] = (list[1].X * 0x10) - 15;
                                    pointsY[5] = list[1].Y * 0x10;
                                }
                                if (j == 3)
                                {
                                    pointsX[1] = (list[3].X * 0x10) - 0x1b;
                                    pointsY[1] = (list[3].Y * 0x10) + 15;
                                }
                                if (j == 4)
                                {
                                    pointsX[4] = (list[4].X * 0x10) + 3;
                                    pointsY[4] = (list[4].Y * 0x10) + 3;
                                }
                                if (j == 5)
                                {
                                    pointsX[7] = (list[5].X * 0x10) + 5;
                                    pointsY[7] = (list[5].Y * 0x10) + 20;
                                }
                                if (j == 7)
                                {
                                    pointsX[3] = (list[7].X * 0x10) - 10;
                                    pointsY[3] = (list[7].Y * 0x10) + 0x11;
                                }
                            }
                        }
                        // Model 12 uses SetManualGainTable_New2 and every other model uses
                        // SetManualGainTable_New with 15. Both turn on DynamicGain before the
                        // region gain is applied.
                        if (!this.RedoCalibrationOnly)
                        {
                            // Only one of the two gain-table calls runs, chosen by model, before
                            // DynamicGain is set and the region gain handler is invoked.
                            if (this.SPType == 12)
                            {
                                this.SetManualGainTable_New2(this.CurtainType, this.CTProjector, 12);
                                this.DynamicGain = true;
                            }
                            else
                            {
                                this.SetManualGainTable_New(this.CurtainType, this.CTProjector, 15);
                                this.DynamicGain = true;
                            }
                            this.buttonRegionGain_Click(null, null);
                            Thread.Sleep(this.CmdTimeout * 3);
                        }
                        if (this.OutputResult)
                        {
                            this.DrawSrcXYPoint(pointsX, pointsY);
                        }
                        // calibrationMargin is scaled by 100 and cast to a byte, which truncates,
                        // so a margin of 0.25 is sent as 25. The call passes 9 as the point count
                        // together with the two arrays.
                        this.SetDriverLessCalibrationData(9, (byte) (this.calibrationMargin * 100f), pointsX, pointsY, true);
                        // jobSave runs on a new thread that is not joined, so the finish dialog
                        // below can appear while it is still working.
                        Thread thread = new Thread(new ThreadStart(this.jobSave));
                        thread.Start();
                        // In pen mode 1, laser sync is switched on before the finish dialog and
                        // buttonGainCalibration is run after it is closed.
                        if (this.PenMode == 1)
                        {
                            this.checkBoxLaserSync.Checked = true;
                        }
                        // Mono learns that the form was minimised only from its message queue; until then Normal does nothing.
                        Application.DoEvents();
                        base.WindowState = FormWindowState.Normal;
                        this.TopMost = false;
                        Thread.Sleep(500);
                        UserResetBoxOK("Info.", this.AutoFinishStr, this.OKStr, this.CancelStr, false, this.Language);
                        if (this.PenMode == 1)
                        {
                            this.buttonGainCalibration_Click(null, null);
                        }
                    }
                    else
                    {
                        // result starts as Cancel. The dialog's last bool argument is false when
                        // only the calibration is being redone and true otherwise. Only an OK
                        // answer sets RedoCaliflag; any other answer leaves it unchanged.
                        DialogResult result;
                        Application.DoEvents();
                        base.WindowState = FormWindowState.Normal;
                        this.TopMost = false;
                        result = DialogResult.Cancel;
                        if (this.RedoCalibrationOnly)
                        {
                            result = UserResetBoxFail("Info.", this.AutoFailStr, this.OKStr, this.CancelStr, false, this.Language);
                        }
                        else
                        {
                            result = UserResetBoxFail("Info.", this.AutoFailStr, this.OKStr, this.CancelStr, true, this.Language);
                        }
                        if (result == DialogResult.OK)
                        {
                            this.RedoCaliflag = true;
                        }
                    }
                    // These resets run after both the success and the failure branch, and match
                    // the teardown on the early camera-failure path. They are skipped only when a
                    // captured image was null.
                    this.MaskOrCalibration = 0;
                    this.cursorControl = true;
                    this.IntoCalibration = false;
                    this.SwitchPenTouchMode(this.PenMode, false);
                }
            }
            // flag keeps its initial false on every path, including the early return after the
            // camera-failure dialog.
            return flag;
        }
    }
}
