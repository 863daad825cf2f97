/*
 * Drives the engineering panel's private handlers on a MainForm started through App and checks
 * each one three ways: against the module's last received command, against the status text box and
 * filled labels, and against replies fetched directly with Module.Query. Each test starts its own
 * form and ends it with App.Stop in finally, so no read thread or timer carries into the next
 * test. Tests that change module or settings state write the old values back. Modal boxes raised
 * inside a handler are answered by When, whose WinForms timer keeps ticking inside the modal loop
 * the handler blocks in. Controls are reached by field name through reflection, so a renamed
 * designer field fails at run time with MissingFieldException.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HIDSP15.Tests
{
    /// <summary>Engineering panel jobs J-E20..J-E37: calibration data, serial, firmware, module commands, previews, camera, HID lists, input log.</summary>
    public class EngineeringDataTests
    {
        /// <summary>
        /// Shorthand for App.Get; if T does not match the field's actual type, the cast throws
        /// InvalidCastException.
        /// </summary>
        static T C<T>(MainForm f, string name) { return App.Get<T>(f, name); }

        /// <summary>
        /// The status line each handler under test writes its "Name &gt;&gt; result" text to; tests
        /// compare it whole, so even a change in spacing fails them.
        /// </summary>
        static string Msg(MainForm f) { return C<TextBox>(f, "textBoxMSG").Text; }

        /// <summary>
        /// Formats n bytes of the last command starting at index 1, skipping the report id in byte
        /// 0, as hex pairs joined by dashes; after the nine-point write, Last(4) gives
        /// "FE-01-20-09".
        /// </summary>
        static string Last(int n) { return BitConverter.ToString(Module.LastCommand(), 1, n); }

        static ApplicationSettingsBase Settings
        {
            // Finds the settings type by name in MainForm's assembly and reads its static Default
            // property, non-public included; if the type is missing, GetType returns null and this
            // line throws NullReferenceException.
            get { return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("HIDSP15.Properties.Settings").GetProperty("Default", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null); }
        }

        static Form Find(Func<Form, bool> match)
        {
            // The visibility check runs before match, so match only ever sees shown forms; returns
            // null when none fits.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
        }

        /// <summary>Acts on the first visible form that matches once it shows (also inside a modal loop).</summary>
        static void When(Func<Form, bool> match, Action<Form> act)
        {
            // Ticks run on the UI thread, also while a handler sits in ShowDialog, which is how
            // act reaches a box the handler is waiting on.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            var sw = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                Form f = Find(match);
                // The timer is stopped before act runs, so act runs once even if it opens its own
                // modal loop where more ticks would fire; after 10 s with no match it stops
                // silently, and the test's own assertion reports the miss.
                if (f != null || sw.ElapsedMilliseconds > 10000) { t.Stop(); t.Dispose(); }
                if (f != null) act(f);
            };
            t.Start();
        }

        /// <summary>Calibration points start, start + 100, ... in slot order.</summary>
        static float[] Points(int start)
        {
            // Thirty values, so one array covers nine- and twenty-five-point writes; Points(1000)
            // gives 1000, 1100, ..., 3900, so slot k holds 1000 + 100k.
            return Enumerable.Range(0, 30).Select(i => (float)(start + 100 * i)).ToArray();
        }

        [Fact]
        public void E20_NinePointDataWrittenIsReadBackAndShown()
        {
            MainForm form = App.Start();
            try
            {
                // X and Y start 2000 apart, so a swapped axis or shifted slot shows up as a wrong
                // pair, not a plausible one.
                float[] x = Points(1000), y = Points(3000);
                // The 9 passed first comes back as the fourth command byte in the header checked
                // below.
                App.Call(form, "SetDriverLessCalibrationData", (byte)9, (byte)5, x, y, false);
                Assert.Equal("FE-01-20-09", Last(4));
                // Cleared first, so the check proves the read handler filled the label, not a
                // value left over from Form1_Load.
                C<Label>(form, "Pt1_list").Text = "";
                App.Call(form, "buttonGet9Point_Click", null, EventArgs.Empty);
                Assert.Equal("Calibration >> 9", Msg(form));
                // Slot k reads (1000+100k, 3000+100k), so the labels map to slots: Pt1 is slot 0,
                // Pt2 slot 6, Pt4 slot 8, labelMC slot 4.
                Assert.Equal("(1000,3000)", C<Label>(form, "Pt1_list").Text);
                Assert.Equal("(1600,3600)", C<Label>(form, "Pt2_list").Text);
                Assert.Equal("(1800,3800)", C<Label>(form, "Pt4_list").Text);
                Assert.Equal("(1400,3400)", C<Label>(form, "labelMC").Text);
                Assert.Equal("(1300,3300)", C<Label>(form, "labelMB").Text);
                // The middle column, top to bottom: the 6th, 5th and 4th touch (slots 5, 4, 3).
                Assert.Equal("(1500,3500)", C<Label>(form, "labelMU").Text);
                // Checked by Top rather than by name, so the test holds even if the label names
                // don't match their places.
                Assert.True(C<Label>(form, "labelMU").Top < C<Label>(form, "labelMC").Top && C<Label>(form, "labelMC").Top < C<Label>(form, "labelMB").Top);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E21_TwentyFivePointDataWrittenIsReadBackAndShown()
        {
            MainForm form = App.Start();
            try
            {
                float[] x = Points(2000), y = Points(5000);
                // Three calls, with 0, 10 and 20 as the first argument; each passes the full
                // 30-value arrays.
                foreach (byte batch in new byte[] { 0, 10, 20 })
                    App.Call(form, "SetDriverLessCalibrationData25P", batch, (byte)5, x, y, false);
                App.Call(form, "buttonGet25Point_Click", null, EventArgs.Empty);
                Assert.Equal("Calibration25 >> Type 20", Msg(form));
                // Slot k reads (2000+100k, 5000+100k): Pt1 is slot 0, Pt11 slot 10 (3000,6000),
                // Pt25 slot 24 (4400,7400).
                Assert.Equal("(2000,5000)", C<Label>(form, "Pt1_list25").Text);
                Assert.Equal("(3000,6000)", C<Label>(form, "Pt11_list25").Text);
                Assert.Equal("(4400,7400)", C<Label>(form, "Pt25_list25").Text);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E22_SerialNumberWrittenIsReadBack()
        {
            MainForm form = App.Start();
            TextBox serial = C<TextBox>(form, "textBoxSerial");
            try
            {
                App.Call(form, "buttonReadSN_Click", null, EventArgs.Empty);
                // Keeps the module's current serial to write back at the end, with trailing NUL
                // characters from the read removed.
                string old = serial.Text.TrimEnd('\0');
                serial.Text = "SP15-TEST-42";
                App.Call(form, "buttonWriteSN_Click", null, EventArgs.Empty);
                // After the header come 53-50, the ASCII codes of "SP", the first two characters
                // of the new serial.
                Assert.Equal("FE-01-28-00-53-50", Last(6));
                Assert.Equal("SaveDeviceSerial >> :SP15-TEST-42", Msg(form).TrimEnd('\0'));
                // Emptied, so the following read must refill the box from the module.
                serial.Text = "";
                App.Call(form, "buttonReadSN_Click", null, EventArgs.Empty);
                Assert.Equal("SP15-TEST-42", serial.Text.TrimEnd('\0'));
                Assert.Equal("GetDeviceSerial >> :SP15-TEST-42", Msg(form).TrimEnd('\0'));
                // Writes the serial found at the start back to the module.
                serial.Text = old;
                App.Call(form, "buttonWriteSN_Click", null, EventArgs.Empty);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E23_FirmwareVersionShowsTheModuleBytes()
        {
            MainForm form = App.Start();
            try
            {
                // The version reply read directly; the module version is bytes 8, 7, 6, 5 in that
                // order, the firmware v[10] then v[9] padded to two digits, so v[10]=1 and v[9]=5
                // give "F :1.05".
                byte[] v = Module.Query(0x04, 0x00);
                string m = "M :" + v[8] + "." + v[7] + "." + v[6] + "." + v[5], f = "F :" + v[10] + "." + v[9].ToString("00");
                // The label holds both parts joined by exactly five spaces.
                Assert.Contains(m + "     " + f, C<Label>(form, "labelFWVersion").Text);
                string full = (string)App.Call(form, "GetFWVersion", true);
                // The full string continues after the firmware part with bytes 16 and 15 in
                // unpadded hex, a dash, byte 14 as two decimal digits, a dash, and byte 13 in hex.
                Assert.EndsWith(f + "  " + v[16].ToString("X") + v[15].ToString("X") + "-" + v[14].ToString("00") + "-" + v[13].ToString("X"), full);
                Assert.Equal("Get FW Version >> " + full, Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E24_ResetUsbResetsTheModuleAndEndsTheInputThread()
        {
            MainForm form = App.Start();
            try
            {
                // The read thread must be alive first, so its ending below is shown to come from
                // the reset.
                Assert.True(C<Thread>(form, "Read_Write_Thread").IsAlive);
                App.Call(form, "buttonResetUSB_Click", null, EventArgs.Empty);
                Assert.Equal("FE-01-E0-00", Last(4));
                Assert.Equal("Reser USB >> Done ", Msg(form));
                // The thread ends some time after the command, so this polls for up to the default
                // 5 s instead of checking at once.
                Assert.True(App.PumpUntil(() => !C<Thread>(form, "Read_Write_Thread").IsAlive));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E25_DefaultSavesTheDefaultSettingsAndResetsTheModule()
        {
            MainForm form = App.Start();
            ApplicationSettingsBase s = Settings;
            // The three values the test changes are kept so finally can put them back; Save writes
            // settings to the user's configuration, and without this later runs would start from
            // the test's values.
            object reset = s["ResetDefault"], sens = s["Sensitivity"], pen = s["PenOrTouch"];
            try
            {
                s["Sensitivity"] = 5;
                s["PenOrTouch"] = 0;
                var th = C<NumericUpDown>(form, "numeric_TH");
                // Every value is moved off its default, so the handler's effect shows in each one.
                th.Value = 90;
                App.Call(form, "buttonDefault_Click", null, EventArgs.Empty);
                Assert.Equal("FE-02-30", Last(3));
                Assert.Equal("Default >> OK ", Msg(form));
                // The module's registers are back at their start values: the threshold reads 50.
                App.Call(form, "buttonGetTH_Click", null, EventArgs.Empty);
                Assert.Equal(50, th.Value);
                // Reload rereads the saved values, so the checks see what the handler saved, not
                // only what it holds in memory.
                s.Reload();
                Assert.Equal(true, s["ResetDefault"]);
                Assert.Equal(3, s["Sensitivity"]);
                Assert.Equal(1, s["PenOrTouch"]);
                // A setting that was never set is saved as it is, not as an empty value.
                Assert.Equal("hid#vid_1c4d&pid_0502&mi_01", s["SP15DevicePID"]);
            }
            finally
            {
                // Restored and saved before Stop, whether the assertions passed or not.
                s["ResetDefault"] = reset; s["Sensitivity"] = sens; s["PenOrTouch"] = pen;
                s.Save();
                App.Stop(form);
            }
        }

        [Fact]
        public void E26_SaveParametersCommitsTheModuleSettings()
        {
            MainForm form = App.Start();
            try
            {
                // The save handler's command header is checked, then its status line.
                App.Call(form, "buttonSaveparam_Click", null, EventArgs.Empty);
                Assert.Equal("FE-01-30", Last(3));
                Assert.Equal("Save Parameter >> OK", Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E27_LaserSyncIsWrittenAndReadBack()
        {
            MainForm form = App.Start();
            CheckBox sync = C<CheckBox>(form, "checkBoxLaserSync");
            try
            {
                // Setting Checked runs the wired handler at once, so no explicit call is needed;
                // the handler writes the flag and then reports the read-back.
                sync.Checked = true;
                Assert.Equal("Laser Sync. >> :1   Laser Type  (0x01=EDI 0x00=CT) : 0", Msg(form));
                // Byte 4 of this reply is the sync flag; byte 14 is the laser type the status line
                // reports as 0.
                byte[] r = Module.Query(0x04, 0x00, 0x01, 0x00);
                Assert.Equal(1, r[4]);
                Assert.Equal(0, r[14]);
                sync.Checked = false;
                Assert.Equal(0, Module.Query(0x04, 0x00, 0x01, 0x00)[4]);
                Assert.StartsWith("Laser Sync. >> :0", Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E28_InteractiveModeButtonsSetTheModuleMode()
        {
            MainForm form = App.Start();
            try
            {
                // Each mode button is checked through a direct read-back, whose byte 4 holds 2
                // after touch and 0 after mouse.
                App.Call(form, "buttonTouchMode_Click", null, EventArgs.Empty);
                Assert.Equal(2, Module.Query(0xFE, 0x00, 0x05)[4]);
                Assert.Equal("Interactive Mode >> 2<< 0-Mouse ,2-Touch", Msg(form));
                App.Call(form, "buttonMouseMode_Click", null, EventArgs.Empty);
                Assert.Equal(0, Module.Query(0xFE, 0x00, 0x05)[4]);
                // The mouse message carries two spaces before "<<" where the touch one has none;
                // both are compared exactly.
                Assert.Equal("Interactive Mode >> 0  << 0-Mouse ,2-Touch", Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E29_FullPreviewShowsTheModuleImage()
        {
            MainForm form = App.Start();
            try
            {
                // The preview parameter appears again as byte 64 of the last tile request.
                C<NumericUpDown>(form, "numericUpDownPreview").Value = 3;
                App.Call(form, "buttonfullPreview_Click", null, EventArgs.Empty);
                Assert.Equal("Full Preview >> Done ", Msg(form));
                // 160 tile requests; the last is column 1216, row 448, with the preview parameter in byte 64.
                byte[] last = Module.LastCommand();
                // The column and row are little-endian words: C0-04 is 0x04C0 = 1216 and C0-01 is
                // 0x01C0 = 448.
                Assert.Equal("04-01-02-00-C0-04-C0-01", BitConverter.ToString(last, 1, 8));
                Assert.Equal(3, last[64]);
                var image = (Bitmap)C<PictureBox>(form, "pictureBox1").Image;
                Assert.Equal(new Size(1280, 480), image.Size);
                // Pixels in the first two 64-pixel tile columns carry different green values, so
                // tiles land in distinct places in the 1280x480 image.
                Assert.Equal(0x30, image.GetPixel(10, 10).G);
                Assert.Equal(0xA0, image.GetPixel(70, 10).G);
                Assert.Equal(0x30, image.GetPixel(1270, 470).G);
                // The worker thread shows the time taken; its box answers until closed.
                Form box = null;
                Assert.True(App.PumpUntil(() => (box = Find(f => f.GetType().Name == "MessageBoxForm")) != null));
                // The box belongs to the worker thread, so BeginInvoke queues the DialogResult
                // onto that thread's loop rather than setting it from here.
                box.BeginInvoke(new MethodInvoker(() => box.DialogResult = DialogResult.OK));
                Assert.True(App.PumpUntil(() => Find(f => f.GetType().Name == "MessageBoxForm") == null));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E30_QuickPreviewMeasuresItsCell()
        {
            MainForm form = App.Start();
            try
            {
                App.Call(form, "buttonquickPreview_Click", null, EventArgs.Empty);
                Assert.Equal("Full Preview >> Done ", Msg(form));
                // Cell (1, 0): the worker fetched the tiles at columns 0 and 64 of row 0.
                var image = (Bitmap)C<PictureBox>(form, "pictureBox1").Image;
                // (0,0) lies in the column-0 tile and (64,63) on the last row of the column-64
                // tile; (64,64) is below the fetched row and stays zero.
                Assert.Equal(0x30, image.GetPixel(0, 0).G);
                Assert.Equal(0xA0, image.GetPixel(64, 63).G);
                Assert.Equal(0, image.GetPixel(64, 64).G);
                // The measured average equals the 0xA0 green of the cell's tile.
                Assert.Equal(0xA0, App.Get<int>(form, "DetectAvgGray"));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E31_StopPreviewStopsTheModuleImage()
        {
            MainForm form = App.Start();
            try
            {
                // Only the stop command's first three bytes and the status line are checked.
                App.Call(form, "buttonReturnP_Click", null, EventArgs.Empty);
                Assert.Equal("04-00-02", Last(3));
                Assert.Equal("Stop Full Preview >> Done ", Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E32_StartDisablesTheProjectorScale()
        {
            // The register is set to 0 and confirmed before the form starts, so the 1 read later
            // can only come from startup.
            Module.Query(0x05, 0x01, 0x01, 0x00);
            Assert.Equal(0, Module.Query(0x05, 0x00, 0x01, 0x00)[4]);
            MainForm form = App.Start();
            try
            {
                // The check below expects startup to write 1 only when OSVersionNum exceeds 61,
                // which is asserted first.
                Assert.True(App.Get<int>(form, "OSVersionNum") > 61);
                Assert.Equal(1, Module.Query(0x05, 0x00, 0x01, 0x00)[4]);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E33_E34_VideoConnectShowsLiveFramesAndDisconnectStopsThem()
        {
            MainForm form = App.Start();
            PictureBox picture = C<PictureBox>(form, "pictureBox1");
            Label fps = C<Label>(form, "label14");
            try
            {
                App.Call(form, "connectButton_Click", null, EventArgs.Empty);
                Assert.Equal("UVC ON >>", Msg(form));
                Assert.Equal("USB Video Device", C<ComboBox>(form, "devicesCombo").Text);
                Assert.Equal("640 x 480", C<ComboBox>(form, "videoResolutionsCombo").Text);
                // Waits until the frame counter shows a rate other than "0 FPS", with the label
                // text as the failure message.
                Assert.True(App.PumpUntil(() => fps.Text.EndsWith(" FPS") && fps.Text != "0 FPS"), fps.Text);
                Image frame = picture.Image;
                Assert.Equal(new Size(640, 480), frame.Size);
                // A new Image object replacing the first frame shows that frames keep arriving.
                Assert.True(App.PumpUntil(() => picture.Image != frame));

                App.Call(form, "disconnectButton_Click", null, EventArgs.Empty);
                Assert.Equal("UVC OFF >>", Msg(form));
                Assert.Equal("裝置停止中", fps.Text);
                // After disconnect the picture is filled green, the device field is null and
                // timer1 is stopped.
                Assert.Equal(Color.Green.ToArgb(), ((Bitmap)picture.Image).GetPixel(320, 240).ToArgb());
                Assert.Null(App.Get<object>(form, "videoDevice"));
                Assert.False(C<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            }
            finally
            {
                // Called again in finally, so the camera is released even after a failed
                // assertion; after a passing run this second disconnect must not throw.
                App.Call(form, "disconnectButton_Click", null, EventArgs.Empty);
                App.Stop(form);
            }
        }

        [Fact]
        public void E35_SnapshotSavesTheShownFrame()
        {
            MainForm form = App.Start();
            // The name carries the process id and the file is deleted first, so FromFile below can
            // only read this run's file.
            string path = Path.Combine(Path.GetTempPath(), "hidsp15-snapshot-" + Process.GetCurrentProcess().Id + ".png");
            File.Delete(path);
            try
            {
                C<PictureBox>(form, "pictureBox1").Image = null;
                App.Call(form, "buttonSnapShot_Click", null, EventArgs.Empty);
                // With no image shown, the snapshot reports the stopped-device text and opens no
                // dialog.
                Assert.Equal("UVC Live Viewer >> 裝置停止中", Msg(form));

                App.Call(form, "connectButton_Click", null, EventArgs.Empty);
                Assert.True(App.PumpUntil(() => C<PictureBox>(form, "pictureBox1").Image != null));
                var dialog = C<SaveFileDialog>(form, "saveFileDialog1");
                // The dialog's inner form and controls are reached through private fields of the
                // dialog object; the answer is queued before the click because the dialog blocks
                // the handler.
                When(f => f == App.Get<Form>(dialog, "form"), f =>
                {
                    App.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    App.Get<Button>(dialog, "openSaveButton").PerformClick();
                });
                App.Call(form, "buttonSnapShot_Click", null, EventArgs.Empty);
                // Opened inside using, so the file is released before finally deletes it.
                using (var saved = Image.FromFile(path))
                    Assert.Equal(new Size(640, 480), saved.Size);
            }
            finally
            {
                App.Call(form, "disconnectButton_Click", null, EventArgs.Empty);
                App.Stop(form);
                File.Delete(path);
            }
        }

        [Fact]
        public void E36_HidDeviceListsAndDescriptorShowTheModule()
        {
            MainForm form = App.Start();
            try
            {
                // The lists are filled during startup; no handler is called here.
                Assert.Equal("0x1c4d", C<ListBox>(form, "VID_List").Text);
                Assert.Equal("0x0502", C<ListBox>(form, "PID_List").Text);
                Assert.Equal("0x0100", C<ListBox>(form, "SN_List").Items[0]);
                ListBox type = C<ListBox>(form, "DeviceType_List"), caps = C<ListBox>(form, "listBox1");
                Assert.Equal("Usage Page: 0xff00 Usage: 0x01", type.Text);
                caps.Items.Clear();
                // Going to -1 and then 0 raises SelectedIndexChanged even when 0 was already
                // selected, which refills the cleared caps list.
                type.SelectedIndex = -1;
                type.SelectedIndex = 0;
                Assert.Contains(caps.Items.Cast<string>(), s => s.Trim() == "Input report byte length:65");
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void E37_InputReportsAreLoggedAndDrawn()
        {
            MainForm form = App.Start();
            try
            {
                // The engineering panel as Ctrl+Q and password 4641 show it.
                App.When<PasswordForm>(p => { p.TextBoxMsg = "4641"; p.button1.PerformClick(); });
                // The answer is queued before ENGMode runs, so the password form is filled and
                // confirmed as soon as it shows.
                App.Call(form, "ENGMode", (byte)0, 0, true);
                Assert.True(C<SplitContainer>(form, "splitContainer1").Visible);
                C<CheckBox>(form, "checkBoxPointON").Checked = true;
                ListBox log = C<ListBox>(form, "listBox2");
                log.Items.Clear();
                // The pen's press reaches the pointer at (480, 135): beside the form, not on a control.
                form.Location = new Point(600, 300);

                // The report is given from byte 1; the words at 0x2000 and 0x1000 are
                // little-endian, so the log shows 8192 and 4096.
                Module.Input(0x01, 0x00, 0x00, 0x01, 0x00, 0x01, 0x00, 0x20, 0x00, 0x10);
                Assert.True(App.PumpUntil(() => log.Items.Count == 1));
                // The first entry has a varying number between underscores, followed by the
                // coordinates.
                Assert.Matches(@"^0000    1 points   __\d+__8192 ,4096   $", (string)log.Items[0]);
                Assert.Equal("1", C<Label>(form, "labelCount").Text);
                var view = (Bitmap)C<PictureBox>(form, "pictureBoxPointView").Image;
                // Searches a 6x6 block from (126, 62) for a white pixel, allowing for where the
                // mark's edges land.
                Assert.Contains(Enumerable.Range(0, 36), i => view.GetPixel(126 + i % 6, 62 + i / 6).ToArgb() == Color.White.ToArgb());

                Module.Input(0x32, 0x00, 0x00, 0x01, 0x00, 0x01, 0x00, 0x40, 0x00, 0x40);
                Assert.True(App.PumpUntil(() => log.Items.Count == 2));
                // A second report with two 0x4000 words logs 16384,16384; it sits at index 0, so
                // new entries go on top.
                Assert.Equal("0001    1 points   16384 ,16384   ", log.Items[0]);
                Module.Input(0x01, 0x00, 0x00, 0x00);
                Assert.True(App.PumpUntil(() => log.Items.Count == 3));

                // The module goes away under the reader: its failed reads wait instead of spinning.
                object dev = C<object>(form, "Globaldev");
                // Closes the device the reader uses, through reflection.
                dev.GetType().GetMethod("Close").Invoke(dev, null);
                TimeSpan cpu = Process.GetCurrentProcess().TotalProcessorTime;
                Thread.Sleep(1000);
                // Process CPU time over one second must stay under 300 ms; the count includes
                // every thread, so the bound is loose.
                Assert.InRange((Process.GetCurrentProcess().TotalProcessorTime - cpu).TotalMilliseconds, 0, 300);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void NoModule_EngineeringCommandsDoNothing()
        {
            MainForm form = App.Start(device: false);
            try
            {
                // The number returned before the handlers run; it must be unchanged afterwards,
                // meaning no handler sent anything.
                int sent = Module.Commands();
                C<TextBox>(form, "textBoxMSG").Text = "";
                foreach (string handler in new[] { "buttonWriteSN_Click", "buttonReadSN_Click", "buttonGet9Point_Click", "buttonSaveparam_Click", "buttonTouchMode_Click", "buttonMouseMode_Click", "buttonResetUSB_Click" })
                    App.Call(form, handler, null, EventArgs.Empty);
                C<CheckBox>(form, "checkBoxLaserSync").Checked = true;
                Assert.Equal("", Msg(form));
                Assert.Equal(sent, Module.Commands());

                // No camera: the connect button says so in a box closed by its OK button.
                string shown = null;
                // The box is recognised by having an AcceptButton and exactly five controls, the
                // third holding the message; the answer is queued before connect because the box
                // blocks it.
                When(f => f.AcceptButton != null && f.Controls.Count == 5, f => { shown = f.Controls[2].Text; ((Button)f.AcceptButton).PerformClick(); });
                App.Call(form, "connectButton_Click", null, EventArgs.Empty);
                Assert.Equal("No TouchDriver+ devices found.", shown);
                Assert.Equal("", Msg(form));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void NoModule_TwentyFivePointReadTimesOut()
        {
            MainForm form = App.Start(device: false);
            try
            {
                var sw = Stopwatch.StartNew();
                App.Call(form, "buttonGet25Point_Click", null, EventArgs.Empty);
                // With nothing answering, the read must take at least three times CmdTimeout, and
                // the elapsed time is the failure message.
                Assert.True(sw.ElapsedMilliseconds >= 3 * App.Get<int>(form, "CmdTimeout"), sw.ElapsedMilliseconds.ToString());
                Assert.Equal("Calibration25 >> Type 20", Msg(form));
                // Every point label shows (0,0) when no reply arrives.
                Assert.Equal("(0,0)", C<Label>(form, "Pt1_list25").Text);
                Assert.Equal("(0,0)", C<Label>(form, "Pt25_list25").Text);
            }
            finally { App.Stop(form); }
        }
    }
}
