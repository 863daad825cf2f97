/*
 * Tests the main form's user panel: pen/touch mode, sensitivity, language, about box, exit, window
 * handling and video source. Each test starts a MainForm through App.Start, calls the form's event
 * handlers by name through App.Call, reads its members through App.Get, and always stops the form
 * in a finally block. Module.Query and Module.LastCommand read back what reached the module. Saved
 * values come from the program's settings through Setting. InfoBoxes and About use a form timer to
 * watch for dialogs while an action runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace HIDSP15.Tests
{
    /// <summary>The user panel's jobs: mode, sensitivity, language, about, exit, window, video source.</summary>
    public class UserPanelTests
    {
        [Fact]
        public void U1_PenTouchModeIsWrittenAndSaved()
        {
            MainForm form = App.Start();
            try
            {
                var combo = App.Get<ComboBox>(form, "comboBoxS2");
                // The sensitivity step is read once, before the loop, so both modes look up their
                // threshold table at the same index.
                int v = App.Get<TrackBar>(form, "ThresholdtrackBar").Value;
                // Mode 1 (touch) runs first and mode 0 (pen) last, which leaves pen mode selected
                // at the end.
                foreach (int mode in new[] { 1, 0 })
                {
                    // A user's pick changes the index, then commits it.
                    List<string> boxes = InfoBoxes(() =>
                    {
                        combo.SelectedIndex = mode;
                        App.Call(form, "comboBoxS2_SelectionChangeCommitted", combo, EventArgs.Empty);
                    });
                    App.Pump(2000);
                    byte[] save = Module.LastCommand();
                    // Only bytes 1 to 3 of the last command are compared, so the rest of the
                    // command can vary.
                    Assert.Equal(new byte[] { 0xFE, 0x01, 0x30 }, new[] { save[1], save[2], save[3] });

                    // The info box must have shown the text for the chosen mode; the next check
                    // requires it to be gone by the end of the 2000 ms pump.
                    Assert.Contains(App.Get<string>(form, mode == 0 ? "PenModeStr" : "TouchModeStr"), boxes);
                    Assert.Null(OpenForm("Anto Info."));
                    Assert.Equal(mode, Setting("PenOrTouch"));
                    int[] th = App.Get<int[]>(form, mode == 0 ? "THModeSP15_Pen" : "THModeSP15_Touch");
                    Assert.Equal(th[v], Module.Query(0x04, 0x00, 0x10, 0x00)[6]);
                    byte[] exposure = Module.Query(0x03, 0x10);
                    // The exposure is two bytes, low byte first: bytes 0x34 and 0x12 give 0x34 |
                    // 0x12 << 8 = 0x1234.
                    Assert.Equal(App.Get<int>(form, mode == 0 ? "PenModeExposure" : "TouchModeExposure"), exposure[3] | exposure[4] << 8);
                    Assert.Equal(App.Get<int>(form, mode == 0 ? "PenModeGain" : "TouchModeGain"), Module.Query(0x03, 0x20)[3]);
                    byte on = (byte)mode;
                    Assert.Equal(on, Module.Query(0x04, 0x00, 0x1C)[4]);   // background
                    Assert.Equal(on, Module.Query(0x04, 0x00, 0x01)[4]);   // laser sync
                    Assert.Equal(on, Module.Query(0x04, 0x00, 0x0C)[4]);   // region gain
                    // These last two values are 1 in both modes, unlike the three above, which
                    // follow the mode.
                    Assert.Equal(1, Module.Query(0x04, 0x00, 0x04)[4]);    // mask
                    Assert.Equal(1, Module.Query(0xFE, 0x00, 0x10)[6]);    // driver mode
                }
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U2_SensitivityIsWrittenAndSaved()
        {
            MainForm form = App.Start();
            try
            {
                var bar = App.Get<TrackBar>(form, "ThresholdtrackBar");
                var label = App.Get<Label>(form, "labelSensitivity");

                // Two keyboard steps: each scroll event (re)starts timerSTrigger, whose tick applies the value.
                bar.Value = 3;
                App.Call(form, "ThresholdtrackBar_Scroll", bar, EventArgs.Empty);
                bar.Value = 4;
                App.Call(form, "ThresholdtrackBar_Scroll", bar, EventArgs.Empty);
                // The label shows the step plus one, so step 4 is shown as "5" and saved as 5.
                // PumpUntil keeps messages flowing until the timer tick has applied it.
                Assert.True(App.PumpUntil(() => label.Text == "5"));
                Assert.Equal(5, Setting("Sensitivity"));
                // The threshold comes from THMode at the step, here 4, not from the pen or touch
                // tables used in U1.
                Assert.Equal(App.Get<int[]>(form, "THMode")[4], Module.Query(0x04, 0x00, 0x10, 0x00)[6]);

                // Releasing the mouse applies it at once, with the smoothing.
                bar.Value = 2;
                App.Call(form, "ThresholdtrackBar_MouseUp", bar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The label is already "3" (step 2 plus one) with no pump, so MouseUp applies the
                // value without waiting for the timer.
                Assert.Equal("3", label.Text);
                Assert.Equal(3, Setting("Sensitivity"));
                Assert.Equal(App.Get<int[]>(form, "THMode")[2], Module.Query(0x04, 0x00, 0x10, 0x00)[6]);
                // The smoothing byte comes from SMMode at the same step, 2.
                Assert.Equal(App.Get<int[]>(form, "SMMode")[2], Module.Query(0xFE, 0x00, 0x10)[7]);
                App.Pump(1500);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U4_LanguageDialogSwitchesTheStrings()
        {
            // buttons and tables are parallel arrays of 17 entries: index i holds a dialog button
            // and the resource culture it should load.
            string[] buttons = { "LangENG", "LangTC", "LangSC", "LangJap", "LangKO", "LangRU", "LangPort", "LangDutch", "LangSwedish",
                "LangPolish", "LangSpanish", "LangItalian", "LangFrench", "LangGerman", "LangTR", "LangNO", "LangAR" };
            string[] tables = { "en", "zh-TW", "zh-CN", "ja", "ko", "ru", "pt", "nl", "sv", "pl", "es", "it", "fr", "de", "tr", "no", "ar" };
            MainForm form = App.Start();
            try
            {
                // Last English, the start-up language of the other tests.
                for (int i = 16; i >= 0; i--)
                {
                    App.Call(form, "pictureBoxS3_Click", null, EventArgs.Empty);
                    LangsForm dialog = App.Get<LangsForm>(form, "multilangDialog");
                    Assert.True(dialog.Visible);
                    // MaskOrCalibration reads 4 while the dialog is open and goes back to 0 once
                    // it closes, as the checks below show.
                    Assert.Equal(4, App.Get<byte>(form, "MaskOrCalibration"));
                    ((Button)dialog.GetType().GetField(buttons[i]).GetValue(dialog)).PerformClick();
                    App.Pump(20);

                    Assert.False(dialog.Visible);
                    Assert.Equal(0, App.Get<byte>(form, "MaskOrCalibration"));
                    Assert.Equal(i + 1, Setting("ActiveLanguage"));
                    // Expected strings come from the same resource tables the program ships, under
                    // the base name HIDSP15.Res.LangStr. plus the culture.
                    var rm = new ResourceManager("HIDSP15.Res.LangStr." + tables[i], typeof(MainForm).Assembly);
                    Assert.Equal(rm.GetString("SP12Langs"), App.Get<Label>(form, "labelLanguage").Text);
                    // Item 1 of the mode combo is the touch entry, the index that U1 uses for
                    // touch.
                    Assert.Equal(rm.GetString("SP12TouchMode"), App.Get<ComboBox>(form, "comboBoxS2").Items[1]);
                    // These two fixed literals check the labels on their own, not only against the
                    // resource tables.
                    if (i == 1) Assert.Equal("語言", App.Get<Label>(form, "labelLanguage").Text);
                    if (i == 16) Assert.Equal("اللغة", App.Get<Label>(form, "labelLanguage").Text);
                }
                Assert.Equal("Language", App.Get<Label>(form, "labelLanguage").Text);

                // Esc closes the dialog and gives the panel back.
                App.Call(form, "pictureBoxS3_Click", null, EventArgs.Empty);
                LangsForm d = App.Get<LangsForm>(form, "multilangDialog");
                App.Call(form, "multilangDialog_KeyDown", d, new KeyEventArgs(Keys.Escape));
                App.Pump(20);
                Assert.False(d.Visible);
                Assert.Equal(0, App.Get<byte>(form, "MaskOrCalibration"));
                Assert.True(App.Get<ComboBox>(form, "comboBoxS2").Enabled);
                App.Pump(1200);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U7_AboutShowsVersionAndFirmware()
        {
            MainForm form = App.Start();
            try
            {
                // From the logo tile, then from the tray menu.
                foreach (Action open in new Action[] {
                    () => App.Call(form, "pictureBox2_Click", null, EventArgs.Empty),
                    () => App.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick() })
                {
                    List<string> texts = About(open);
                    // The trailing space is part of the expected label text, and Contains on a
                    // list needs an exact match.
                    Assert.Contains("C25.3.6 ", texts);
                    // Both version parts must be in the same label.
                    Assert.Contains(texts, t => t.Contains("M :1.2.3.4") && t.Contains("F :2.05"));
                }
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U8_ExitHidesTheWindowStopsReadingAndHidesTheTrayIcon()
        {
            MainForm form = App.Start();
            try
            {
                var tray = App.Get<NotifyIcon>(form, "notifyIcon1");
                // The close tile and the tray menu's Exit item are each tried, after the window
                // and icon are made visible again.
                foreach (Action exit in new Action[] {
                    () => App.Call(form, "pictureBoxclose_Click", null, EventArgs.Empty),
                    () => App.Get<ToolStripMenuItem>(form, "toolStripMenuItemExit").PerformClick() })
                {
                    form.Visible = true;
                    tray.Visible = true;
                    // Without an icon Exit stops at notifyIcon1.Icon.Dispose(), the step before
                    // Environment.Exit, which would end the test host.
                    tray.Icon = null;
                    Exception e = Record.Exception(exit);
                    // An exception from a handler called through reflection arrives wrapped in
                    // TargetInvocationException, so it is unwrapped first. PerformClick throws it
                    // directly.
                    Assert.IsType<NullReferenceException>(e is TargetInvocationException ? e.InnerException : e);

                    Assert.False(form.Visible);
                    Assert.False(tray.Visible);
                    // The read/write thread may end after the handler returns, so the test waits
                    // for it instead of checking once.
                    Assert.True(App.PumpUntil(() => !App.Get<System.Threading.Thread>(form, "Read_Write_Thread").IsAlive));
                }
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U9_MinimiseRestoreAndDragTheWindow()
        {
            MainForm form = App.Start();
            try
            {
                // Minimising first closes an open language dialog.
                App.Call(form, "pictureBoxS3_Click", null, EventArgs.Empty);
                App.Call(form, "pictureBoxmin_Click", null, EventArgs.Empty);
                App.Pump(100);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
                Assert.False(App.Get<LangsForm>(form, "multilangDialog").Visible);
                Assert.Equal(0, App.Get<byte>(form, "MaskOrCalibration"));

                // A click on the tray icon restores the minimised window.
                App.Call(form, "notifyIcon1_Click", null, EventArgs.Empty);
                App.Pump(100);
                Assert.Equal(FormWindowState.Normal, form.WindowState);

                var panel = App.Get<Panel>(form, "Userpanel");
                Point start = form.Location;
                // The press is at (20, 10) and the move at (70, 40), so the form must shift by
                // (50, 30).
                App.Call(form, "Userpanel_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, 20, 10, 0));
                // The move is sent while the panel holds mouse capture, as it would during a real
                // drag.
                panel.Capture = true;
                App.Call(form, "Userpanel_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, 70, 40, 0));
                panel.Capture = false;
                Assert.Equal(new Point(start.X + 50, start.Y + 30), form.Location);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U10_VideoSourceQueryTimesOutWithoutTheSecondDevice()
        {
            MainForm form = App.Start();
            try
            {
                App.Call(form, "pictureBoxSource_Click", null, EventArgs.Empty);
                Assert.Equal("Source >> 0", App.Get<TextBox>(form, "textBoxMSG").Text);
                // Byte 1 of the last command must not be 0x40, so that command was never sent.
                Assert.NotEqual(0x40, Module.LastCommand()[1]);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void NoModule_ModeSensitivityAndSourceLeaveTheModuleAlone()
        {
            // With no module, none of the actions below may send a command, save a setting or
            // change the message box.
            MainForm form = App.Start(device: false);
            try
            {
                // Settings, message text and command count are saved first so the checks below can
                // compare against them.
                object mode = Setting("PenOrTouch"), sensitivity = Setting("Sensitivity");
                var combo = App.Get<ComboBox>(form, "comboBoxS2");
                var bar = App.Get<TrackBar>(form, "ThresholdtrackBar");
                var msg = App.Get<TextBox>(form, "textBoxMSG");
                string text = msg.Text;
                int n = Module.Commands();

                List<string> boxes = InfoBoxes(() =>
                {
                    // 1 - index swaps 0 and 1, and the bar moves between 0 and 1, so each control
                    // really changes value.
                    combo.SelectedIndex = 1 - combo.SelectedIndex;
                    App.Call(form, "comboBoxS2_SelectionChangeCommitted", combo, EventArgs.Empty);
                    bar.Value = bar.Value == 0 ? 1 : 0;
                    App.Call(form, "ThresholdtrackBar_Scroll", bar, EventArgs.Empty);
                    App.Call(form, "ThresholdtrackBar_MouseUp", bar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    App.Call(form, "pictureBoxSource_Click", null, EventArgs.Empty);
                    App.Pump(800);
                });
                Assert.Empty(boxes);
                Assert.Equal(n, Module.Commands());
                Assert.Equal(mode, Setting("PenOrTouch"));
                Assert.Equal(sensitivity, Setting("Sensitivity"));
                Assert.Equal(text, msg.Text);

                // About shows the fixed curtain version and no firmware line.
                List<string> texts = About(() => App.Call(form, "pictureBox2_Click", null, EventArgs.Empty));
                // Without a module the about box shows a different curtain version, and one of its
                // labels is empty.
                Assert.Contains("C3.3.2R3", texts);
                Assert.Contains("", texts);
            }
            finally { App.Stop(form); }
        }

        /// <summary>A saved setting of the program.</summary>
        static object Setting(string name)
        {
            // The settings class is looked up by name through reflection, and its static Default
            // instance is indexed by setting name. The value comes back as an object.
            Type t = typeof(MainForm).Assembly.GetType("HIDSP15.Properties.Settings");
            return ((ApplicationSettingsBase)t.GetProperty("Default").GetValue(null))[name];
        }

        static Form OpenForm(string title)
        {
            foreach (Form f in Application.OpenForms)
                if (f.Visible && f.Text == title) return f;
            return null;
        }

        /// <summary>Runs act and returns the label texts of the "Anto Info." boxes that showed meanwhile.</summary>
        static List<string> InfoBoxes(Action act)
        {
            var seen = new List<string>();
            // This is a Windows Forms timer, so its ticks run on the UI thread and only while act
            // is pumping messages, for example during App.Pump or a modal box.
            var t = new Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                Form f = OpenForm("Anto Info.");
                if (f != null)
                    foreach (Control c in f.Controls)
                        if (c is Label && !seen.Contains(c.Text)) seen.Add(c.Text);
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            return seen;
        }

        /// <summary>Runs open, reads the labels of the about box it shows and presses its OK.</summary>
        static List<string> About(Action open)
        {
            var texts = new List<string>();
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Visible && f.GetType() == typeof(Form))
                    {
                        // The timer stops before any button is clicked, so a later tick cannot run
                        // again while the box is closing.
                        t.Stop();
                        // Labels are collected in the form's control order, and any button found
                        // is clicked, which ends the modal open call.
                        foreach (Control c in f.Controls)
                            if (c is Label) texts.Add(c.Text);
                            else if (c is Button) ((Button)c).PerformClick();
                        return;
                    }
            };
            t.Start();
            try { open(); }
            finally { t.Stop(); t.Dispose(); }
            return texts;
        }
    }
}
