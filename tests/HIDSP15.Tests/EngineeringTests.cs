/*
 * Drives the engineering controls of a started MainForm through their own setters and click
 * handlers, then checks each setting two ways: the bytes the simulated module returns from
 * Module.Query, and the text left in textBoxMSG. Each test starts its own form with App.Start and
 * stops it in finally. Several tests flip their controls back at the end, undoing their writes to
 * the module. Message boxes and the save dialog run modal loops, so When and OkBoxes arm WinForms
 * timers before the click that opens them, and the timer answers the box from inside that loop.
 * The last test runs with no device and checks that the setters send nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HIDSP15.Tests
{
    /// <summary>
    /// Engineering panel jobs J-E1..J-E19: the sensor, driver and mask settings written to the module
    /// and read back. The controls are set on the form as a user would (their designer-wired
    /// handlers run); the panel being hidden does not change what is sent.
    /// </summary>
    public class EngineeringTests
    {
        /// <summary>
        /// Looks up a form member of type T by name through App.Get, so tests can reach designer
        /// controls that are not public.
        /// </summary>
        static T C<T>(MainForm f, string name) { return App.Get<T>(f, name); }

        /// <summary>
        /// Each setter reports what it sent in this status box, so tests compare its text after
        /// each change.
        /// </summary>
        static string Msg(MainForm f) { return C<TextBox>(f, "textBoxMSG").Text; }

        /// <summary>Raises the button's Click, as a click does (PerformClick needs the panel shown).</summary>
        static void Click(MainForm f, string name) { App.Call(C<Button>(f, name), "OnClick", EventArgs.Empty); }

        /// <summary>
        /// Flipping the box instead of setting a fixed value means the state always changes, so
        /// CheckedChanged fires whatever the starting state was; tests read the result with On
        /// rather than assume it.
        /// </summary>
        static void Toggle(MainForm f, string name) { var c = C<CheckBox>(f, name); c.Checked = !c.Checked; }

        /// <summary>
        /// Turns the box state into the 0/1 byte the module should hold; for example, checked gives
        /// 1.
        /// </summary>
        static byte On(MainForm f, string name) { return (byte)(C<CheckBox>(f, name).Checked ? 1 : 0); }

        /// <summary>Acts on the first visible form that matches once it shows (also inside a modal loop).</summary>
        static void When(Func<Form, bool> match, Action<Form> act)
        {
            // A Forms timer ticks on the UI thread, so it keeps running inside a modal dialog's
            // message loop and can act on the very dialog the test is blocked on.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            var sw = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                // Stops on the first match, so act runs once, or after 20 seconds with no match,
                // so the timer does not keep ticking; stopping before act means a modal loop
                // opened inside act cannot bring a second tick that acts again.
                if (f != null || sw.ElapsedMilliseconds > 20000) { t.Stop(); t.Dispose(); }
                if (f != null) act(f);
            };
            t.Start();
        }

        /// <summary>Answers the next n message boxes with OK; returns their texts.</summary>
        static List<string> OkBoxes(int n)
        {
            var texts = new List<string>();
            // The set counts each box once, even if it is still visible on a later tick before it
            // closes.
            var done = new HashSet<Form>();
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            var sw = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                // Boxes are found by type name and their text is read from the private msgbox_text
                // field; setting DialogResult ends each box's modal loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToList())
                    if (done.Add(f)) { texts.Add(App.Get<string>(f, "msgbox_text")); f.DialogResult = DialogResult.OK; }
                // Stops after n distinct boxes or after 20 seconds; if fewer boxes appear, the
                // returned list is shorter and the caller's list comparison fails.
                if (done.Count == n || sw.ElapsedMilliseconds > 20000) { t.Stop(); t.Dispose(); }
            };
            t.Start();
            // The list is returned empty and filled later by the timer, so callers read it only
            // after the click that showed the boxes has returned.
            return texts;
        }

        [Fact]
        public void E01_E02_ThresholdWrittenAndReadBack()
        {
            MainForm form = App.Start();
            try
            {
                var th = C<NumericUpDown>(form, "numeric_TH");
                // The panel is hidden here, so the first write shows that setting Value sends even
                // when the controls are not on screen.
                Assert.False(C<SplitContainer>(form, "splitContainer1").Visible);
                th.Value = 120;
                // Byte 6 of the read reply holds the threshold, so 120 written must come back as
                // 120.
                Assert.Equal(120, Module.Query(0x04, 0x00, 0x10, 0x00)[6]);
                Assert.Equal("Threshold >> TH :120", Msg(form));

                // The same with the engineering panel shown.
                App.Call(form, "DisplayEngineerMode", true);
                th.Value = 121;
                Assert.Equal(121, Module.Query(0x04, 0x00, 0x10, 0x00)[6]);

                // The module's threshold changes outside the program; Get shows it.
                Module.Query(0x04, 0x01, 0x10, 0x00, 0x01, 77);
                Click(form, "buttonGetTH");
                Assert.Equal(77, th.Value);
                Assert.Equal("Threshold >> TH :77", Msg(form));
                th.Value = 50;   // the module's own default, for the tests that follow
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E03_E10_E14_ExposureShutterPixelsThreshold()
        {
            MainForm form = App.Start();
            try
            {
                C<NumericUpDown>(form, "numeric_exposure").Value = 0x0234;
                // The 16-bit exposure goes out low byte first: 0x0234 (564) reads back as 0x34,
                // 0x02 in reply bytes 3 and 4, while the message shows it in decimal.
                Assert.Equal(new byte[] { 0x34, 0x02 }, Module.Query(0x03, 0x10).Skip(3).Take(2));
                Assert.Equal("Exposure >> 564", Msg(form));

                Toggle(form, "checkBoxShutter");
                Assert.Equal(On(form, "checkBoxShutter"), Module.Query(0x03, 0xE0)[3]);
                Assert.Equal("Shutter Open >> :" + On(form, "checkBoxShutter"), Msg(form));

                C<NumericUpDown>(form, "numeric_Pixelsthreshold").Value = 9;
                Assert.Equal(9, Module.Query(0x04, 0x00, 0x12)[4]);
                Assert.Equal("Pixels TH >> 9", Msg(form));
                // Flips the shutter back, undoing this test's write.
                Toggle(form, "checkBoxShutter");
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E05_E08_IspGains()
        {
            MainForm form = App.Start();
            try
            {
                // On the default model the A gain control is disabled; E04 covers the model where
                // it is enabled.
                Assert.False(C<NumericUpDown>(form, "numeric_AGain").Enabled);
                // Each change sends both values, so after the second set the reply holds the low
                // gain and then the high one: 31, then 13.
                C<NumericUpDown>(form, "numericUpGAGC2").Value = 31;
                C<NumericUpDown>(form, "numericUpGAGC").Value = 13;
                Assert.Equal(new byte[] { 31, 13 }, Module.Query(0x03, 0x20).Skip(3).Take(2));
                Assert.Equal("GAGC Gain >> Gain (high) :13 Gain (low) :31", Msg(form));

                C<NumericUpDown>(form, "numericUpSNRGain2").Value = 2;
                C<NumericUpDown>(form, "numericUpSNRGain").Value = 6;
                Assert.Equal(new byte[] { 2, 6 }, Module.Query(0x03, 0x60).Skip(3).Take(2));
                Assert.Equal("SNR Gain >> Gain (high) :6 Gain (low) :2", Msg(form));

                // 0x0203 (515) is sent low byte first: 3, then 2.
                C<NumericUpDown>(form, "numericUpAWBHigh").Value = 0x0203;
                Assert.Equal(new byte[] { 3, 2 }, Module.Query(0x03, 0x30).Skip(3).Take(2));
                Assert.Equal("AWB Gain >> 515", Msg(form));

                C<NumericUpDown>(form, "numericGain4").Value = 11;
                Assert.Equal(11, Module.Query(0x03, 0x70)[3]);
                Assert.Equal("UVC Gain >> (0~15) :11", Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E04_AGainOnModel12()
        {
            // model: 12 starts the form as the model on which A gain is enabled.
            MainForm form = App.Start(model: 12);
            try
            {
                var gain = C<NumericUpDown>(form, "numeric_AGain");
                Assert.True(gain.Enabled);
                // Picks a value that differs from the current one so that ValueChanged fires: 7
                // becomes 8, and anything else becomes 7.
                gain.Value = gain.Value == 7 ? 8 : 7;
                // The A gain lands in the same reply bytes as the AWB gain in E05, with a zero
                // second byte.
                Assert.Equal(new byte[] { (byte)gain.Value, 0 }, Module.Query(0x03, 0x30).Skip(3).Take(2));
                Assert.Equal("A Gain >> Gain :" + gain.Value, Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E09_E11_BackgroundLensSmoothingAndReadBack()
        {
            MainForm form = App.Start();
            try
            {
                Toggle(form, "checkBoxBG");
                C<NumericUpDown>(form, "numeric_Background").Value = 5;
                byte bg = On(form, "checkBoxBG");
                // Reply bytes 4 and 5 hold the background flag and the frame count.
                Assert.Equal(new byte[] { bg, 5 }, Module.Query(0x04, 0x00, 0x1C).Skip(4).Take(2));
                Assert.Equal("BG Mode >> :" + bg + " , Frame :5", Msg(form));

                var sm = C<NumericUpDown>(form, "numericUpDownSM");
                Toggle(form, "checkBoxLens");
                byte lens = On(form, "checkBoxLens");
                // In this register, byte 5 holds the lens flag, byte 6 the driver mode (see E12)
                // and byte 7 the smoothing.
                Assert.Equal(lens, Module.Query(0xFE, 0x00, 0x10, 0x00)[5]);
                Assert.Equal("Lens Compensation Mode >> :" + lens + " , Smooth : " + sm.Value, Msg(form));
                // Moves sm off 4 first, so the following set to 4 is a real change and is sent.
                sm.Value = sm.Value == 4 ? 3 : 4;
                sm.Value = 4;
                Assert.Equal(4, Module.Query(0xFE, 0x00, 0x10, 0x00)[7]);
                Assert.Equal("Smooth >> :4", Msg(form));

                // Read: two boxes with the module's background mode and lens mode; the smoothing
                // read with them goes back into its control.
                Module.Query(0xFE, 0x01, 0x10, 0x00, lens, Module.Query(0xFE, 0x00, 0x10, 0x00)[6], 8);
                // Armed before the click, because the click blocks in each box's modal loop until
                // the timer answers it.
                var texts = OkBoxes(2);
                Click(form, "button2");
                Assert.Equal(new[] { "BG=" + bg, "Lens=" + lens }, texts);
                Assert.Equal(8, sm.Value);
                // Flips both flags back, undoing this test's writes.
                Toggle(form, "checkBoxBG");
                Toggle(form, "checkBoxLens");
                sm.Value = 6;
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E12_DriverAndHookMode()
        {
            MainForm form = App.Start();
            try
            {
                var driver = C<CheckBox>(form, "checkBoxDriver");
                var hook = C<CheckBox>(form, "checkBoxHook");
                // Forces a known start, hook off and driver on, so that clearing the driver next
                // is a real change that sends.
                if (hook.Checked) hook.Checked = false;
                if (!driver.Checked) driver.Checked = true;
                driver.Checked = false;
                // With both driver and hook off, the mode byte is 0.
                Assert.Equal(0, Module.Query(0xFE, 0x00, 0x10, 0x00)[6]);
                Assert.StartsWith("Driver Free >> :0  , Smooth :", Msg(form));

                // Hook points with the driver off: mode 3, points forwarded to the whiteboard.
                hook.Checked = true;
                // MouseorPoint is set once hook is checked; with the driver off, the mode byte
                // becomes 3.
                Assert.True(App.Get<bool>(form, "MouseorPoint"));
                Assert.Equal(3, Module.Query(0xFE, 0x00, 0x10, 0x00)[6]);
                Assert.StartsWith("Driver Free >> :3  , Smooth :", Msg(form));

                driver.Checked = true;
                // Checking the driver makes the mode 1 even though hook stays checked.
                Assert.Equal(1, Module.Query(0xFE, 0x00, 0x10, 0x00)[6]);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E13_PhotoModeSendsExposureAndGain()
        {
            MainForm form = App.Start();
            try
            {
                // Exposure and digital gain are set first; toggling photo mode is what sends all
                // three bytes.
                C<NumericUpDown>(form, "numericexposure").Value = 20;
                C<NumericUpDown>(form, "numericDigital").Value = 3;
                Toggle(form, "checkBoxPM");
                byte pm = On(form, "checkBoxPM");
                // Reply bytes 3 to 5 are the mode flag, the exposure (20, shown as "A Gain") and
                // the digital gain (3).
                Assert.Equal(new byte[] { pm, 20, 3 }, Module.Query(0x03, 0xF0).Skip(3).Take(3));
                Assert.Equal("Photo Mode >> " + pm + ", A Gain :20 D Gain :3", Msg(form));
                Toggle(form, "checkBoxPM");
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E15_E17_RegionGainOnOffTableSetAndSavedToFile()
        {
            MainForm form = App.Start();
            // A unique temporary name keeps repeated runs apart; finally deletes the file.
            string path = Path.Combine(Path.GetTempPath(), "ea-gain-" + Guid.NewGuid().ToString("N") + ".dat");
            try
            {
                Toggle(form, "checkBoxRegionGain");
                byte on = On(form, "checkBoxRegionGain");
                Assert.Equal(on, Module.Query(0x04, 0x00, 0x0C)[4]);
                Assert.Equal("Region Gain >> :" + on, Msg(form));

                // Set table: the table built by the gain builders goes out in 256 chunks and a commit.
                byte[] table = App.Get<byte[]>(form, "DataArray");
                // Fills the table with an index-dependent pattern so that a slice can be matched
                // to its offset; for example, index 0x1020 (4128) gives 28896 + 16 = 28912, stored
                // as 240.
                for (int i = 0; i < table.Length; i++) table[i] = (byte)(i * 7 + i / 256);
                // Counts module commands before the send, so the number of packets the upload
                // produces can be checked.
                int before = Module.Commands();
                Click(form, "buttonRegionGain");
                // Pumps messages for up to 15 seconds until bytes 1 to 4 of the last command match
                // this sequence, which marks the end of the upload.
                Assert.True(App.PumpUntil(() => Module.LastCommand().Skip(1).Take(4).SequenceEqual(new byte[] { 0x12, 0x02, 0xE0, 0x1F }), 15000));
                // At least 257 commands: the 256 chunks plus the commit.
                Assert.True(Module.Commands() >= before + 257);
                // Reads 32 bytes at table offset 0x1020 and compares them with the same slice of
                // DataArray, which shows the chunks landed at their matching offsets.
                Assert.Equal(table.Skip(0x1020).Take(32), Module.Query(0x12, 0x00, 0x20, 0x10).Skip(5).Take(32));

                // Get table: read back, saved where the user says, then "finish".
                When(f => f.GetType().Name == "DialogForm", f =>
                {
                    // Types the path into the dialog's own file-name box and calls its save
                    // handler, which closes the modal dialog with that path.
                    var dlg = C<SaveFileDialog>(form, "saveFileDialog1");
                    App.Get<ComboBox>(dlg, "fileNameComboBox").Text = path;
                    App.Call(dlg, "OnClickOpenSaveButton", null, EventArgs.Empty);
                });
                // The "finish" box appears only after the read and save, so this watcher answers
                // it once the dialog has gone.
                var texts = OkBoxes(1);
                Click(form, "buttonGetRegionGain");
                Assert.Equal(new[] { "finish" }, texts);
                // The saved file must equal the table byte for byte.
                Assert.Equal(table, File.ReadAllBytes(path));
                Toggle(form, "checkBoxRegionGain");
            }
            finally { App.Stop(form); File.Delete(path); }
        }

        [Fact]
        public void E18_MaskSetGetAndView()
        {
            MainForm form = App.Start();
            try
            {
                // MaskBuffer is the form's own array, so points copied into it are what the mask
                // checkbox sends.
                Point[] mask = App.Get<Point[]>(form, "MaskBuffer");
                var set = new[] { new Point(640, 640), new Point(3200, 320), new Point(6400, 640), new Point(7040, 2560),
                    new Point(6400, 4480), new Point(3200, 4800), new Point(640, 4480), new Point(320, 2560) };
                set.CopyTo(mask, 0);
                Toggle(form, "checkBoxMask");
                byte on = On(form, "checkBoxMask");
                byte[] reg = Module.Query(0x04, 0x00, 0x04);
                Assert.Equal(on, reg[4]);
                // Bytes 5 to 12 hold P1 and P2 as 16-bit little-endian x, y: 640 = 0x0280 gives
                // 0x80, 0x02, and 3200 = 0x0C80 with 320 = 0x0140 gives 0x80, 0x0C, 0x40, 0x01.
                Assert.Equal(new byte[] { 0x80, 0x02, 0x80, 0x02, 0x80, 0x0C, 0x40, 0x01 }, reg.Skip(5).Take(8));

                // Clearing the buffer first shows that Get reloads all eight points from the
                // module.
                Array.Clear(mask, 0, 8);
                Click(form, "buttonGetMask");
                Assert.Equal(set, App.Get<Point[]>(form, "MaskBuffer"));
                // The message lists only the first four points.
                Assert.Equal("Mask >> " + on + " , 640,640|3200,320|6400,640|7040,2560", Msg(form));
                Assert.Equal("3200,320", C<Label>(form, "labelM2").Text);
                Assert.Equal("320,2560", C<Label>(form, "labelM8").Text);

                // The view draws the outline at 1/32 scale: the edge P1-P2 passes (60,15).
                var box = C<PictureBox>(form, "pictureBoxMask");
                // The paint handler draws onto an offscreen bitmap of the box's size, so pixels
                // can be checked without showing the panel.
                using (var bmp = new Bitmap(box.Width, box.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        App.Call(form, "pictureBoxMask_Paint", box, new PaintEventArgs(g, box.ClientRectangle));
                    // At 1/32 scale, P1 is (20,20) and P2 is (100,10), so the edge between them
                    // passes (60,15), which must be green; (100,80) lies inside the outline and
                    // keeps the bitmap's transparent ARGB 0.
                    Assert.Equal(Color.Green.ToArgb(), bmp.GetPixel(60, 15).ToArgb());
                    Assert.Equal(0, bmp.GetPixel(100, 80).ToArgb());
                }
                // Clears the points and flips the mask flag back, undoing this test's writes.
                Array.Clear(mask, 0, 8);
                Toggle(form, "checkBoxMask");
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E19_DesktopCeilingFrontRear()
        {
            MainForm form = App.Start();
            try
            {
                // Each tuple holds a radio name and the expected desktop/ceiling and front/rear
                // bytes; for example, front ceiling gives 1, 1 and rear desktop gives 0, 0.
                var modes = new[] { Tuple.Create("radioFrontCeiling", 1, 1), Tuple.Create("radioRearCeiling", 1, 0),
                    Tuple.Create("radioRearDesktop", 0, 0), Tuple.Create("radioFrontDesktop", 0, 1) };
                foreach (var m in modes)
                {
                    C<RadioButton>(form, m.Item1).Checked = true;
                    Assert.Equal(new[] { (byte)m.Item2, (byte)m.Item3 }, Module.Query(0x03, 0x40).Skip(3).Take(2));
                    Assert.Equal("Set CMOS >> D/C :" + m.Item2 + " ,F/R :" + m.Item3, Msg(form));
                }
                Click(form, "buttonGetCMOS");
                // The last mode written in the loop is front desktop (0, 1), which Get reads back
                // into the message behind its result prefix.
                Assert.Equal("0=OK: 64 Get CMOS >> D/C :0 ,F/R :1", Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E00_NoModuleSettersDoNothingAndReadsTimeOut()
        {
            // device: false starts the form with no module attached.
            MainForm form = App.Start(device: false);
            try
            {
                // The command count and message are captured so the checks below can show that no
                // setter or click changed either one.
                int before = Module.Commands();
                string msg = Msg(form);
                C<NumericUpDown>(form, "numeric_TH").Value = 33;
                C<NumericUpDown>(form, "numeric_exposure").Value = 99;
                C<NumericUpDown>(form, "numericUpGAGC").Value = 3;
                C<NumericUpDown>(form, "numericUpAWBHigh").Value = 3;
                C<NumericUpDown>(form, "numeric_Pixelsthreshold").Value = 3;
                C<NumericUpDown>(form, "numeric_Background").Value = 3;
                C<NumericUpDown>(form, "numericUpDownSM").Value = 3;
                foreach (string name in new[] { "checkBoxShutter", "checkBoxBG", "checkBoxLens", "checkBoxDriver", "checkBoxHook",
                    "checkBoxPM", "checkBoxRegionGain", "checkBoxMask" })
                    Toggle(form, name);
                C<RadioButton>(form, "radioRearCeiling").Checked = true;
                Click(form, "buttonRegionGain");
                Click(form, "buttonGetRegionGain");
                Click(form, "buttonGetMask");
                Click(form, "buttonGetCMOS");
                // Pumps messages so any deferred work from the clicks has run before the checks.
                App.Pump(300);
                Assert.Equal(msg, Msg(form));
                Assert.Equal(before, Module.Commands());

                // The reads and the unguarded gains wait for a reply that never comes, then show 0.
                var sw = Stopwatch.StartNew();
                Click(form, "buttonGetTH");
                // The read blocks until its reply wait runs out, at least 180 ms, and then loads
                // 0.
                Assert.True(sw.ElapsedMilliseconds >= 180);
                Assert.Equal(0, C<NumericUpDown>(form, "numeric_TH").Value);
                Assert.Equal("Threshold >> TH :0", Msg(form));
                C<NumericUpDown>(form, "numericGain4").Value = 5;
                Assert.Equal("UVC Gain >> (0~15) :0", Msg(form));
                C<NumericUpDown>(form, "numericUpSNRGain").Value = 5;
                Assert.Equal("SNR Gain >> Gain (high) :0 Gain (low) :0", Msg(form));
                // The timed-out reads leave the module's command count unchanged too.
                Assert.Equal(before, Module.Commands());
                Assert.Null(App.Error);
            }
            finally { App.Stop(form); }
        }
    }
}
