// Stand-in for AForge.Video.DirectShow: one simulated UVC camera that films the X screen.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        private string name, monikerString;

        internal FilterInfo(string name, string monikerString)
        {
            this.name = name;
            this.monikerString = monikerString;
        }

        public string Name
        {
            get { return name; }
        }

        public string MonikerString
        {
            get { return monikerString; }
        }
    }

    public class FilterInfoCollection : CollectionBase
    {
        // The camera of the simulated module: HIDSP15_MODEL=12 or 15 (default); none with HIDSP15_NODEVICE=1.
        public FilterInfoCollection(Guid category)
        {
            if (Environment.GetEnvironmentVariable("HIDSP15_NODEVICE") == "1")
                return;
            string pid = Environment.GetEnvironmentVariable("HIDSP15_MODEL") == "12" ? "0403" : "0502";
            InnerList.Add(new FilterInfo("USB Video Device",
                @"@device:pnp:\\?\usb#vid_1c4d&pid_" + pid + @"&mi_03#7&1f2e3d4c&0&0003#{65e8773d-8f56-11d0-a3b9-00a0c9223196}\global"));
        }

        public FilterInfo this[int index]
        {
            get { return (FilterInfo)InnerList[index]; }
        }
    }

    public class VideoCapabilities
    {
        public readonly Size FrameSize;

        internal VideoCapabilities(Size frameSize)
        {
            FrameSize = frameSize;
        }
    }

    public class VideoCaptureDevice
    {
        private VideoCapabilities[] capabilities;
        // Where the projected screen lies in the frame: the region the calibration code searches for the model (desktop mode).
        private Rectangle screenRegion;
        private Thread thread;
        private ManualResetEvent stopEvent;
        private int framesReceived;

        public event NewFrameEventHandler NewFrame;

        // Model 12 (pid_0403) gives 1280 x 480 frames with the screen in rows 50..430; model 15 gives 640 x 480, rows 0..300.
        public VideoCaptureDevice(string deviceMoniker)
        {
            bool sp12 = deviceMoniker.Contains("pid_0403");
            capabilities = new VideoCapabilities[] { new VideoCapabilities(sp12 ? new Size(1280, 480) : new Size(640, 480)) };
            screenRegion = sp12 ? new Rectangle(0, 50, 1280, 380) : new Rectangle(0, 0, 640, 300);
        }

        public VideoCapabilities[] VideoCapabilities
        {
            get { return capabilities; }
        }

        public VideoCapabilities[] SnapshotCapabilities
        {
            get { return capabilities; }
        }

        public VideoCapabilities VideoResolution { get; set; }

        public VideoCapabilities SnapshotResolution { get; set; }

        public bool ProvideSnapshots { get; set; }

        // Frames since the previous read.
        public int FramesReceived
        {
            get { return Interlocked.Exchange(ref framesReceived, 0); }
        }

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(() => WorkerThread(screen, stopEvent));
            thread.IsBackground = true;
            thread.Start();
        }

        public void SignalToStop()
        {
            if (stopEvent != null)
                stopEvent.Set();
        }

        // About 20 frames a second: the screen, scaled to keep its shape and centred in screenRegion, on black.
        // The screen is read with one XGetImage on the thread's own X connection: Mono's CopyFromScreen reads it
        // pixel by pixel (about 300 ms for 1920 x 1080), too slow for a camera.
        private void WorkerThread(Rectangle screen, ManualResetEvent stop)
        {
            Size frameSize = capabilities[0].FrameSize;
            float scale = Math.Min((float)screenRegion.Width / screen.Width, (float)screenRegion.Height / screen.Height);
            int w = (int)(screen.Width * scale), h = (int)(screen.Height * scale);
            Rectangle target = new Rectangle(screenRegion.X + (screenRegion.Width - w) / 2, screenRegion.Y + (screenRegion.Height - h) / 2, w, h);
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            IntPtr root = XDefaultRootWindow(display);
            Stopwatch clock = Stopwatch.StartNew();
            for (long next = 0; !stop.WaitOne((int)Math.Max(0, next - clock.ElapsedMilliseconds)); next += 50)
            {
                // A ZPixmap of a 24-bit screen holds 32-bit BGRX pixels; data and bytes_per_line follow the pointer-sized data field.
                IntPtr image = XGetImage(display, root, screen.X, screen.Y, (uint)screen.Width, (uint)screen.Height, new UIntPtr(ulong.MaxValue), 2);
                // 32 bpp, not AForge's 24: libgdiplus leaves a 24 bpp image blank in a PictureBox its size or smaller (the previews).
                Bitmap frame = new Bitmap(frameSize.Width, frameSize.Height, PixelFormat.Format32bppRgb);
                using (Bitmap shot = new Bitmap(screen.Width, screen.Height, Marshal.ReadInt32(image, 36 + IntPtr.Size), PixelFormat.Format32bppRgb, Marshal.ReadIntPtr(image, 16)))
                using (Graphics g = Graphics.FromImage(frame))
                {
                    g.Clear(Color.Black);
                    g.DrawImage(shot, target);
                }
                XDestroyImage(image);
                Interlocked.Increment(ref framesReceived);
                NewFrameEventHandler handler = NewFrame;
                try
                {
                    // As in AForge, no frame is raised once a stop has been signalled.
                    if (handler != null && !stop.WaitOne(0))
                        handler(this, new NewFrameEventArgs(frame));
                }
                catch (Exception)
                {
                    // A handler's exception ends in the DirectShow callback on Windows and does not stop the camera.
                }
                // As in AForge, the frame is disposed once the handlers return: they clone it.
                frame.Dispose();
                if (next < clock.ElapsedMilliseconds - 1000)
                    next = clock.ElapsedMilliseconds;
            }
            XCloseDisplay(display);
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        [DllImport("libX11")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport("libX11")]
        private static extern IntPtr XGetImage(IntPtr display, IntPtr drawable, int x, int y, uint width, uint height, UIntPtr planeMask, int format);

        [DllImport("libX11")]
        private static extern int XDestroyImage(IntPtr image);
    }
}
