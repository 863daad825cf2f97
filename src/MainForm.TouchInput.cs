/*
 * Decodes raw HID input reports and turns them into mouse input, calibration samples or coordinate
 * messages for another window, with buffer[1] choosing which. Reports of type 1 either inject
 * absolute mouse moves and left-button presses through SendInput or, during calibration, fill the
 * NewPoint ring and step the calibration when the contact lifts. Reports of type 0xFA are stored
 * for later use, and reports of type 0x32 are scaled to screen pixels and sent as comma-separated
 * text by the Send* helpers using WM_COPYDATA. The cursorControl and buttonDown fields carry the
 * press state from one report to the next, so the button goes down on the first report with points
 * and up on the first report with none. Triggerflag, pointindex and NewPoint likewise span several
 * calls during one calibration tap.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using AForge.Video.DirectShow;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Management;
using Microsoft.VisualBasic;

using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using System.Timers;

using HIDSP15;
using Application = System.Windows.Forms.Application;
using Point = System.Drawing.Point;

namespace HIDSP15
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Handles one report. buffer[1] is the report kind and buffer[4] is the contact count. For
        /// types 1 and 0x32 the count is written back into buffer[4] as the number of points
        /// actually copied, so the caller's array is changed. Each later check and log line reads
        /// that capped count.
        /// </summary>
        public void ShowHIDData(Byte[] buffer)
        {
            string strTag = string.Empty;
            // Counts the points moved into point. It caps the copy loop and is passed to
            // DrawPoint.
            byte pointsCopied = 0;
            // Holds the ten decoded coordinate slots. Only the first buffer[4] of them, up to the
            // cap, are copied into point.
            Point[] reportPoints = new Point[10];
            Point[] point = new Point[10];
            // Hold the screen position of the first contact. warp fills them on the type 1 path
            // and the 32768 scaling fills them on the type 0x32 path.
            float Mousex = 0; float Mousey = 0;

            // Screen positions of the second to fifth contacts on the type 0x32 path. They stay 0
            // for contacts the report does not carry.
            float touch2x = 0, touch2y = 0;
            float touch3x = 0, touch3y = 0;
            float touch4x = 0, touch4y = 0;
            float touch5x = 0, touch5y = 0;

            /******************PenDriver********************/
            if (buffer[1] == 1)
            {
                // The current icon is kept so it can be released after the replacement is set.
                // Disposing it first would leave the tray showing a freed icon.
                Icon oldTrayIcon = notifyIcon1.Icon;
                if (PenMode == 0)
                    notifyIcon1.Icon = new Icon(this.GetType(), "ConnectPen.ico");
                else
                    notifyIcon1.Icon = new Icon(this.GetType(), "ConnectTouch.ico");
                // The icon just replaced is no longer shown, so its handle is released.
                if (oldTrayIcon != null) oldTrayIcon.Dispose();

                // A non-zero count means contacts are present. A count of zero takes the else
                // branch, which ends a tap or releases the mouse button.
                if (buffer[4] > 0)
                {
                    // Each slot is six bytes wide, starting at byte 7, with X as a little-endian
                    // pair followed by Y. For example, buffer[7] = 0x10 and buffer[8] = 0x02 give
                    // X = 16 + 2 * 256 = 528. The report must therefore be at least 65 bytes long.
                    reportPoints[0].X = buffer[7] + buffer[8] * 256;
                    reportPoints[0].Y = buffer[9] + buffer[10] * 256;
                    reportPoints[1].X = buffer[13] + buffer[14] * 256;
                    reportPoints[1].Y = buffer[15] + buffer[16] * 256;
                    reportPoints[2].X = buffer[19] + buffer[20] * 256;
                    reportPoints[2].Y = buffer[21] + buffer[22] * 256;
                    reportPoints[3].X = buffer[25] + buffer[26] * 256;
                    reportPoints[3].Y = buffer[27] + buffer[28] * 256;
                    reportPoints[4].X = buffer[31] + buffer[32] * 256;
                    reportPoints[4].Y = buffer[33] + buffer[34] * 256;
                    reportPoints[5].X = buffer[37] + buffer[38] * 256;
                    reportPoints[5].Y = buffer[39] + buffer[40] * 256;
                    reportPoints[6].X = buffer[43] + buffer[44] * 256;
                    reportPoints[6].Y = buffer[45] + buffer[46] * 256;
                    reportPoints[7].X = buffer[49] + buffer[50] * 256;
                    reportPoints[7].Y = buffer[51] + buffer[52] * 256;
                    reportPoints[8].X = buffer[55] + buffer[56] * 256;
                    reportPoints[8].Y = buffer[57] + buffer[58] * 256;
                    reportPoints[9].X = buffer[61] + buffer[62] * 256;
                    reportPoints[9].Y = buffer[63] + buffer[64] * 256;

                    // Copies the first buffer[4] slots in order and stops at ten. A count of 12
                    // therefore still yields pointsCopied = 10, and no index past reportPoints[9]
                    // is read.
                    for (int g = 0; g < Convert.ToInt32(buffer[4]); g++)
                    {
                        point[pointsCopied].X = reportPoints[g].X;
                        point[pointsCopied].Y = reportPoints[g].Y;

                        reportPoints[g].X = 0;
                        reportPoints[g].Y = 0;

                        pointsCopied++;

                        if (pointsCopied >= 10)
                            break;
                    }

                    // From here on buffer[4] holds the capped count, not the count the device
                    // reported.
                    buffer[4] = pointsCopied;

                    if (displayuiflag)
                    {
                        // Builds a log line such as "2 points   __347__100 ,200   300 ,400   ".
                        // The middle number is only the millisecond part (0 to 999) of the current
                        // time, so it orders reports only within one second.
                        strTag = (strTag + ((Convert.ToInt32(buffer[4]) & 0xff).ToString()) + " points   " + "__" +
                                  (System.DateTime.Now.Millisecond).ToString() + "__");


                        for (int k = 0; k < Convert.ToInt32(buffer[4]); k++)
                        {
                            strTag = strTag + point[k].X.ToString() + " ,";
                            strTag = strTag + point[k].Y.ToString() + "   ";
                        }

                        // Keeps the log list bounded. Once it holds 500 entries it is emptied, and
                        // the new line is inserted at the top. After the clear, the number
                        // prefixed to the line is the count at that moment.
                        if (listBox2.Items.Count >= 500)
                        {
                            listBox2.Items.Clear();
                            strTag = string.Format("{0:0000}    ", listBox2.Items.Count) + strTag;
                            listBox2.Items.Insert(0, strTag);
                        }
                        else
                        {
                            // New lines go in at index 0, so the newest report is always at the
                            // top. The four-digit prefix is the item count before insertion.
                            strTag = string.Format("{0:0000}    ", listBox2.Items.Count) + strTag;
                            listBox2.Items.Insert(0, strTag);
                        }

                    }
                    // Only the first contact drives the cursor and the calibration samples. x and
                    // y are fields, so their last values remain after this call.
                    x = point[0].X;
                    y = point[0].Y;
                    // Calibration samples are taken only when no mouse press is held. If the
                    // button is still down when calibration starts, this branch and the mouse
                    // branch both stay inactive until a lift.
                    if (IntoCalibration && (!cursorControl))
                    {
                        // The first contact of a tap starts the filter timer and shows the pressed
                        // target. Later reports in the same tap only add samples, and no new tap
                        // starts while timerdelaytrigger is running.
                        if (!Triggerflag && !timerdelaytrigger.Enabled)
                        {
                            Triggerflag = true;
                            Filtertimer.Enabled = true;
                            if ((calibrationState > 0) && (PenMode == 0))
                            {
                                CalibrationForm.target.Image = bmpDOWN;
                            }
                        }
                        // NewPoint is used as a ring of 29 slots, indices 0 to 28. A long tap
                        // overwrites its oldest samples instead of overrunning the array.
                        NewPoint[pointindex] = new Point(x, y);
                        pointindex++;
                        if (pointindex == 29) pointindex = 0;
                    }
                    else if (!IntoCalibration)
                    {

                        // warp maps the raw x, y into Mousex and Mousey through its ref
                        // parameters. The code below treats these values as screen pixels.
                        warper.warp(x, y, ref Mousex, ref Mousey);


                        // cursorControl false means this is the first report with points since the
                        // last lift, so the button must be pressed as well as moved.
                        if (!cursorControl)
                        {

                            // Sends a move to absolute coordinates (flags 0x8000 | 0x0001)
                            // followed by a left-button-down (0x0002). Absolute mouse coordinates
                            // span 0..65535 across the screen, so 960 px on a 1920 px wide screen
                            // gives 960 * 65535 / 1920 = 32767.
                            INPUT[] pInputs = new INPUT[2];
                            pInputs[0].type = (uint)InputType.INPUT_MOUSE;
                            pInputs[0].mi.mouseData = 0;
                            pInputs[0].mi.dx = (int)(Mousex * 65535 / screenWidth);
                            pInputs[0].mi.dy = (int)(Mousey * 65535 / screenHeight);
                            pInputs[0].mi.dwFlags = (uint)(MouseEventFlags.ABSOLUTE | MouseEventFlags.MOVE);
                            pInputs[0].mi.time = 0;
                            pInputs[0].mi.dwExtraInfo = (IntPtr)0;

                            pInputs[1].type = (uint)InputType.INPUT_MOUSE;
                            pInputs[1].mi.dx = 0;
                            pInputs[1].mi.dy = 0;
                            pInputs[1].mi.mouseData = 0;
                            pInputs[1].mi.dwFlags = (uint)(MouseEventFlags.LEFTDOWN);
                            pInputs[1].mi.time = 0;
                            pInputs[1].mi.dwExtraInfo = (IntPtr)0;
                            // Both inputs go in one SendInput call so the press lands at the new
                            // position. The size argument is the byte size of one INPUT structure,
                            // which SendInput requires.
                            Win32Api.SendInput(2, pInputs, Marshal.SizeOf(pInputs[0]));
                            // Setting both flags sends later reports to the move-only branch and
                            // lets the zero-count branch know a LEFTUP is owed.
                            cursorControl = true;

                            buttonDown = true;
                        }
                        else
                        {
                            // While the button is held, each further report only moves the cursor.
                            // The button state is left as it is, which gives a drag.
                            INPUT[] pInputs = new INPUT[1];
                            pInputs[0].type = (uint)InputType.INPUT_MOUSE;
                            pInputs[0].mi.mouseData = 0;
                            pInputs[0].mi.dx = (int)(Mousex * 65535 / screenWidth);
                            pInputs[0].mi.dy = (int)(Mousey * 65535 / screenHeight);
                            pInputs[0].mi.dwFlags = (uint)(MouseEventFlags.ABSOLUTE | MouseEventFlags.MOVE);
                            pInputs[0].mi.time = 0;
                            pInputs[0].mi.dwExtraInfo = (IntPtr)0;
                            Win32Api.SendInput(1, pInputs, Marshal.SizeOf(pInputs[0]));
                        }
                    }
                }
                else
                {
                    // A zero-count report during calibration ends a tap only if a tap was started.
                    // Triggerflag is set only by the first contact handled above.
                    if (IntoCalibration && Triggerflag)
                    {
                        if (PenMode == 0)
                        {
                            // Passes the sample at the current ring index to the calibration step,
                            // then resets the ring for the next target. The chime plays only while
                            // timerdelaytrigger is off, which debounces repeated lifts.
                            calibrationstateNew(NewPoint[pointindex]);
                            // Resetting the ring index makes the next tap start writing at slot 0.
                            pointindex = 0;

                            if (!timerdelaytrigger.Enabled)
                            {
                                timerdelaytrigger.Enabled = true;
                                // The sound file path is absolute, and Play loads and plays it
                                // without blocking this handler.
                                SoundPlayer player = new SoundPlayer(@"c:\Windows\Media\chimes.wav");
                                player.Play();
                                // Dispose does not stop a sound that Play has started, so the
                                // chime still plays out.
                                player.Dispose();
                            }

                            // calibrationState above 0 is the same condition under which the
                            // pressed image was shown, so the target switches back to the released
                            // image.
                            if ((calibrationState > 0))
                            {
                                CalibrationForm.target.Image = bmpUP;
                            }
                        }
                        else
                        {
                            // The PenMode other than 0 path does not use the sample ring. It
                            // counts lift reports instead, and DoCheckit and touchdelaytimer2 are
                            // switched off first.
                            DoCheckit = false;
                            touchdelaytimer2.Enabled = false;

                            // calibrationPencount rises once per zero-count report handled in this
                            // branch and is not reset here.
                            calibrationPencount++;

                            // From the 13th counted lift report onward, the target shows the
                            // pressed image.
                            if (calibrationPencount >= 13)
                            {
                                CalibrationForm.target.Image = bmpDOWN;
                            }
                            // From the 16th report on, each lift restarts touchdelaytimer.
                            // Switching it off before on restarts its interval, so the timer runs
                            // out only after the last of a series of lift reports.
                            if (calibrationPencount > 15)
                            {
                                if (touchdelaytimer.Enabled) touchdelaytimer.Enabled = false;
                                touchdelaytimer.Enabled = true;
                            }
                        }
                    }
                    else if (buttonDown)
                    {
                        // Releases the button pressed when the contact first arrived. The zero dx
                        // and dy leave the cursor where the last move put it.
                        INPUT[] pInputs = new INPUT[1];
                        pInputs[0].type = (uint)InputType.INPUT_MOUSE;
                        pInputs[0].mi.dx = 0;
                        pInputs[0].mi.dy = 0;
                        pInputs[0].mi.mouseData = 0;
                        pInputs[0].mi.dwFlags = (uint)(MouseEventFlags.LEFTUP);
                        pInputs[0].mi.time = 0;
                        pInputs[0].mi.dwExtraInfo = (IntPtr)0;
                        Win32Api.SendInput(1, pInputs, Marshal.SizeOf(pInputs[0]));
                        // Clearing both flags lets the next report with points press the button
                        // again.
                        cursorControl = false;

                        buttonDown = false;
                    }

                    if (displayuiflag)
                    {
                        // A zero-count report is logged as "0 points" with no coordinates. This
                        // branch has no 500-entry limit.
                        strTag = (strTag + ((Convert.ToInt32(buffer[4]) & 0xff).ToString()) + " points   ");
                        strTag = string.Format("{0:0000}    ", listBox2.Items.Count) + strTag;
                        listBox2.Items.Insert(0, strTag);
                    }
                }

                // pointsCopied is 0 when the report held no points, so DrawPoint is given the
                // count that was actually filled.
                if (checkBoxPointON.Checked && displayuiflag)
                {
                    DrawPoint(point, pointsCopied);
                }
            }
            else if (buffer[1] == 0xFA)
            {
                IntPtr hWnd2;
                // FindWindow returns IntPtr.Zero when no top-level window has this exact title.
                // The report is handled only in that case.
                hWnd2 = Win32Api.FindWindow(null, "Anto Info.");

                if (hWnd2 == IntPtr.Zero)
                {
                    // Only a report with buffer[2] = 0x5 and buffer[4] = 0x1 is kept. The field
                    // takes the array reference itself, so later writes to buffer also show there.
                    if ((buffer[2] == 0x5) && (buffer[4] == 0x1))
                        InputPacketBufferUART = buffer;
                    // GetCMOSMode runs for every 0xFA report that reaches this point, whether or
                    // not the buffer was stored.
                    CMOSProjectorMode = GetCMOSMode();
                }
            }
            else if (buffer[1] == 0x32)
            {
                // Uses the same six-byte slot layout as the type 1 report, but copying stops at
                // five points.
                if (buffer[4] > 0)
                {
                    reportPoints[0].X = buffer[7] + buffer[8] * 256;
                    reportPoints[0].Y = buffer[9] + buffer[10] * 256;
                    reportPoints[1].X = buffer[13] + buffer[14] * 256;
                    reportPoints[1].Y = buffer[15] + buffer[16] * 256;
                    reportPoints[2].X = buffer[19] + buffer[20] * 256;
                    reportPoints[2].Y = buffer[21] + buffer[22] * 256;
                    reportPoints[3].X = buffer[25] + buffer[26] * 256;
                    reportPoints[3].Y = buffer[27] + buffer[28] * 256;
                    reportPoints[4].X = buffer[31] + buffer[32] * 256;
                    reportPoints[4].Y = buffer[33] + buffer[34] * 256;
                    reportPoints[5].X = buffer[37] + buffer[38] * 256;
                    reportPoints[5].Y = buffer[39] + buffer[40] * 256;
                    reportPoints[6].X = buffer[43] + buffer[44] * 256;
                    reportPoints[6].Y = buffer[45] + buffer[46] * 256;
                    reportPoints[7].X = buffer[49] + buffer[50] * 256;
                    reportPoints[7].Y = buffer[51] + buffer[52] * 256;
                    reportPoints[8].X = buffer[55] + buffer[56] * 256;
                    reportPoints[8].Y = buffer[57] + buffer[58] * 256;
                    reportPoints[9].X = buffer[61] + buffer[62] * 256;
                    reportPoints[9].Y = buffer[63] + buffer[64] * 256;



                    for (int g = 0; g < Convert.ToInt32(buffer[4]); g++)
                    {
                        point[pointsCopied].X = reportPoints[g].X;
                        point[pointsCopied].Y = reportPoints[g].Y;

                        reportPoints[g].X = 0;
                        reportPoints[g].Y = 0;

                        pointsCopied++;

                        // With this cap, buffer[4] is at most 5 after the loop, even if the device
                        // reported more contacts.
                        if (pointsCopied >= 5)
                            break;
                    }

                    buffer[4] = pointsCopied;

                    if ((TouchDown == true) && (InProcess == true))
                    {
                        // While TouchDown and InProcess are both true, DetectAvgGray receives the
                        // capped point count.
                        DetectAvgGray = buffer[4];
                    }

                    // Logging and drawing for this report type depend on the form being visible,
                    // not on displayuiflag.
                    if (this.Visible)
                    {
                        strTag = (strTag + ((Convert.ToInt32(buffer[4]) & 0xff).ToString()) + " points   ");

                        for (int k = 0; k < Convert.ToInt32(buffer[4]); k++)
                        {
                            strTag = strTag + point[k].X.ToString() + " ,";
                            strTag = strTag + point[k].Y.ToString() + "   ";
                        }

                        if (listBox2.Items.Count >= 500)
                        {
                            listBox2.Items.Clear();
                            strTag = string.Format("{0:0000}    ", listBox2.Items.Count) + strTag;
                            listBox2.Items.Insert(0, strTag);
                        }
                        else
                        {
                            strTag = string.Format("{0:0000}    ", listBox2.Items.Count) + strTag;
                            listBox2.Items.Insert(0, strTag);
                        }

                        if (!IntoCalibration)
                        {
                            // Points are drawn only outside calibration. pointsCopied limits how
                            // many entries of point are used.
                            DrawPoint(point, pointsCopied);
                        }

                    }
                }

                // Reads the capped count, so a device count of 0 skips both the check and the
                // forwarding.
                if (buffer[4] > 0)
                {
                    bool touch_detect = false;
                   
                    int j = 0;
                    // Checks bytes 6, 12, 18, 24 and 30, the byte just before each of the first
                    // five X fields. It does so for all five slots whatever the count. j is a
                    // running total, so touch_detect is true only when all five bytes are zero.
                    for (int i = 0; i < 5; i++)
                    {
                        if (buffer[6 + i * 6] == 0x00)
                            j++;
                        if (j == 5)
                            touch_detect = true;
                    }
                    if (touch_detect == true)
                    {
                        if (MouseorPoint == true)
                        {
                            IntPtr hWnd;
                            hWnd = Win32Api.FindWindow(null, "Dual Pen White Board");
                            // Posts WM_AP with zero parameters to the window found by title. The
                            // return after it means no coordinates are forwarded for this report.
                            Win32Api.SendMessage(hWnd, WM_AP, IntPtr.Zero, IntPtr.Zero);
                        }
                        return;
                    }



                    // Device coordinates run from 0 to 32767 and are scaled to the screen. For x =
                    // 16384 on a 1920-pixel-wide screen, 16384 * 1920 / 32768 = 960.
                    switch (buffer[4])
                    {
                        case 1:
                            // x and y are fields shared with the type 1 path, so this report
                            // overwrites them too.
                            x = point[0].X;
                            y = point[0].Y;
                            Mousex = (int)(x * screenWidth / 32768);
                            Mousey = (int)(y * screenHeight / 32768);
                            break;

                        // Each case fills the first n screen positions. The higher-numbered touch
                        // variables keep the 0 they started with.
                        case 2:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            Mousex = (int)(x * screenWidth / 32768);
                            Mousey = (int)(y * screenHeight / 32768);
                            touch2x = (int)(x2 * screenWidth / 32768);
                            touch2y = (int)(y2 * screenHeight / 32768);
                            break;

                        case 3:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            Mousex = (int)(x * screenWidth / 32768);
                            Mousey = (int)(y * screenHeight / 32768);
                            touch2x = (int)(x2 * screenWidth / 32768);
                            touch2y = (int)(y2 * screenHeight / 32768);
                            touch3x = (int)(x3 * screenWidth / 32768);
                            touch3y = (int)(y3 * screenHeight / 32768);
                            break;

                        case 4:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            x4 = point[3].X;
                            y4 = point[3].Y;
                            Mousex = (int)(x * screenWidth / 32768);
                            Mousey = (int)(y * screenHeight / 32768);
                            touch2x = (int)(x2 * screenWidth / 32768);
                            touch2y = (int)(y2 * screenHeight / 32768);
                            touch3x = (int)(x3 * screenWidth / 32768);
                            touch3y = (int)(y3 * screenHeight / 32768);
                            touch4x = (int)(x4 * screenWidth / 32768);
                            touch4y = (int)(y4 * screenHeight / 32768);
                            break;

                        case 5:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            x4 = point[3].X;
                            y4 = point[3].Y;
                            x5 = point[4].X;
                            y5 = point[4].Y;
                            Mousex = (int)(x * screenWidth / 32768);
                            Mousey = (int)(y * screenHeight / 32768);
                            touch2x = (int)(x2 * screenWidth / 32768);
                            touch2y = (int)(y2 * screenHeight / 32768);
                            touch3x = (int)(x3 * screenWidth / 32768);
                            touch3y = (int)(y3 * screenHeight / 32768);
                            touch4x = (int)(x4 * screenWidth / 32768);
                            touch4y = (int)(y4 * screenHeight / 32768);
                            touch5x = (int)(x5 * screenWidth / 32768);
                            touch5y = (int)(y5 * screenHeight / 32768);
                            break;

                        case 6:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            x4 = point[3].X;
                            y4 = point[3].Y;
                            x5 = point[4].X;
                            y5 = point[4].Y;
                            x6 = point[5].X;
                            y6 = point[5].Y;
                            // From this case on the values are copied without the 32768 scaling.
                            // touch2x through touch5y hold only up to the fifth contact.
                            Mousex = x;
                            Mousey = y;
                            touch2x = x2;
                            touch2y = y2;
                            touch3x = x3;
                            touch3y = y3;
                            touch4x = x4;
                            touch4y = y4;
                            touch5x = x5;
                            touch5y = y5;
                            break;

                        case 7:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            x4 = point[3].X;
                            y4 = point[3].Y;
                            x5 = point[4].X;
                            y5 = point[4].Y;
                            x6 = point[5].X;
                            y6 = point[5].Y;
                            x7 = point[6].X;
                            y7 = point[6].Y;
                            Mousex = x;
                            Mousey = y;
                            touch2x = x2;
                            touch2y = y2;
                            touch3x = x3;
                            touch3y = y3;
                            touch4x = x4;
                            touch4y = y4;
                            touch5x = x5;
                            touch5y = y5;
                            break;

                        case 8:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            x4 = point[3].X;
                            y4 = point[3].Y;
                            x5 = point[4].X;
                            y5 = point[4].Y;
                            x6 = point[5].X;
                            y6 = point[5].Y;
                            x7 = point[6].X;
                            y7 = point[6].Y;
                            x8 = point[7].X;
                            y8 = point[7].Y;
                            Mousex = x;
                            Mousey = y;
                            touch2x = x2;
                            touch2y = y2;
                            touch3x = x3;
                            touch3y = y3;
                            touch4y = x4;
                            touch4y = y4;
                            touch5x = x5;
                            touch5y = y5;
                            break;

                        case 9:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            x4 = point[3].X;
                            y4 = point[3].Y;
                            x5 = point[4].X;
                            y5 = point[4].Y;
                            x6 = point[5].X;
                            y6 = point[5].Y;
                            x7 = point[6].X;
                            y7 = point[6].Y;
                            x8 = point[7].X;
                            y8 = point[7].Y;
                            x9 = point[8].X;
                            y9 = point[8].Y;
                            Mousex = x;
                            Mousey = y;
                            touch2x = x2;
                            touch2y = y2;
                            touch3x = x3;
                            touch3y = y3;
                            touch4y = x4;
                            touch4y = y4;
                            touch5x = x5;
                            touch5y = y5;
                            break;

                        case 10:
                            x = point[0].X;
                            y = point[0].Y;
                            x2 = point[1].X;
                            y2 = point[1].Y;
                            x3 = point[2].X;
                            y3 = point[2].Y;
                            x4 = point[3].X;
                            y4 = point[3].Y;
                            x5 = point[4].X;
                            y5 = point[4].Y;
                            x6 = point[5].X;
                            y6 = point[5].Y;
                            x7 = point[6].X;
                            y7 = point[6].Y;
                            x8 = point[7].X;
                            y8 = point[7].Y;
                            x9 = point[8].X;
                            y9 = point[8].Y;
                            x10 = point[9].X;
                            y10 = point[9].Y;
                            Mousex = x;
                            Mousey = y;
                            touch2x = x2;
                            touch2y = y2;
                            touch3x = x3;
                            touch3y = y3;
                            touch4y = x4;
                            touch4y = y4;
                            touch5x = x5;
                            touch5y = y5;
                            break;

                        default:
                            break;
                    }

                    // Forwarding happens only when MouseorPoint is true. Otherwise this report
                    // type changes fields and the log but produces no output.
                    if (MouseorPoint == true)
                    {
                        switch (buffer[4])
                        {
                            case 1:
                                // The float positions are cast to int. Since the scaling already
                                // cast to int, no fraction is lost here.
                                Point Newpoint = new Point((int)Mousex, (int)Mousey);
                                SendLightPoint(Newpoint);
                                break;

                            case 2:
                                Point Newpoint2 = new Point((int)Mousex, (int)Mousey);
                                Point Newpoint22 = new Point((int)touch2x, (int)touch2y);
                                SendDualLightPoint(Newpoint2, Newpoint22);
                                break;

                            case 3:
                                Point Newpoint3 = new Point((int)Mousex, (int)Mousey);
                                Point Newpoint32 = new Point((int)touch2x, (int)touch2y);
                                Point Newpoint33 = new Point((int)touch3x, (int)touch3y);
                                SendLightThreePoint(Newpoint3, Newpoint32, Newpoint33);
                                break;

                            case 4:
                                Point Newpoint34 = new Point((int)Mousex, (int)Mousey);
                                Point Newpoint35 = new Point((int)touch2x, (int)touch2y);
                                Point Newpoint36 = new Point((int)touch3x, (int)touch3y);
                                Point Newpoint37 = new Point((int)touch4x, (int)touch4y);
                                SendLightFourPoint(Newpoint34, Newpoint35, Newpoint36, Newpoint37);
                                break;

                            // Counts of five or more all send five points: the first contact plus
                            // touch2 to touch5.
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                                Point Newpoint6 = new Point((int)Mousex, (int)Mousey);
                                Point Newpoint7 = new Point((int)touch2x, (int)touch2y);
                                Point Newpoint8 = new Point((int)touch3x, (int)touch3y);
                                Point Newpoint9 = new Point((int)touch4x, (int)touch4y);
                                Point Newpoint61 = new Point((int)touch5x, (int)touch5y);
                                SendLightFivePoint(Newpoint6, Newpoint7, Newpoint8, Newpoint9, Newpoint61);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends one point as the text "1,x,y" to the window found by title. For example, (960,
        /// 540) becomes "1,960,540".
        /// </summary>
        public void SendLightPoint(Point Newpoint)
        {
            string str;
            str = "1," + Newpoint.X.ToString() + "," + Newpoint.Y.ToString();
            // The string is copied into unmanaged memory as ANSI bytes so its pointer can go in
            // COPYDATASTRUCT. The memory is released with FreeHGlobal after the send.
            IntPtr ptr = Marshal.StringToHGlobalAnsi(str);

            IntPtr hWnd = Win32Api.FindWindow(null, @"Dual Pen White Board");

            COPYDATASTRUCT cds;
            cds = new COPYDATASTRUCT();
            cds.dwData = (IntPtr)0;
            // The text holds only digits, commas and minus signs, which are one byte each in ANSI.
            // So the character count equals the number of bytes copied.
            cds.cbData = str.Length;
            cds.lpData = ptr;
            // SendMessage with WM_COPYDATA does not return until the receiving window has handled
            // the message. That is why the buffer can be freed straight afterwards.
            Win32Api.SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
            Marshal.FreeHGlobal(ptr);

        }

        /// <summary>
        /// Sends two points as "2,x1,y1,x2,y2". For example, (100, 200) and (300, 400) give
        /// "2,100,200,300,400", which is 17 characters.
        /// </summary>
        public void SendDualLightPoint(Point Newpoint, Point Newpoint2)
        {
            string str;
            str = "2," + Newpoint.X.ToString() + "," + Newpoint.Y.ToString() + "," + Newpoint2.X.ToString() + "," + Newpoint2.Y.ToString();
            IntPtr ptr = Marshal.StringToHGlobalAnsi(str);

            IntPtr hWnd = Win32Api.FindWindow(null, @"Dual Pen White Board");

            COPYDATASTRUCT cds;
            cds = new COPYDATASTRUCT();
            cds.dwData = (IntPtr)0;
            cds.cbData = str.Length;
            cds.lpData = ptr;
            Win32Api.SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
            Marshal.FreeHGlobal(ptr);

        }

        /// <summary>
        /// Sends three points with a leading "3," in the same comma-separated form and the same
        /// marshalling steps.
        /// </summary>
        public void SendLightThreePoint(Point Newpoint, Point Newpoint2, Point Newpoint3)
        {
            string str;
            str = "3," + Newpoint.X.ToString() + "," + Newpoint.Y.ToString() + "," + Newpoint2.X.ToString() + "," + Newpoint2.Y.ToString() + "," + Newpoint3.X.ToString() + "," + Newpoint3.Y.ToString();
            IntPtr ptr = Marshal.StringToHGlobalAnsi(str);

            IntPtr hWnd = Win32Api.FindWindow(null, @"Dual Pen White Board");

            COPYDATASTRUCT cds;
            cds = new COPYDATASTRUCT();
            cds.dwData = (IntPtr)0;
            cds.cbData = str.Length;
            cds.lpData = ptr;
            Win32Api.SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
            Marshal.FreeHGlobal(ptr);

        }

        /// <summary>
        /// Sends four points with a leading "4,". The order of the points in the text follows the
        /// order of the parameters.
        /// </summary>
        public void SendLightFourPoint(Point Newpoint, Point Newpoint2, Point Newpoint3, Point Newpoint4)
        {
            string str;
            str = "4," + Newpoint.X.ToString() + "," + Newpoint.Y.ToString() + "," + Newpoint2.X.ToString() + "," + Newpoint2.Y.ToString() + "," + Newpoint3.X.ToString() + "," + Newpoint3.Y.ToString() + "," + Newpoint4.X.ToString() + "," + Newpoint4.Y.ToString();
            IntPtr ptr = Marshal.StringToHGlobalAnsi(str);

            IntPtr hWnd = Win32Api.FindWindow(null, @"Dual Pen White Board");

            COPYDATASTRUCT cds;
            cds = new COPYDATASTRUCT();
            cds.dwData = (IntPtr)0;
            cds.cbData = str.Length;
            cds.lpData = ptr;
            Win32Api.SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
            Marshal.FreeHGlobal(ptr);

        }

        /// <summary>
        /// Sends five points with a leading "5,". It handles every type 0x32 report that carries
        /// five or more contacts.
        /// </summary>
        public void SendLightFivePoint(Point Newpoint, Point Newpoint2, Point Newpoint3, Point Newpoint4, Point Newpoint5)
        {
            string str;
            str = "5," + Newpoint.X.ToString() + "," + Newpoint.Y.ToString() + "," + Newpoint2.X.ToString() + "," + Newpoint2.Y.ToString() + "," + Newpoint3.X.ToString() + "," + Newpoint3.Y.ToString() + "," + Newpoint4.X.ToString() + "," + Newpoint4.Y.ToString() + "," + Newpoint5.X.ToString() + "," + Newpoint5.Y.ToString();
            IntPtr ptr = Marshal.StringToHGlobalAnsi(str);

            IntPtr hWnd = Win32Api.FindWindow(null, @"Dual Pen White Board");

            COPYDATASTRUCT cds;
            cds = new COPYDATASTRUCT();
            cds.dwData = (IntPtr)0;
            cds.cbData = str.Length;
            cds.lpData = ptr;
            Win32Api.SendMessage(hWnd, WM_COPYDATA, 0, ref cds);
            Marshal.FreeHGlobal(ptr);

        }

    }
}
