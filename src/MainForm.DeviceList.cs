/*
 * Runs a fifteen-point click accuracy test, sends single HID command reports and reads a tiled
 * image back over HID, picks a DirectShow camera, applies start-up device defaults, and browses
 * HID devices through cascading VID, PID, serial and usage lists. The accuracy test keeps its
 * state in pindex and the shared arrays CheckPointPos, deltarecord and checkPointflag. Mouse
 * presses write a result for the current point, the navigation buttons move pindex, and each
 * Refresh repaints the NewTest canvas from that state. Device commands find the board by matching
 * USBDevicePID in the HID path, write one 65-byte report, read the reply and post it to the UI
 * with BeginInvoke. The HID browser walks the interfaces and lets ShowHIDAttributes and the
 * CompareDevice filter decide which list is filled or which handle is kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;  //For Serial IO
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading; //used for thread sleep() 
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization; //fot Number Convert
using AForge.Video;
using AForge.Video.DirectShow;
using System.Diagnostics; //for Clipboard & process
using Microsoft.VisualBasic;
using System.Management;
using HIDSP15.Properties;
using HID;


namespace HIDSP15
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Index of the checkpoint under test. The navigation handlers keep it between 0 and the
        /// last index of CheckPointPos, Paint and MouseDown read it, and buttonClose resets it, so
        /// it must stay a valid index into CheckPointPos, deltarecord and checkPointflag.
        /// </summary>
        int pindex = 0;

        /// <summary>
        /// Repaints the whole test canvas from shared state on every refresh of pictureBG. It moves
        /// the control group, can draw a 10-pixel grid and labels every point with its recorded
        /// distance. The current point gets an Up/Down label, a status icon, a red square reaching
        /// Max pixels each way, and a small cross.
        /// </summary>
        private void pictureBG_Paint(object sender, PaintEventArgs e)
        {

            Pen skypen = new Pen(Color.FromArgb(150, 150, 150), 1f);
            Pen polypen = new Pen(Color.Red, 1f);
            Pen blackpen = new Pen(Color.Black, 1f);

            Font mr = new Font("Arial", 15);
            SolidBrush FontB_Color = new SolidBrush(Color.Red);
            SolidBrush FontB2_Color = new SolidBrush(Color.Black);

            // The group box follows the current point in bands of three. Indexes 0-2 centre it
            // between points 0 and 3, 3-8 between points 3 and 6, 9-11 between points 6 and 9, and
            // 12-14 between points 9 and 12, shifted 50 px left. Its Y stays at 300, and an index
            // above 14 leaves the box where it was.
            if (pindex <= 2)
            {
                NewTest.groupBox1.Location = new Point((CheckPointPos[3].X + CheckPointPos[0].X) / 2, 300);
            }
            else if (pindex > 2 && pindex <= 5)
            {
                NewTest.groupBox1.Location = new Point((CheckPointPos[6].X + CheckPointPos[3].X) / 2, 300);
            }
            else if (pindex > 5 && pindex <= 8)
            {
                NewTest.groupBox1.Location = new Point((CheckPointPos[6].X + CheckPointPos[3].X) / 2, 300);
            }
            else if (pindex > 8 && pindex <= 11)
            {
                NewTest.groupBox1.Location = new Point((CheckPointPos[9].X + CheckPointPos[6].X) / 2, 300);
            }
            else if (pindex > 11 && pindex <= 14)
            {
                NewTest.groupBox1.Location = new Point((CheckPointPos[12].X + CheckPointPos[9].X) / 2 - 50, 300);
            }

            int size = 2;
            // Grid lines start 30 px in from each edge and are 10 px apart. On a 1920-wide screen
            // i runs from 3 to 189, so vertical lines fall at x = 30, 40, … 1890.
            if (NewTest.checkBox1.Checked)
            {
                for (int i = 3; i < Screen.PrimaryScreen.Bounds.Width / 10 - 2; i++)
                {
                    e.Graphics.DrawLine(skypen, new Point(10 * i, 30), new Point(10 * i, Screen.PrimaryScreen.Bounds.Height - 30));

                }
                for (int i = 3; i < Screen.PrimaryScreen.Bounds.Height / 10 - 2; i++)
                {
                    e.Graphics.DrawLine(skypen, new Point(30, 10 * i), new Point(Screen.PrimaryScreen.Bounds.Width - 30, 10 * i));

                }
            }
            // The last three points get their distance label 30 px to their left instead of 10 px
            // to their right. The status icon below uses the same split.
            for (int i = 0; i < CheckPointPos.GetLength(0); i++)
            {
                if (i < CheckPointPos.GetLength(0) - 3)
                {
                    e.Graphics.DrawString(deltarecord[i].ToString(), mr, FontB2_Color, new Point(CheckPointPos[i].X + 10, CheckPointPos[i].Y + 5));
                }
                else
                {
                    e.Graphics.DrawString(deltarecord[i].ToString(), mr, FontB2_Color, new Point(CheckPointPos[i].X - 30, CheckPointPos[i].Y + 5));
                }
            }

            // downflag is set by pictureBG_MouseDown. The label sits 30 px above and 10 px left of
            // the current point.
            if (downflag)
            {
                e.Graphics.DrawString("Down", mr, FontB_Color, new PointF(CheckPointPos[pindex].X - 10, CheckPointPos[pindex].Y - 30));
            }
            else
            {
                e.Graphics.DrawString("UP", mr, FontB_Color, new PointF(CheckPointPos[pindex].X - 10, CheckPointPos[pindex].Y - 30));
            }

            // checkPointflag is 1 after a press inside the square and 2 after a press outside it,
            // as set in pictureBG_MouseDown. Any other value, such as the 0 written by
            // buttonClose, shows the third icon. The icon is drawn 2 * RectWmax above the point,
            // 40 px to its right, or 80 px to its left for the last three points.
            if (pindex < CheckPointPos.GetLength(0) - 3)
            {
                switch (checkPointflag[pindex])
                {
                    case 1:
                        e.Graphics.DrawImage(Resources.ins_ico_chk, new PointF(CheckPointPos[pindex].X + 40, CheckPointPos[pindex].Y - 2 * RectWmax));
                        break;
                    case 2:
                        e.Graphics.DrawImage(Resources.icon_info_1, new PointF(CheckPointPos[pindex].X + 40, CheckPointPos[pindex].Y - 2 * RectWmax));
                        break;
                    default:
                        e.Graphics.DrawImage(Resources.icon_info_2, new PointF(CheckPointPos[pindex].X + 40, CheckPointPos[pindex].Y - 2 * RectWmax));
                        break;
                }
            }
            else
            {
                switch (checkPointflag[pindex])
                {
                    case 1:
                        e.Graphics.DrawImage(Resources.ins_ico_chk, new PointF(CheckPointPos[pindex].X - 80, CheckPointPos[pindex].Y - 2 * RectWmax));
                        break;
                    case 2:
                        e.Graphics.DrawImage(Resources.icon_info_1, new PointF(CheckPointPos[pindex].X - 80, CheckPointPos[pindex].Y - 2 * RectWmax));
                        break;
                    default:
                        e.Graphics.DrawImage(Resources.icon_info_2, new PointF(CheckPointPos[pindex].X - 80, CheckPointPos[pindex].Y - 2 * RectWmax));
                        break;
                }
            }
            // button 1  0 1 2   乍看九點，其實總共十五點
            // button 2  3 4 5
            // button 3  6 7 8

            e.Graphics.DrawRectangle(polypen, CheckPointPos[pindex].X - Max, CheckPointPos[pindex].Y - Max, 2 * Max, 2 * Max);
            // Two black strokes reaching size pixels each side of the target form the cross at the
            // exact checkpoint position, inside the red square.
            e.Graphics.DrawLine(blackpen, new Point(CheckPointPos[pindex].X, CheckPointPos[pindex].Y - size), new Point(CheckPointPos[pindex].X, CheckPointPos[pindex].Y + size));
            e.Graphics.DrawLine(blackpen, new Point(CheckPointPos[pindex].X - size, CheckPointPos[pindex].Y), new Point(CheckPointPos[pindex].X + size, CheckPointPos[pindex].Y));
            // The pens, font and brushes are created on every paint and released here at the end
            // of the handler.
            skypen.Dispose(); polypen.Dispose(); blackpen.Dispose();
            mr.Dispose(); FontB_Color.Dispose(); FontB2_Color.Dispose();
        }

        /// <summary>
        /// Looks up a window titled "TestForm" through Win32Api and brings it to the foreground, if
        /// it exists, before the layout is set up.
        /// </summary>
        private void NewTest_Load(object sender, EventArgs e)
        {
            IntPtr hwnd = Win32Api.FindWindow(null, "TestForm");
            if (hwnd != IntPtr.Zero)
            {
                Win32Api.SetForegroundWindow(hwnd);
            }
            Rectangle myrect = Screen.PrimaryScreen.Bounds;
            if (myrect.Width == 1920 && Screen.PrimaryScreen.Bounds.Height == 1080)
            {
                // The previous-point button starts disabled because pindex begins at 0 and
                // buttonUPP_Click does nothing at 0.
                NewTest.buttonUPP.Enabled = false;
                // Calculate the center position of this form, in order to locate in the center position of the grid pattern.
                NewTest.groupBox1.Location = new Point(Math.Abs(CheckPointPos[3].X - CheckPointPos[0].X) / 2, Math.Abs(CheckPointPos[1].Y - CheckPointPos[0].Y) / 2);
                // Open the NewTest form in the maximum size mode for convenient use.
                NewTest.WindowState = FormWindowState.Maximized;
                // Set to "Middle" by default
                NewTest.radioButtonM.Checked = true;
                // The canvas is sized to the form after it is maximized, so it spans the area the
                // grid and points are drawn over.
                NewTest.pictureBG.Size = new Size(NewTest.Width, NewTest.Height);
            }
            else
            {
                // If the screen resolution is not 1920x1080, it will pop up a warning and close the form
                MessageBox.Show("This function is only supported on the 1920x1080 screen. ");
                NewTest.Close();
            }
        }

        /// <summary>
        /// Advances to the next checkpoint and repaints. The Next button disables itself on
        /// reaching the last index, and the previous button is re-enabled on every click. Example:
        /// with 15 points, a click at pindex 13 moves to 14 and disables Next.
        /// </summary>
        private void buttonNextP_Click(object sender, EventArgs e)
        {
            if (pindex < CheckPointPos.GetLength(0) - 1)
            {
                pindex++;
                NewTest.pictureBG.Refresh();
                if (pindex == CheckPointPos.GetLength(0) - 1)
                    NewTest.buttonNextP.Enabled = false;
            }
            NewTest.buttonUPP.Enabled = true;
        }



        /// <summary>
        /// Mirror of buttonNextP_Click: it steps back and repaints, disables itself on reaching
        /// index 0, and always re-enables Next.
        /// </summary>
        private void buttonUPP_Click(object sender, EventArgs e)
        {
            if (pindex > 0)
            {
                pindex--;
                NewTest.pictureBG.Refresh();
                if (pindex == 0)
                    NewTest.buttonUPP.Enabled = false;
            }
            NewTest.buttonNextP.Enabled = true;
        }

        /// <summary>
        /// Scores a press against the current point. It is flagged 1 when both |dx| and |dy| are
        /// within Max, and 2 otherwise; the stored distance is the larger of |dx| and |dy|.
        /// Example: target (100, 200) and press (104, 193) give dx 4 and dy 7, so 7 is stored, and
        /// the flag is 1 only if Max is at least 7. Pressing again overwrites the result.
        /// </summary>
        private void pictureBG_MouseDown(object sender, MouseEventArgs e)
        {
            downflag = true;
            if (Math.Abs(e.X - CheckPointPos[pindex].X) <= Max && Math.Abs(e.Y - CheckPointPos[pindex].Y) <= Max)
                checkPointflag[pindex] = 1;
            else
                checkPointflag[pindex] = 2;
            // 求出移動距離最大值
            Maxdelta = Math.Abs(e.X - CheckPointPos[pindex].X) >= Math.Abs(e.Y - CheckPointPos[pindex].Y) ? Math.Abs(e.X - CheckPointPos[pindex].X) : Math.Abs(e.Y - CheckPointPos[pindex].Y);
            deltarecord[pindex] = Maxdelta;
            NewTest.pictureBG.Refresh();
        }

        /// <summary>
        /// Builds one line of the fifteen recorded distances, each followed by a tab, so the text
        /// ends with a tab: values 3, 0, 12 begin it as "3\t0\t12\t". Starting from null works
        /// because C# string concatenation treats null as empty. The count is fixed at 15 rather
        /// than taken from CheckPointPos.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {

            String tempstr = null;
            for (int j = 0; j < 15; j++)
            {
                tempstr += deltarecord[j].ToString() + "\t";
            }
            // The prompt is modal, so the clipboard is filled only after the user dismisses it.
            MessageBox.Show("請開啟專屬表格後,選擇表格[A]欄位貼上(Ctrl+V)", "數據已複製到剪貼簿");
            Clipboard.SetData(DataFormats.StringFormat, tempstr);

        }


        /// <summary>
        /// Restores defaults as a fixed sequence: StartKiller3 and the wait box, the
        /// default-settings handler, a 2 s pause, a USB reset, then Pen is stored as PenOrTouch and
        /// saved, a second 2 s pause, and a reload. Both sleeps block the UI thread, about 4 s in
        /// all, and the steps depend on running in this order.
        /// </summary>
        private void buttonFdefault_Click(object sender, EventArgs e)
        {
            StartKiller3(1000);
            UserProcessBoxWait("Anto Info.", ProcessStr, OKStr, CancelStr, false, Language);
            buttonDefault_Click(null, null);
            System.Threading.Thread.Sleep(2000);
            buttonResetUSB_Click(null, null);

            Properties.Settings.Default.PenOrTouch = (int)PenTouchEnum.Pen;
            Properties.Settings.Default.Save();
            System.Threading.Thread.Sleep(2000);
            btn_reload_Click(null, null);
        }

        /// <summary>
        /// Calls radioFrontDesktop_CheckedChanged with null arguments, as if that option had been
        /// chosen. It then refreshes CMOSProjectorMode through GetCMOSMode before the reload.
        /// </summary>
        private void buttonDT_Click(object sender, EventArgs e)
        {
            StartKiller3(800);
            UserProcessBoxWait("Anto Info.", ProcessStr, OKStr, CancelStr, false, Language);
            radioFrontDesktop_CheckedChanged(null, null);
            CMOSProjectorMode = GetCMOSMode();
            btn_reload_Click(null, null);
        }

        /// <summary>
        /// Same sequence as buttonDT_Click, but through radioFrontCeiling_CheckedChanged.
        /// </summary>
        private void buttonCL_Click(object sender, EventArgs e)
        {
            StartKiller3(800);
            UserProcessBoxWait("Anto Info.", ProcessStr, OKStr, CancelStr, false, Language);
            radioFrontCeiling_CheckedChanged(null, null);
            CMOSProjectorMode = GetCMOSMode();
            btn_reload_Click(null, null);
        }


        /// <summary>
        /// Clears every recorded distance and status flag and returns pindex to 0 before closing,
        /// so a reopened NewTest starts at point 0 with every point unmarked.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < CheckPointPos.GetLength(0); i++)
            {
                deltarecord[i] = 0;
                checkPointflag[i] = 0;
            }
            pindex = 0;
            NewTest.Close();
        }

        // 為三點校正工具製的函式 begin

        public void DrawPoint(System.Drawing.Point[] pointarray, int counter)
        {
            // Draws the first counter points of pointarray on a fresh 640x480 black bitmap,
            // dividing each coordinate by 64, so a raw X of 20480 lands at pixel 320.
            // Convert.ToUInt32 throws OverflowException on a negative coordinate, and counter must
            // not exceed the array length.
            System.Drawing.Pen whitepen = new System.Drawing.Pen(System.Drawing.Brushes.White, 2);
            Bitmap drawBitmap = new Bitmap(640, 480, PixelFormat.Format32bppArgb);
            Graphics Grfx = System.Drawing.Graphics.FromImage(drawBitmap);

            Grfx.Clear(System.Drawing.Color.Black);
            labelCount.Text = counter.ToString();
            for (int i = 0; i < counter; ++i)
            {
                Grfx.DrawEllipse(whitepen, Convert.ToUInt32(pointarray[i].X) / 64, Convert.ToUInt32(pointarray[i].Y) / 64, 3, 3);
            }
            Grfx.Dispose(); whitepen.Dispose();
            // The new bitmap is assigned before the old one is disposed, so the PictureBox never
            // holds a disposed image.
            Image oldPointView = pictureBoxPointView.Image;
            pictureBoxPointView.Image = drawBitmap;
            if (oldPointView != null) oldPointView.Dispose();
            pictureBoxPointView.Refresh();
        }

        /// <summary>
        /// Sends one command report to the first HID device whose path contains USBDevicePID and
        /// posts reply bytes 3, 5 and 6 to TitleUpdate2. If no path matches, or the open fails,
        /// nothing is sent and no status is shown.
        /// </summary>
        private void DriverMode(object arg)
        {
            // 得到所有HID裝置
            List<HIDInfo> HIDList = HIDBrowse.Browse();

            // 迴圈掃描所有HID裝置
            int CurrentDevice = 0;
            bool found = false;
            // CurrentDevice counts every entry visited and takes back the increment on a match, so
            // after the loop it is the matched entry's index in HIDList. found prevents using that
            // index when nothing matched.
            foreach (HIDInfo info in HIDList)
            {
                // 利用HID裝置之名稱判斷是否為我們要的測試板
                CurrentDevice++;
                if (info.Path.Contains(USBDevicePID))
                {
                    CurrentDevice--;
                    found = true;
                    break;
                }
            }
            {
                HIDDev HIDSP14 = new HIDDev();  // 宣告HID裝置,IO部份使用我們自己包好的class
                if (HIDList.Count > 0) // 如果有找到適當的HID裝置
                {
                    if (found)
                    {
                        if (HIDSP14.Open(HIDList[CurrentDevice]))  // 開啟HID裝置
                        {
                            // 在測試板上跑的程式,接收到的封包長度為10 + 1 bytes
                            byte[] write_buf = new byte[65];	// 宣告buffer來放HID要送出的封包,buffer大小必須大於HID裝置實際大小
                            byte[] read_buf = new byte[65]; // 宣告buffer來放HID要回收的封包,buffer大小必須大於HID裝置實際大小

                            // 封包中的每個位置用意是由韌體功能所決定的,此範例僅僅能對照以上List.txt中的韌體功能表格來解釋
                            write_buf[0] = 0x00;	// Report ID，通常無任何功能,除非使用多Report ID時，Report ID O也有被RECEIVE的必要
                            write_buf[1] = 0xfE;
                            write_buf[2] = 0x01; // Sent Command 
                            write_buf[3] = 0x10; // Total packet
                            write_buf[4] = 0x00; // Sequence
                            write_buf[5] = 0x01; // length
                            // The single payload byte at index 6, announced by the length byte of
                            // 1 at index 5, carries the on/off switch from PMONOFFObject.
                            if (PMONOFFObject.onoff) { // 是否設置 Pattern Mode : ON
                                write_buf[6] = 0x01;
                            }
                            else {
                                write_buf[6] = 0x00;
                            }

                            // Write, Read and Close run in that order on one handle. The reply is
                            // read before the handle is released, and it is shown only after
                            // Close.
                            HIDSP14.Write(write_buf); // 利用Function Write()來送出資料
                            HIDSP14.Read(read_buf); // 利用Function Read()來接收資料 (可不使用)
                            HIDSP14.Close(); // 使用結束後，需關閉handle釋放Resource

                            // UI部份的執行緒只有一個,所以各種狀態的顯示請統一傳送到某個function (TitleUpdate)再一次做顯示
                            MyInvoke2 InvokeTitleUpdate = new MyInvoke2(this.TitleUpdate2);
                            // BeginInvoke queues TitleUpdate2 on the form's UI thread and returns
                            // without waiting. The boxed argument array must match TitleUpdate2's
                            // three byte parameters in number and type.
                            this.BeginInvoke(InvokeTitleUpdate, new Object[] { read_buf[3], read_buf[5], read_buf[6] }); // 將read的內容顯示在textbox上
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same search, open and post path as DriverMode, with a different report: byte 1 is 0x03,
        /// byte 2 is 0xF1, then the on/off switch, exposure and BG. Reply bytes 3, 4 and 5 are
        /// shown.
        /// </summary>
        private void PhotoMode(object arg)
        {
            // 得到所有HID裝置
            List<HIDInfo> HIDList = HIDBrowse.Browse();

            // 迴圈掃描所有HID裝置
            int CurrentDevice = 0;
            bool found = false;
            foreach (HIDInfo info in HIDList)
            {
                // 利用HID裝置之名稱判斷是否為我們要的測試板
                CurrentDevice++;
                if (info.Path.Contains(USBDevicePID))
                {
                    CurrentDevice--;
                    found = true;
                    break;
                }
            }
            {
                HIDDev HIDSP14 = new HIDDev();  // 宣告HID裝置,IO部份使用我們自己包好的class
                if (HIDList.Count > 0) // 如果有找到適當的HID裝置
                {
                    if (found)
                    {
                        if (HIDSP14.Open(HIDList[CurrentDevice]))  // 開啟HID裝置
                        {
                            // 在測試板上跑的程式,接收到的封包長度為10 + 1 bytes
                            byte[] write_buf = new byte[65];	// 宣告buffer來放HID要送出的封包,buffer大小必須大於HID裝置實際大小
                            byte[] read_buf = new byte[65]; // 宣告buffer來放HID要回收的封包,buffer大小必須大於HID裝置實際大小

                            // 封包中的每個位置用意是由韌體功能所決定的,此範例僅僅能對照以上List.txt中的韌體功能表格來解釋
                            write_buf[0] = 0x00;	// Report ID，通常無任何功能,除非使用多Report ID時，Report ID O也有被RECEIVE的必要
                            write_buf[1] = 0x03;
                            write_buf[2] = 0xf1;
                            if (PMONOFFObject.onoff)
                            { // 是否設置 Pattern Mode : ON
                                write_buf[3] = 0x01;
                            }
                            else {
                                write_buf[3] = 0x00;
                            }
                            // exposure and BG are copied as single bytes straight from
                            // PMONOFFObject, with no range check here.
                            write_buf[4] = PMONOFFObject.exposure;
                            write_buf[5] = PMONOFFObject.BG;

                            HIDSP14.Write(write_buf); // 利用Function Write()來送出資料
                            HIDSP14.Read(read_buf); // 利用Function Read()來接收資料 (可不使用)
                            HIDSP14.Close(); // 使用結束後，需關閉handle釋放Resource

                            // UI部份的執行緒只有一個,所以各種狀態的顯示請統一傳送到某個function (TitleUpdate)再一次做顯示
                            MyInvoke2 InvokeTitleUpdate = new MyInvoke2(this.TitleUpdate2);

                            this.BeginInvoke(InvokeTitleUpdate, new Object[] { read_buf[3], read_buf[4], read_buf[5] }); // 將read的內容顯示在textbox上
                        }
                    }
                }
            }
        }

        // 更新textbox內容
        public void TitleUpdate(byte value)
        {
            // Writes to textBoxMSG, so it must run on the UI thread.
            textBoxMSG.Text = value.ToString();
        }
        public void TitleUpdate2(byte value, byte value2, byte value3)
        {
            // Joins the three bytes with dashes in decimal, so bytes 1, 0 and 255 show as
            // "1-0-255".
            textBoxMSG.Text = value.ToString() + "-" + value2.ToString() + "-" + value3.ToString();
        }
        // 更新pictureBox內容
        public void TitleUpdate3(Bitmap value)
        {
            // Sets pictureBox1's image directly, so like the other updaters it belongs on the UI
            // thread.
            pictureBox1.Image = value;
        }
        // 為三點校正工具製的函式 end


        unsafe void LoadPreviewFullShrunkImage()
        {
            // Reads a grayscale image from the HID device in 64x64 tiles and then reports the
            // elapsed time. One command per tile names its column j and row i, and the reply comes
            // as 69 numbered packets that fill data. After each row of tiles, the first 480 rows
            // of data are copied into bmp and shown. An exception is caught and nothing is
            // reported, leaving whatever was drawn so far.
            byte[] write_buf = new byte[65];	// 宣告buffer來放HID要送出的封包,buffer大小必須大於HID裝置實際大小
            byte[] read_buf = new byte[65]; // 宣告buffer來放HID要回收的封包,buffer大小必須大於HID裝置實際大小
            int x;
            int y;
            int i, k, n;
            int j;
            // data is indexed [row, column]: 768 rows of 1280 bytes.
            byte[,] data = new byte[768, 1280]; //宣告buffer來放影像的資料
            //宣告一個新的BMP圖像
            Bitmap bmp = new Bitmap(1280, 720, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            //原始畫面的大小(720*1280)
            Rectangle origin = new Rectangle(0, 0, 1280, 720);
            Bitmap CamBitmap = new Bitmap(1280, 720);
            bool flag = false;

            // 得到所有HID裝置
            List<HIDInfo> HIDList = HIDBrowse.Browse();

            // 迴圈掃描所有HID裝置
            int CurrentDevice = 0;
            HIDDev HIDSP14 = new HIDDev();
            try
            {
                // Opens the first HID entry whose path contains USBDevicePID. flag records whether
                // the open succeeded and stays false when no entry matched.
                foreach (HIDInfo info in HIDList)
                {
                    // 利用HID裝置之名稱判斷是否為我們要的測試板
                    CurrentDevice++;
                    if (info.Path.Contains(USBDevicePID))
                    {
                        CurrentDevice--;
                        flag = HIDSP14.Open(HIDList[CurrentDevice]);
                        break;
                    }
                }
                ///////////////////////////////////////
                DateTime dt1 = DateTime.Now;
                ///////////////////////////////////////
                for (i = 0; i < 514; i += 64)
                {
                    // The outer loop takes i through tile rows 0, 64, … 512 (nine rows), and this
                    // loop takes j through tile columns 0, 64, … 1216 (twenty columns), so 180
                    // tiles are requested in all.
                    for (j = 0; j < 1280; j += 64)
                    {
                        ///////////////////////////////////////
                        // 設置命令封包
                        write_buf[0] = 0x00;
                        // Byte 1 is the command value 4 that each reply must echo in read_buf[1].
                        // Bytes 5-6 carry j and bytes 7-8 carry i, low byte first, so j = 1216
                        // (0x04C0) is sent as 0xC0, 0x04.
                        write_buf[1] = 4;
                        write_buf[2] = 0x01;
                        write_buf[3] = 2;   // Read
                        write_buf[4] = 20;  //Size
                        write_buf[5] = (byte)(j & 0x00ff);
                        write_buf[6] = (byte)((j & 0xff00) >> 8);
                        write_buf[7] = (byte)(i & 0x00ff);
                        write_buf[8] = (byte)((i & 0xff00) >> 8);

                        HIDSP14.Write(write_buf);

                        // k is the column and n the row inside the current 64x64 tile. Both
                        // restart at 0 for each tile.
                        k = 0;
                        n = 0;
                        // x is the next packet number expected in read_buf[4]. It advances only
                        // when the numbers match, and the loop ends once packet 68 has been
                        // stored.
                        for (x = 0; x < 69; )
                        {
                            HIDSP14.Read(read_buf);
                            // Reading for this tile stops at once if a reply is not for command 4
                            // or if the device never opened.
                            if (read_buf[1] != 4 || !flag) // 確保回來的封包是同一個CMD
                                break;
                            if (read_buf[4] == x)
                            {
                                x++;
                                // Packets 0 to 67 carry 60 pixels each (bytes 5-64), which is
                                // 4080. Packet 68 supplies the last 16 (bytes 5-20) to complete 64
                                // x 64 = 4096. At that point n is 63 and k is 48, so the 16 bytes
                                // bring k to 64, the break condition.
                                if (x == 69) // 最後一個封包需要特別注意
                                {
                                    Thread.Sleep(0);

                                    for (int z = 5; z <= 20; z++)
                                    {
                                        data[n + i, k + j] = read_buf[z];
                                        k++;
                                        if (k == 64) break;
                                    }
                                }
                                else
                                {
                                    for (int z = 5; z <= 64; z++)
                                    {
                                        data[n + i, k + j] = read_buf[z];
                                        k++;
                                        // Every 64 bytes the column wraps to 0 and the tile row
                                        // advances, so one 60-byte packet can span two tile rows.
                                        if (k == 64) { k = 0; n = n + 1; }
                                    }
                                }
                            }
                            else
                            {
                                // On an out-of-order packet number, the rest of this tile stays as
                                // it was in data and the next tile's command is sent.
                                Thread.Sleep(0); // 順序錯誤, 重讀一次
                                break;
                            }
                            ///////////////////////////////////////

                        }
                    }
                    //將資料填入bmp
                    #region
                    System.Drawing.Imaging.BitmapData bmd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                    // Lock the source image data
                    byte* pbyte = (byte*)bmd.Scan0.ToPointer();

                    //計算出widthStep - 影像中當一個Line被對齊時所佔的bytes數量,如果影像本身已對齊、此數值等於width * 3,否則此數值為width * 3再向上以4bytes為區塊補足的值(N*4)
                    int offset = bmd.Stride - bmp.Width * 3; //定義widthStep與Image寬度差

                    // Copies rows 0-479 of data into the 24-bit bitmap, writing each gray value
                    // into all three colour bytes of its pixel, then skipping the row padding.
                    // Bitmap rows 480-719 are not written here.
                    for (int w = 0; w < 480; w++)     // for each line
                    {
                        for (int l = 0; l < 1280; l++) // for each pixel
                        {
                            byte value = data[w, l];

                            *pbyte++ = *pbyte++ = *pbyte++ = value;//資料從byte[]轉入CameraImgData
                        }
                        // offset is the padding at the end of each locked row. With width 1280,
                        // 1280 * 3 = 3840 is already a multiple of 4, so it is 0 here.
                        pbyte += offset;
                    }
                    // The bits are unlocked before the bitmap is given to pictureBox1, since GDI+
                    // cannot draw a bitmap while it is locked.
                    bmp.UnlockBits(bmd);
                    #endregion
                    // The same bmp is shown after each tile row, so the picture fills in step by
                    // step. Refresh repaints at once because the read keeps this thread busy.
                    pictureBox1.Image = bmp;
                    pictureBox1.Refresh();
                }
                HIDSP14.Close();

                DateTime dt2 = DateTime.Now;
                pictureBox1.Image = bmp;
                pictureBox1.Refresh();
                // compute time  
                dt2 = DateTime.Now;
                // DateTime ticks are 100 ns, so dividing by 10,000,000 gives whole seconds and the
                // remainder gives the fraction in ten-millionths. Example: 23,456,789 ticks is
                // shown as "2.3456789".
                long sec = (dt2.Ticks - dt1.Ticks) / 10000000;
                long remsec = (dt2.Ticks - dt1.Ticks) % 10000000;

                MessageBox.Show(sec.ToString() + "." + remsec.ToString("0000000") + " Sec 花費時間");
            }
            catch (Exception ex)
            {

            }
        }


        private void button2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists every DirectShow video input device by name, then selects the first whose moniker
        /// string contains USBUVCDevicePID and enables the connection and function controls. It
        /// returns true only when such a device was found. With no devices the combo holds one
        /// placeholder entry and nothing is selected.
        /// </summary>
        private bool LoadUVC()
        {
            bool flag = false;
            devicesCombo.Items.Clear();//先清空

            // enumerate video devices
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

            // check
            if (videoDevices.Count != 0)
            {
                // add all devices to combo
                foreach (FilterInfo device in videoDevices)
                {
                    devicesCombo.Items.Add(device.Name);
                }
            }
            else
            {
                devicesCombo.Items.Add("No DirectShow devices found");
            }

            if ((devicesCombo.Items.Count > 0) && (videoDevices.Count != 0))//videoDevice無單位,因此使用.count抓
            {
                // When devices exist the combo holds exactly one entry per device, in the same
                // order, so j indexes both devicesCombo and videoDevices.
                for (int j = 0; j < devicesCombo.Items.Count; ++j)
                {
                    // Find Serial .DevicePath equal the serial number on the label box of this Projector
                    if (videoDevices[j].MonikerString.Contains(USBUVCDevicePID))
                    {
                        devicesCombo.SelectedIndex = j;
                        EnableConnectionControls(true);
                        flag = true;

                        // The pause of CmdTimeout * 5 ms blocks the calling thread before
                        // EnableFunction runs; with a CmdTimeout of 200 it lasts 1000 ms.
                        Thread.Sleep(CmdTimeout * 5);
                        EnableFunction(true);
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Turns the function controls on or off together, with two exceptions. When
        /// RedoCalibrationOnly is true, pictureBoxS5 and labelTouchArea end up disabled even for
        /// flag true, because that override runs after the first assignment. The threshold bar's
        /// visibility follows flag only when MaskOrCalibration is not 4; otherwise it keeps its
        /// current visibility.
        /// </summary>
        void EnableFunction(bool flag)
        {
            pictureBoxS6.Enabled = pictureBoxS5.Enabled = flag;
            if (RedoCalibrationOnly == true) // 330不支援
                labelTouchArea.Enabled = pictureBoxS5.Enabled = false;
            if (MaskOrCalibration != 4) // 330不支援
                ThresholdtrackBar.Visible = flag; //open & quit 調整感度的bar
            ThresholdtrackBar.Enabled = comboBoxS5.Enabled = comboBoxS2.Enabled = comboBoxS1.Enabled = flag;
            radioButtonAuto.Enabled = radioButtonManual.Enabled = flag;
            buttonStart.Enabled = flag;
            labelSensitivity.Visible = flag;
        }
        /// <summary>
        /// disconnectButton is always set opposite to the other connection controls.
        /// </summary>
        private void EnableConnectionControls(bool enable)
        {
            devicesCombo.Enabled = enable;
            videoResolutionsCombo.Enabled = enable;
            snapshotResolutionsCombo.Enabled = enable;
            connectButton.Enabled = enable;
            disconnectButton.Enabled = !enable;
        }
        /// <summary>
        /// Reads the sync type into CurtainType through GetLaserStatus, may correct and save it,
        /// then applies fixed start-up defaults. It calls GetDriverLensMode, GetMask, Get9Point,
        /// GetFWVersion, GetCMOSMode and GetTouchOrMouseMode in that order. An exception ends the
        /// sequence where it happens and only resets numericUpDownSM to 6, so later steps are
        /// skipped.
        /// </summary>
        private void InitialMCUSetting(bool WellaRoFix)
        {
            try
            {
                CurtainType = GetLaserStatus();

                // For WellaRoFix.exe
                if (WellaRoFix)
                {
                    // Under WellaRoFix, a sync type of 1 is forced to 0, then saved, then reloaded
                    // after a 1.5 s pause. Any other value is left untouched.
                    if (CurtainType == 1)
                    {
                        CurtainType = 0;
                        // Set to External Sync (Fixed)
                        SetLaserSyncType(CurtainType);
                        buttonSaveparam_Click(null, null);
                        System.Threading.Thread.Sleep(1500);
                        btn_reload_Click(null, null);
                    }
                }
                // If 910 or H350 or H309, force external sync on
                else if (CurtainType == 0 && NewEDICurtainOnly)
                {
                    // Force to internal pulse sync (new pulse)
                    CurtainType = 1;
                    //Write "New Pulse" define key 20170418
                    SetLaserSyncType(CurtainType);
                    // This path saves the forced sync type but does not reload, unlike the
                    // WellaRoFix path above.
                    buttonSaveparam_Click(null, null);
                    System.Threading.Thread.Sleep(1500);
                }

                // Default to mouse mode
                mouseToolStripMenuItem.Enabled = toolStripMenuItemMode.Enabled = true;

                // Default to no shutter
                if (checkBoxShutter.Checked == false)
                    checkBoxShutter.Checked = true;
                // Checking the box first when it is unchecked guarantees a real change to false,
                // so CheckedChanged is raised for the unchecked state on every run.
                checkBoxShutter.Checked = false;

                // Default Laser pulse synchronization to enable
                if (checkBoxLaserSync.Checked == false)
                    checkBoxLaserSync.Checked = true;

                // Default Enable Background cancelation
                if (checkBoxBG.Checked == false)
                    checkBoxBG.Checked = true;

                // Default enable Region Gain
                if (checkBoxRegionGain.Checked == false)
                    checkBoxRegionGain.Checked = true;

                // PixelsTH must lie between the control's Minimum and Maximum. Otherwise setting
                // Value throws ArgumentOutOfRangeException, and the catch below skips every
                // remaining step.
                numeric_Pixelsthreshold.Value = PixelsTH;

                // Projector Mode default OFF
                checkBoxPM.Checked = false;

                /* Read Driver & Lens mode */

                GetDriverLensMode();

                /* End Read Driver & Lens mode */

                checkBoxDriver.Checked = true;

                // By default, set lens result map to the best item
                checkBoxLens.Checked = true;

                // By default, set mask lens to the "#6" radio button
                numericUpDownSM.Value = 6;

                /* Read Mask*/

                GetMask();

                // Enable this device handle for read mask
                checkBoxMask.Checked = true;

                /* the 9-point result default to opend */

                Get9Point();

                // Get Firmware Version
                labelFWVersion.Text = GetFWVersion(false);
                // Get projector mode
                CMOSProjectorMode = GetCMOSMode();

                // A mode of 0 runs the ON menu handler. Any other value disables the mouse menu
                // item on XP and Vista and runs the OFF handler everywhere else.
                int gettouchormouse = GetTouchOrMouseMode();
                if (gettouchormouse == 0)// 0: a pen 
                {
                    oNToolStripMenuItem_Click(null, null);
                }
                else
                {
                    GetOsInfo os = new GetOsInfo();
                    if (os.getOSLegacy().ToString() == "XP" || os.getOSLegacy().ToString() == "Vista")
                    {
                        mouseToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        oFFToolStripMenuItem_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Issue:After united all function, can not click Start button to show next step update content
                // Description:Variable is not correct.
                // Solve:Make initial variable
                numericUpDownSM.Value = 6;
            }
        }

        /// <summary>
        /// First step of the HID browser cascade. It parses the chosen VID text after its
        /// two-character prefix as hex, so "0x1234" becomes 0x1234; VID_List must hold such text,
        /// or Substring or the conversion throws. With PID 0, ShowHIDAttributes fills PID_List with
        /// every product ID seen for that vendor. Selecting the first entry raises PID_List's
        /// selection-change event.
        /// </summary>
        private void Change_VID(object sender, EventArgs e)
        {
            PID_List.Items.Clear();
            SN_List.Items.Clear();

            CompareDevice.VendorID = Convert.ToUInt16(VID_List.Text.Substring(2), 16);
            CompareDevice.ProductID = 0;
            CompareDevice.VersionNumber = 0;
            ListForHidDevice(CompareDevice, DeviceType_List.Text, 0, 3, false, false, 0);
            if (PID_List.Items.Count > 0)
            {
                PID_List.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// With VID and PID set and a version of 0, ShowHIDAttributes adds each matching device's
        /// version number to SN_List. DeviceType_List is cleared so the next step can rebuild it.
        /// </summary>
        private void Change_PID(object sender, EventArgs e)
        {
            SN_List.Items.Clear();
            DeviceType_List.Items.Clear();

            CompareDevice.VendorID = Convert.ToUInt16(VID_List.Text.Substring(2), 16);
            CompareDevice.ProductID = Convert.ToUInt16(PID_List.Text.Substring(2), 16);
            CompareDevice.VersionNumber = 0;
            ListForHidDevice(CompareDevice, DeviceType_List.Text, 0, 3, false, false, 0);
            if (SN_List.Items.Count > 0)
            {
                SN_List.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Passing ShowDeviceType as true leaves SN_List untouched. Together with access 0, it
        /// makes ListForHidDevice add a usage line to DeviceType_List for each device that matches
        /// the VID and PID.
        /// </summary>
        private void change_SN(object sender, EventArgs e)
        {
            // Mono raises SelectedIndexChanged when ShowHIDAttributes removes the selected entry
            // from a list that has no window yet; Windows does not.
            if (SN_List.SelectedIndex < 0) return;
            DeviceType_List.Items.Clear();

            CompareDevice.VendorID = Convert.ToUInt16(VID_List.Text.Substring(2), 16);
            CompareDevice.ProductID = Convert.ToUInt16(PID_List.Text.Substring(2), 16);
            CompareDevice.VersionNumber = Convert.ToUInt16(SN_List.Text.Substring(2), 16);
            ListForHidDevice(CompareDevice, DeviceType_List.Text, 0, 3, true, false, 0);

            if (DeviceType_List.Items.Count > 0)
            {
                DeviceType_List.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Final step: with ShowDescriptor true, the first device whose VID, PID and usage line all
        /// equal the selection has its descriptor data shown, and the enumeration stops there.
        /// </summary>
        private void Change_Description(object sender, EventArgs e)
        {
            //Get a report descriptor
            listBox1.Items.Clear();
            ListForHidDevice(CompareDevice, DeviceType_List.Text, 0, 3, true, true, 0);
        }

        /// <summary>
        /// For each interface index it opens the device path, reads its attributes and lets
        /// ShowHIDAttributes fill the lists. For a VID/PID match it builds a usage line and
        /// compares it with CompareDeviceType. It then either shows the descriptor and stops, or,
        /// when not listing types, also requires an equal version and stores the handle and
        /// capabilities. ControlType 1-3 return there with that handle open; ControlType 0 keeps
        /// searching.
        /// </summary>
        public void ListForHidDevice(Win32Api.HIDD_ATTRIBUTES CompareDevice, string CompareDeviceType, uint nAccess,
                                      uint nShareMode, bool ShowDeviceType, bool ShowDescriptor, byte ControlType)
        {
            //Declare local variables:
            bool Result;
            IntPtr hHidDevDataObject;
            Win32Api.HidCaps oCapabilities = new Win32Api.HidCaps();
            Win32Api.HIDD_ATTRIBUTES oAttributes = new Win32Api.HIDD_ATTRIBUTES();
            int nDevice = 0;
            Guid HidGuid = new Guid("{0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30}}");
            IntPtr hInfoSet = new System.IntPtr();
            // 0x12 combines DIGCF_PRESENT (0x02) and DIGCF_DEVICEINTERFACE (0x10), so only
            // attached devices are listed, by interface.
            hInfoSet = Win32Api.SetupDiGetClassDevs(ref HidGuid, null, IntPtr.Zero, 0x00000012);
            Win32Api.SP_DEVICE_INTERFACE_DATA oInterface = new Win32Api.SP_DEVICE_INTERFACE_DATA();
            oInterface.cbSize = Marshal.SizeOf(oInterface);
            nDevice = 0;
            bool IsEqual = false;

            do
            {             
                // The loop ends when SetupDiEnumDeviceInterfaces returns false past the last
                // index, or when Result is set to false after a descriptor is shown. nDevice still
                // advances on that last pass.
                Result = Win32Api.SetupDiEnumDeviceInterfaces(hInfoSet, IntPtr.Zero, ref HidGuid, nDevice, ref oInterface);
                if (Result)
                {
                    // GetDevicePath returns null for an interface whose path matches neither the
                    // PID string nor the fixed path fragment.
                    string DevicePath = GetDevicePath(hInfoSet, ref oInterface, USBDevicePID);

                    uint nAccessEx = 0;
                    // ControlType 0 opens the handle with FILE_FLAG_OVERLAPPED. The other control
                    // types open it for ordinary synchronous I/O.
                    if (ControlType == 0)
                    {
                        nAccessEx = 0x40000000; // FILE_FLAG_OVERLAPPED
                    }

                    // The callers here pass access 0 and share mode 3, which is read plus write
                    // sharing. Access 0 is enough for HidD_GetAttributes and the capability
                    // queries.
                    hHidDevDataObject = Win32Api.CreateFile(DevicePath, nAccess, nShareMode, IntPtr.Zero, Win32Api.OPEN_EXISTING, nAccessEx, IntPtr.Zero);

                    if (hHidDevDataObject.ToInt32() != Win32Api.INVALID_HANDLE_VALUE)
                    {
                        oAttributes.Size = (UInt16)Marshal.SizeOf(oAttributes);
                        bool AttributesRead = Win32Api.HidD_GetAttributes(hHidDevDataObject, out oAttributes);
                        // This runs before AttributesRead is checked because it fills the VID, PID and SN
                        // list boxes as a side effect. Its return value is true only when both VID
                        // and PID match.
                        IsEqual = ShowHIDAttributes(CompareDevice, oAttributes, ShowDeviceType);
                        if (AttributesRead)
                        {
                            if (IsEqual)
                            {
                                // Asks the HID driver to keep up to 256 input reports queued on
                                // this handle.
                                Win32Api.HidD_SetNumInputBuffers(hHidDevDataObject, 256);
                                GetDeviceCapabilities(hHidDevDataObject, ref oCapabilities);
                                // The usage line uses two-digit lowercase hex, with a suffix for
                                // generic mouse, keyboard or joystick usages. It is both the text
                                // DeviceType_List shows and the key compared with
                                // CompareDeviceType, so the two must stay character-for-character
                                // equal.
                                string TempStr = String.Format("Usage Page: 0x{0:x2}", oCapabilities.UsagePage)
                                         + " " + String.Format("Usage: 0x{0:x2}", oCapabilities.Usage);
                                if (oCapabilities.UsagePage == Win32Api.HID_USAGE_PAGE_GENERIC)
                                {
                                    if (oCapabilities.Usage == Win32Api.HID_USAGE_GENERIC_MOUSE)
                                    {
                                        TempStr += "(Mosue)";
                                    }
                                    else if (oCapabilities.Usage == Win32Api.HID_USAGE_GENERIC_KEYBOARD)
                                    {
                                        TempStr += "(Keyboard)";
                                    }
                                    else if (oCapabilities.Usage == Win32Api.HID_USAGE_GENERIC_JOYSTICK)
                                    {
                                        TempStr += "(Joystick)";
                                    }
                                }
                                //For Create GUI list slot
                                if (!ShowDescriptor && nAccess == 0)
                                {
                                    // The usage line is added only on listing passes: a descriptor
                                    // request or a nonzero access mode never changes
                                    // DeviceType_List.
                                    DeviceType_List.Items.Add(TempStr);
                                }

                                // VID and PID are compared again here together with the exact
                                // usage line, so among several interfaces of one device only the
                                // one with the selected usage is acted on.
                                if ((oAttributes.VendorID == CompareDevice.VendorID) &&   //Compare eveice's feature
                                    (oAttributes.ProductID == CompareDevice.ProductID) &&
                                    (CompareDeviceType == TempStr))
                                {
                                    if (ShowDescriptor)
                                    {
                                        ShowHIDDescriptorData(hHidDevDataObject, oCapabilities);
                                        Result = false;     //Stop searching for more devices
                                    }
                                    else if (!ShowDescriptor && !ShowDeviceType && (oAttributes.VersionNumber == CompareDevice.VersionNumber))
                                    {
                                        // These two fields outlive this method. With ControlType
                                        // 1-3 the handle stays open on return; with ControlType 0
                                        // the same handle is closed below and the search goes on.
                                        OpenHIDHandle = hHidDevDataObject;
                                        OpenCapabilities = oCapabilities;

                                        switch (ControlType)    //0 : open & close, 
                                        {                       //1 : GetInputReport
                                            case 1:         //2 : SetOutputReport
                                            case 2:        //3 : GetOutputReport
                                            case 3:
                                                // On this early return the device info set is
                                                // destroyed here, because the cleanup after the loop
                                                // is skipped.
                                                Win32Api.SetupDiDestroyDeviceInfoList(hInfoSet);
                                                return;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        // Each handle opened on this pass is closed here, except one returned
                        // early above.
                        Win32Api.CloseHandle(hHidDevDataObject);
                    }
                }
                nDevice = nDevice + 1;
            }
            while (Result);
            Win32Api.SetupDiDestroyDeviceInfoList(hInfoSet);
        }
        

        /// <summary>
        /// Uses the two-call SetupDiGetDeviceInterfaceDetail pattern. The first call, with no
        /// buffer, fails and reports the needed size in nBytes; the second fills oDetail. The path
        /// is returned only when it contains USBDevicePIDType or the fixed fragment. In every other
        /// case, including a first call that succeeds, null is returned.
        /// </summary>
        private static string GetDevicePath(IntPtr hInfoSet, ref Win32Api.SP_DEVICE_INTERFACE_DATA oInterface, string USBDevicePIDType)
        {
            //Declare local variables:
            string strDevicePath;
            bool Result;
            int nBytes = 0;

            //Get the buffer size for this device detail instance (returned in the nBytes parameter).
            //This call fails with an error code of "ERROR_INSUFFICIENT_MEMORY".
            strDevicePath = null;

            Result = Win32Api.SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface,
                                              IntPtr.Zero, 0, ref nBytes, IntPtr.Zero);

            if ((!Result))
            {
                //Use the buffer size returned from the previous call to SetupDiGetDeviceInterfaceDetail
                //to allocate the buffer for the device interface detail instance.

                Win32Api.DeviceInterfaceDetailData oDetail;
                oDetail = new Win32Api.DeviceInterfaceDetailData();

                //The cbSize member represents the size of the fixed portion of the structure, not the variable
                //portion. For a 32-bit system, assign this member a value of 5. For a 64-bit system, assign this
                //member a value of 8.

                GetOsInfo Myos = new GetOsInfo();
                if (Myos.getOSArchitectureLegacy() == 64) //64bit system
                {
                    oDetail.Size = 8;
                }
                else      //32bit system
                {
                    oDetail.Size = 5;
                }

                //Retrieve the information from Plug and Play.
                Result = Win32Api.SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ref oDetail, nBytes, ref nBytes, IntPtr.Zero);

                if ((Result))
                {
                    // HidD_xxx function series only can access with certain Serial number on the label of device
                    // So, if the interface contains USBDeviceVIDPID, then its interface.

                    if (oDetail.DevicePath.Contains(USBDevicePIDType))	// p2912-P
                     {
                        strDevicePath = oDetail.DevicePath;  //USBDevicePID;
                    }
                    else if (oDetail.DevicePath.Contains("hid#vid_1c4d&pid_0403&mi_01")) //p2912
                    {
                        strDevicePath = oDetail.DevicePath;
                    }
                    return strDevicePath;
                }
                else
                {
                    return strDevicePath;
                }
            }
            return strDevicePath;
        }
        /// <summary>
        /// Fills one selection list per call, depending on how much of CompareDevice is set. A VID
        /// of 0 lists the device's VID; a matching VID with PID 0 lists its PID; a matching VID and
        /// PID lists its version number unless ShowDeviceType is set. It returns true only in that
        /// last case, which needs a nonzero PID equal to the device's.
        /// </summary>
        private bool ShowHIDAttributes(Win32Api.HIDD_ATTRIBUTES CompareDevice, Win32Api.HIDD_ATTRIBUTES FindDevice, bool ShowDeviceType)
        {
            // Each value is removed before it is added, so a value reported by several interfaces
            // appears once. VID 4660 is listed as "0x1234", the form the change handlers parse
            // back with Substring(2).
            if (CompareDevice.VendorID == 0)
            {
                //Remove it for duplexted slot in list box(PID_List)
                VID_List.Items.Remove(string.Format("0x{0:x4}", FindDevice.VendorID));

                //Add VendorID into VID_List(listbox),so user can select the specific VID.
                VID_List.Items.Add(string.Format("0x{0:x4}", FindDevice.VendorID));
            }
            else if (CompareDevice.VendorID == FindDevice.VendorID)
            {
                if (CompareDevice.ProductID == 0)
                {
                    //Remove it for duplexted slot in list box(PID_List)
                    PID_List.Items.Remove(string.Format("0x{0:x4}", FindDevice.ProductID));

                    //Add ProductID to PID_List(listbox),so user can select the specific PID.
                    PID_List.Items.Add(string.Format("0x{0:x4}", FindDevice.ProductID));
                }
                else if (CompareDevice.ProductID == FindDevice.ProductID)
                {
                    if (!ShowDeviceType)
                    {
                        SN_List.Items.Remove(string.Format("0x{0:x4}", FindDevice.VersionNumber));

                        SN_List.Items.Add(string.Format("0x{0:x4}", FindDevice.VersionNumber));
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the preparsed descriptor, lets HidP_GetCaps fill Capabilities from it, then frees
        /// it. The free must come after the caps call, which still reads that data.
        /// </summary>
        private void GetDeviceCapabilities(IntPtr DeviceHandle, ref Win32Api.HidCaps Capabilities)
        {
            IntPtr preparsedData = IntPtr.Zero;

            //Get the Windows-internal report descriptor.
            Win32Api.HidD_GetPreparsedData(DeviceHandle, ref preparsedData);

            //Get the Capabilities structure.
            Win32Api.HidP_GetCaps(preparsedData, out Capabilities);

            //Free the report descriptor.
            Win32Api.HidD_FreePreparsedData(ref preparsedData);
        }
    }
    
}
