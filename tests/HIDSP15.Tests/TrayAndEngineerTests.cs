using System;
using System.Diagnostics;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace HIDSP15.Tests
{
    /// <summary>Tray menu, engineer dialogs (Ctrl+Q, Ctrl+L), PID editor, external messages and status reports.</summary>
    public class TrayAndEngineerTests
    {
        /// <summary>What the win32 stand-in delivers for Ctrl+Q (111) and Ctrl+L (112).</summary>
        static void HotKey(MainForm form, int id)
        {
            Win32Api.PostMessage(form.Handle, 0x312, (IntPtr)id, IntPtr.Zero);
        }

        /// <summary>
        /// Once a modal box with this title shows, hands its text to seen and, if ok, presses OK.
        /// It acts from inside the box's own message loop.
        /// </summary>
        static void Box(string title, bool ok, Action<string> seen)
        {
            var t = new Timer { Interval = 50 };
            var sw = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Text == title && f.Visible && f.Modal)
                    {
                        t.Stop(); t.Dispose();
                        seen(string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text)));
                        if (ok) f.DialogResult = DialogResult.OK;
                        return;
                    }
                if (sw.ElapsedMilliseconds > 20000) { t.Stop(); t.Dispose(); }
            };
            t.Start();
        }

        /// <summary>
        /// The test host never ran Program.Main, so Program.Run is null and btn_reload_Click stops at
        /// its first restart step with this exception, before it could start a new instance.
        /// </summary>
        static void AssertRestart(Exception e)
        {
            Assert.IsType<NullReferenceException>(e);
            Assert.Contains("btn_reload_Click", e.StackTrace);
        }

        /// <summary>The program's saved settings (its Settings class is internal).</summary>
        static readonly ApplicationSettingsBase Saved = (ApplicationSettingsBase)typeof(MainForm).Assembly
            .GetType("HIDSP15.Properties.Settings").GetProperty("Default").GetValue(null);

        static ToolStripMenuItem Item(MainForm form, string name)
        {
            return App.Get<ToolStripMenuItem>(form, name);
        }

        static string Msg(MainForm form)
        {
            return App.Get<TextBox>(form, "textBoxMSG").Text;
        }

        [Fact]
        public void T1_TrayMouseOnOff_SetsReportModeAndSaves()
        {
            string flash = App.Flash();
            MainForm form = App.Start();
            try
            {
                // A left click on the tray icon opens the same menu as a right click.
                var menu = App.Get<ContextMenuStrip>(form, "contextMainMenu");
                App.Call(form, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(App.PumpUntil(() => menu.Visible, 2000));
                menu.Close();

                ToolStripMenuItem on = Item(form, "oNToolStripMenuItem"), off = Item(form, "oFFToolStripMenuItem");
                on.PerformClick();
                Assert.Equal(0, Module.Query(0xFE, 0x00, 0x05)[4]);
                Assert.Equal(new byte[] { 0xFE, 0x01, 0x30 }, Module.LastCommand().Skip(1).Take(3));
                Assert.Equal("Save Parameter >> OK", Msg(form));
                Assert.True(on.Checked);
                Assert.False(off.Checked);
                Assert.False(App.Get<bool>(form, "TouchDeviceFlag"));

                off.PerformClick();
                Assert.Equal(2, Module.Query(0xFE, 0x00, 0x05)[4]);
                Assert.True(off.Checked);
                Assert.False(on.Checked);
                Assert.True(App.Get<bool>(form, "TouchDeviceFlag"));

                // The module keeps the mode: after a restart the tray shows OFF again.
                form = App.Restart(form, flash);
                Assert.True(Item(form, "oFFToolStripMenuItem").Checked);
                Assert.False(Item(form, "oNToolStripMenuItem").Checked);
            }
            finally { Module.Query(0xFE, 0x01, 0x05, 0x00); App.Stop(form); App.EndFlash(flash); }
        }

        [Fact]
        public void T2_TrayModeDesktopCeiling_FollowsTheModule()
        {
            MainForm form = App.Start();
            try
            {
                ToolStripMenuItem desk = Item(form, "DesktopToolStripMenuItem"), ceil = Item(form, "CeilingToolStripMenuItem");
                ceil.PerformClick();
                Assert.Equal(1, Module.Query(0x03, 0x40)[3]);
                Assert.True(ceil.Checked);
                Assert.False(desk.Checked);

                desk.PerformClick();
                Assert.Equal(0, Module.Query(0x03, 0x40)[3]);
                Assert.True(desk.Checked);
                Assert.False(ceil.Checked);

                // Pointing at Mode reads the checks back from the module.
                Module.Query(0x03, 0x41, 0x01, 0x01);
                App.Call(form, "toolStripMenuItemMode_MouseEnter", null, EventArgs.Empty);
                Assert.True(ceil.Checked);
                Assert.False(desk.Checked);
            }
            finally { Module.Query(0x03, 0x41, 0x00, 0x01); App.Stop(form); }
        }

        [Fact]
        public void T3_TrayLanguageAndManualCalibrationItems_OpenTheirScreens()
        {
            MainForm form = App.Start();
            try
            {
                Item(form, "toolStripMenuItemLanguage").PerformClick();
                var lang = App.Get<LangsForm>(form, "multilangDialog");
                Assert.True(lang.Visible);
                Assert.Equal(4, App.Get<byte>(form, "MaskOrCalibration"));
                App.Call(lang, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                App.Pump(200);
                Assert.False(lang.Visible);
                Assert.Equal(0, App.Get<byte>(form, "MaskOrCalibration"));

                Item(form, "manualToolStripMenuItem").PerformClick();
                App.Pump(300);
                var cal = App.Get<MyCalibrationForm>(form, "CalibrationForm");
                Assert.True(cal.Visible);
                Assert.Equal("1/9", cal.DisplayText.Text);
                App.Call(cal, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                App.Pump(300);
                Assert.True(cal.IsDisposed);
                Assert.Null(App.Error);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void P1_CtrlQ_Password4641_TogglesEngineeringLayout()
        {
            Module.Query(0x03, 0x41, 0x00, 0x01);
            MainForm form = App.Start();
            try
            {
                // Another message to the form with the same word parameter (a typed 'o') opens nothing.
                bool stray = false;
                App.When<PasswordForm>(f => { stray = true; f.Close(); }, 1500);
                Win32Api.PostMessage(form.Handle, 0x0102, (IntPtr)111, IntPtr.Zero);
                App.Pump(2000);
                Assert.False(stray);
                string ver = null;
                Color desktop = Color.Empty;
                App.When<PasswordForm>(f =>
                {
                    ver = f.labelVer.Text;
                    desktop = f.buttonDT.BackColor;
                    f.TextBoxMsg = "4641";
                    f.button1.PerformClick();
                });
                var split = App.Get<SplitContainer>(form, "splitContainer1");
                HotKey(form, 111);
                var panel = App.Get<Panel>(form, "Userpanel");
                Assert.True(App.PumpUntil(() => split.Visible, 15000));
                Assert.Equal(new Point(889, 3), panel.Location);
                Assert.Equal(FormBorderStyle.FixedDialog, form.FormBorderStyle);
                Assert.Contains("2024-01-1", ver);
                Assert.Equal(Color.Green, desktop);
                Assert.True(App.Get<TabControl>(form, "tabControl1").Visible);

                App.When<PasswordForm>(f => { f.TextBoxMsg = "4641"; f.button1.PerformClick(); });
                HotKey(form, 111);
                Assert.True(App.PumpUntil(() => !split.Visible, 15000));
                Assert.Equal(new Point(0, 0), panel.Location);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                App.Pump(500);
                Assert.Equal(new Size(648, 285), form.Size);
                Assert.Null(App.Error);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void P1_WrongPassword_Restarts()
        {
            MainForm form = App.Start();
            try
            {
                App.When<PasswordForm>(f => { f.TextBoxMsg = "1234"; f.button1.PerformClick(); });
                HotKey(form, 111);
                Assert.True(App.PumpUntil(() => App.Error != null));
                AssertRestart(App.Error);
                App.Error = null;
                Assert.False(App.Get<bool>(form, "displayuiflag"));
                Assert.False(App.Get<NotifyIcon>(form, "notifyIcon1").Visible);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void P1_EngineerButtons_WallDesktopFactoryDefault_ActThenRestart()
        {
            object pen = Saved["PenOrTouch"], sens = Saved["Sensitivity"];
            string flash = App.Flash();
            MainForm form = App.Start();
            try
            {
                Exception wall = null, desktop = null, factory = null;
                int wallMode = -1, desktopMode = -1;
                Color wallShown = Color.Empty;
                byte[] last = null;
                App.When<PasswordForm>(f =>
                {
                    wall = Record.Exception(() => f.buttonCL.PerformClick());
                    wallMode = Module.Query(0x03, 0x40)[3];
                    f.TextBoxMsg = "4641";
                    f.button1.PerformClick();
                }, 30000);
                HotKey(form, 111);
                Assert.True(App.PumpUntil(() => wallMode != -1, 30000));

                // The module keeps Wall over the restart: the dialog shows it.
                form = App.Restart(form, flash);
                App.When<PasswordForm>(f =>
                {
                    wallShown = f.buttonCL.BackColor;
                    desktop = Record.Exception(() => f.buttonDT.PerformClick());
                    desktopMode = Module.Query(0x03, 0x40)[3];
                    factory = Record.Exception(() => f.buttonFdefault.PerformClick());
                    last = Module.LastCommand();
                    f.TextBoxMsg = "4641";
                    f.button1.PerformClick();
                }, 30000);
                HotKey(form, 111);
                Assert.True(App.PumpUntil(() => last != null, 30000));
                AssertRestart(wall);
                Assert.Equal(1, wallMode);
                Assert.Equal(Color.Green, wallShown);
                AssertRestart(desktop);
                Assert.Equal(0, desktopMode);
                // Factory default: defaults saved on the module, USB reset, pen mode stored, then the restart.
                AssertRestart(factory);
                Assert.Equal(new byte[] { 0xFE, 0x01, 0xE0 }, last.Skip(1).Take(3));
                Assert.True((bool)Saved["ResetDefault"]);
                Assert.Equal(0, Saved["PenOrTouch"]);
                Assert.Equal(3, Saved["Sensitivity"]);
            }
            finally
            {
                Saved["ResetDefault"] = false;
                Saved["PenOrTouch"] = pen;
                Saved["Sensitivity"] = sens;
                Saved.Save();
                App.Stop(form);
                App.EndFlash(flash);
            }
        }

        [Fact]
        public void P2_CurtainType_CtThenEdi_SentAndSaved()
        {
            string flash = App.Flash();
            MainForm form = App.Start();
            try
            {
                byte edi = 9, ct = 9;
                string done = null;
                App.When<PasswordForm>(f =>
                {
                    Box("Info.", true, t => { });
                    f.radioButtonCT.PerformClick();
                    ct = Module.Query(0x04, 0x00, 0x01)[14];
                    Box("Info.", true, t => done = t);
                    App.Call(f.pictureBoxEDI, "OnClick", EventArgs.Empty);
                    edi = Module.Query(0x04, 0x00, 0x01)[14];
                    f.button1.PerformClick();
                });
                HotKey(form, 112);
                Assert.True(App.PumpUntil(() => App.Error != null, 15000));
                Assert.Equal(0, ct);
                Assert.Contains("Setup completed.", done);
                Assert.Equal(1, edi);
                Assert.Equal(1, App.Get<byte>(form, "CurtainType"));
                Assert.Equal(new byte[] { 0xFE, 0x01, 0x30 }, Module.LastCommand().Skip(1).Take(3));
                AssertRestart(App.Error);
                App.Error = null;

                // The module keeps EDI over the restart; the start, made for CT curtains only
                // (WellaroOnly), sets CT again and restarts once more.
                form = App.Restart(form, flash);
                Assert.Equal(0, Module.Query(0x04, 0x00, 0x01)[14]);
                Assert.False(App.Get<NotifyIcon>(form, "notifyIcon1").Visible);
            }
            finally { App.Stop(form); App.EndFlash(flash); }
        }

        [Fact]
        public void P3_PidEditor_NoModule_WrongPasswordWarns_RightOneSavesAndRestarts()
        {
            object pid = Saved["SP15DevicePID"], uvc = Saved["SP15DeviceUVCPID"];
            MainForm form = App.Start(device: false);
            try
            {
                string warning = null, shown = null;
                App.When<FormDevice>(f =>
                {
                    shown = f.PIDBoxMsg + " " + f.UVCPIDBoxMsg;
                    Box("Anto Info.", false, t => warning = t);
                    f.textPassword.Text = "1234";
                    f.buttonSavePID.PerformClick();
                });
                HotKey(form, 111);
                Assert.True(App.PumpUntil(() => warning != null));
                Assert.Contains("Password is incorrect.", warning);
                Assert.Equal(pid + " " + uvc, shown);
                Assert.True(App.PumpUntil(() => !Application.OpenForms.Cast<Form>().Any(f => f.Text == "Anto Info.")));

                App.When<FormDevice>(f =>
                {
                    f.PIDBoxMsg = "hid#vid_1c4d&pid_0503&mi_01";
                    f.UVCPIDBoxMsg = "vid_1c4d&pid_0503&mi_03";
                    f.textPassword.Text = "6667350";
                    f.buttonSavePID.PerformClick();
                });
                HotKey(form, 111);
                Assert.True(App.PumpUntil(() => App.Error != null, 8000));
                AssertRestart(App.Error);
                App.Error = null;
                Assert.Equal("hid#vid_1c4d&pid_0503&mi_01", Saved["SP15DevicePID"]);
                Assert.Equal("vid_1c4d&pid_0503&mi_03", Saved["SP15DeviceUVCPID"]);
            }
            finally
            {
                Saved["SP15DevicePID"] = pid;
                Saved["SP15DeviceUVCPID"] = uvc;
                Saved.Save();
                App.Stop(form);
            }
        }

        [Fact]
        public void P4_CtrlL_CompactDialog_OkRestarts()
        {
            MainForm form = App.Start();
            try
            {
                PasswordForm dlg = null;
                bool passwordEnabled = true, modeShown = true, factoryEnabled = true;
                App.When<PasswordForm>(f =>
                {
                    dlg = f;
                    passwordEnabled = f.textBox1.Enabled;
                    modeShown = f.groupBox1.Visible;
                    factoryEnabled = f.buttonFdefault.Enabled;
                    f.button1.PerformClick();
                });
                HotKey(form, 112);
                Assert.True(App.PumpUntil(() => App.Error != null));
                Assert.Equal(new Size(750, 447), dlg.Size);
                Assert.False(passwordEnabled);
                Assert.False(modeShown);
                Assert.False(factoryEnabled);
                // The password box is disabled, so OK always takes the restart path.
                AssertRestart(App.Error);
                App.Error = null;
                Assert.False(App.Get<bool>(form, "displayuiflag"));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void B3_ExternalModeSwitchMessages_ToggleDriverMode()
        {
            MainForm form = App.Start();
            try
            {
                var driver = App.Get<CheckBox>(form, "checkBoxDriver");
                var timer = App.Get<Timer>(form, "click_timer");

                Win32Api.PostMessage(form.Handle, 0x8012, IntPtr.Zero, IntPtr.Zero);
                Assert.True(App.PumpUntil(() => App.Get<bool>(form, "MouseorPoint") && !timer.Enabled));
                Assert.False(driver.Checked);
                // Driver off with points forwarded: the module reports hook points (3).
                Assert.Equal(3, Module.Query(0xFE, 0x00, 0x10)[6]);
                Assert.StartsWith("Driver Free >> :3", Msg(form));

                // Touches now go to the whiteboard, a window of another X client, as WM_COPYDATA text.
                using (var board = new WhiteBoard())
                {
                    Module.Input(0x32, 0, 0, 1, 0, 1, 0x00, 0x40, 0x00, 0x40);
                    Module.Input(0x32, 0, 0, 2, 0, 1, 0x00, 0x20, 0x00, 0x20, 0, 1, 0x00, 0x60, 0x00, 0x60);
                    Assert.True(App.PumpUntil(() => board.Texts.Count >= 2));
                    Assert.Equal(new[] { "1,960,540", "2,480,270,1440,810" }, board.Texts);
                }

                Win32Api.PostMessage(form.Handle, 0x8011, IntPtr.Zero, IntPtr.Zero);
                Assert.True(App.PumpUntil(() => !App.Get<bool>(form, "MouseorPoint") && !timer.Enabled && driver.Checked));
                Assert.Equal(1, Module.Query(0xFE, 0x00, 0x10)[6]);
                Assert.Null(App.Error);
            }
            finally { Module.Query(0xFE, 0x01, 0x10, 0x00, 0x00, 0x00, 0x06); App.Stop(form); }
        }

        [Fact]
        public void B4_StatusReport_ReadsTheProjectionModeAgain()
        {
            MainForm form = App.Start();
            try
            {
                Module.Query(0x03, 0x41, 0x01, 0x01);
                Module.Input(0xFA, 0x05, 0x00, 0x01);
                Assert.True(App.PumpUntil(() => App.Get<int>(form, "CMOSProjectorMode") == 1));
                Assert.Contains("Get CMOS >> D/C :1", Msg(form));
                Assert.Null(App.Error);
            }
            finally { Module.Query(0x03, 0x41, 0x00, 0x01); App.Stop(form); }
        }

        [Fact]
        public void PenReports_PressMoveAndReleaseThePointer()
        {
            MainForm form = App.Start();
            var pad = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(860, 440, 300, 200), TopMost = true };
            var seen = new System.Collections.Generic.List<string>();
            pad.MouseDown += (s, e) => seen.Add("down " + pad.PointToScreen(e.Location));
            pad.MouseUp += (s, e) => seen.Add("up " + pad.PointToScreen(e.Location));
            try
            {
                pad.Show();
                App.Pump(500);
                // Module points through the 5 % mapping: (16384, 16384) is (960, 540), (18432, 16384) is (1080, 540).
                Module.Input(0x01, 0, 0, 1, 0, 1, 0x00, 0x40, 0x00, 0x40);
                Assert.True(App.PumpUntil(() => seen.Count == 1));
                Module.Input(0x01, 0, 0, 1, 0, 1, 0x00, 0x48, 0x00, 0x40);
                Assert.True(App.PumpUntil(() => Cursor.Position == new Point(1080, 540)));
                Module.Input(0x01, 0, 0, 0);
                Assert.True(App.PumpUntil(() => seen.Count == 2));
                Assert.Equal(new[] { "down {X=960,Y=540}", "up {X=1080,Y=540}" }, seen);
                Assert.Null(App.Error);
            }
            finally { pad.Dispose(); App.Stop(form); }
        }

        [Fact]
        public void NoModule_TrayItemsAndCtrlL_DoNothing()
        {
            MainForm form = App.Start(device: false);
            try
            {
                int commands = Module.Commands();
                Item(form, "oNToolStripMenuItem").PerformClick();
                Item(form, "oFFToolStripMenuItem").PerformClick();
                Item(form, "CeilingToolStripMenuItem").PerformClick();
                // Ctrl+Q (111) opens the device ID editor here: P3.
                HotKey(form, 112);
                App.Pump(500);
                Assert.Equal(commands, Module.Commands());
                Assert.False(Item(form, "oNToolStripMenuItem").Checked || Item(form, "oFFToolStripMenuItem").Checked);
                Assert.False(Item(form, "CeilingToolStripMenuItem").Checked);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is PasswordForm);
                Assert.Null(App.Error);
            }
            finally { App.Stop(form); }
        }
    }
    /// <summary>
    /// A window titled "Dual Pen White Board" of another X client (its own X connection) that takes the
    /// WM_COPYDATA text as the win32 stand-in hands it over: the property named by lParam, read with delete.
    /// </summary>
    sealed class WhiteBoard : IDisposable
    {
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr d);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr d);
        [DllImport("libX11.so.6")] static extern IntPtr XCreateSimpleWindow(IntPtr d, IntPtr parent, int x, int y, uint w, uint h, uint border, UIntPtr borderColor, UIntPtr background);
        [DllImport("libX11.so.6")] static extern int XStoreName(IntPtr d, IntPtr w, string name);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr d);
        [DllImport("libX11.so.6")] static extern int XPending(IntPtr d);
        [DllImport("libX11.so.6")] static extern int XNextEvent(IntPtr d, byte[] ev);
        [DllImport("libX11.so.6")] static extern int XGetWindowProperty(IntPtr d, IntPtr w, IntPtr property, IntPtr offset, IntPtr length, bool delete, IntPtr type, out IntPtr actualType, out int format, out IntPtr items, out IntPtr after, out IntPtr data);
        [DllImport("libX11.so.6")] static extern int XFree(IntPtr p);

        public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();
        readonly System.Threading.Thread thread;
        volatile bool stop;

        public WhiteBoard()
        {
            var ready = new System.Threading.ManualResetEvent(false);
            thread = new System.Threading.Thread(() =>
            {
                IntPtr d = XOpenDisplay(IntPtr.Zero);
                IntPtr w = XCreateSimpleWindow(d, XDefaultRootWindow(d), 0, 0, 10, 10, 0, UIntPtr.Zero, UIntPtr.Zero);
                XStoreName(d, w, "Dual Pen White Board");
                XFlush(d);
                ready.Set();
                var ev = new byte[192];
                while (!stop)
                {
                    while (XPending(d) > 0)
                    {
                        XNextEvent(d, ev);
                        // A ClientMessage (33) with message 74 in l[1]; l[3] names the property.
                        if (BitConverter.ToInt32(ev, 0) != 33 || BitConverter.ToInt64(ev, 64) != 74)
                            continue;
                        IntPtr type, items, after, data;
                        int format;
                        XGetWindowProperty(d, w, (IntPtr)BitConverter.ToInt64(ev, 80), IntPtr.Zero, (IntPtr)1024, true, IntPtr.Zero, out type, out format, out items, out after, out data);
                        var bytes = new byte[(long)items];
                        Marshal.Copy(data, bytes, 0, bytes.Length);
                        XFree(data);
                        lock (Texts) Texts.Add(Encoding.ASCII.GetString(bytes, 8, bytes.Length - 8));
                    }
                    System.Threading.Thread.Sleep(5);
                }
                XCloseDisplay(d);
            });
            thread.Start();
            ready.WaitOne();
        }

        public void Dispose()
        {
            stop = true;
            thread.Join();
        }
    }
}
