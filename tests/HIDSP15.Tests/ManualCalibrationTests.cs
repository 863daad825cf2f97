/*
 * Runs manual calibration and the accuracy test on a started MainForm fed with simulated pen
 * input. Tap sends contact reports through Module.Input and waits on the form's timerdelaytrigger,
 * so one tap is handled before the next begins. StartManual selects an accuracy and the Manual
 * mode, calls the start handler and returns the calibration form that handler created. The tests
 * check the progress text and the points written to the module in the order the module stores
 * them. For the accuracy test they check the button states, the point index and the values left on
 * the clipboard. Message boxes and the test form are handled by timers or handlers armed before
 * the call that opens them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HIDSP15.Tests
{
    /// <summary>Manual calibration (S1 tile, Manual) fed with pen reports, and the accuracy test.</summary>
    public class ManualCalibrationTests
    {
        /// <summary>Pen contact reports at module point (x, y), long enough to fill the sample ring, then a lift.</summary>
        static void Tap(MainForm form, Point p)
        {
            // Each of the 29 reports has contact set and the point as little-endian 16-bit x and
            // y; for example, x 9700 (0x25E4) goes out as 0xE4, 0x25.
            for (int i = 0; i < 29; i++)
                Module.Input(0x01, 0, 0, 1, 0, 1, (byte)p.X, (byte)(p.X >> 8), (byte)p.Y, (byte)(p.Y >> 8));
            // A report with contact cleared is the lift.
            Module.Input(0x01, 0, 0, 0);
            var delay = App.Get<Timer>(form, "timerdelaytrigger");
            // The lift starts timerdelaytrigger; the next tap is taken once it has run out.
            App.PumpUntil(() => delay.Enabled, 2000);
            App.PumpUntil(() => !delay.Enabled, 3000);
        }

        /// <summary>The targets of an n x n grid in the order the screen shows them: down, up, down... by column.</summary>
        static Point[] Grid(int n)
        {
            var pts = new Point[n * n];
            for (int i = 0; i < pts.Length; i++)
            {
                // Column c and row r: even columns run top to bottom, odd columns bottom to top.
                int c = i / n, r = i % n;
                // Targets span x 500..9700 and y 400..7300; for n = 3, i = 3 is column 1, row 0,
                // counted bottom-up, giving (5100, 7300).
                pts[i] = new Point(500 + c * 9200 / (n - 1), 400 + (c % 2 == 0 ? r : n - 1 - r) * 6900 / (n - 1));
            }
            return pts;
        }

        /// <summary>Closes the next message box once it shows and hands its text to seen.</summary>
        static void CloseBox(Action<string> seen)
        {
            var t = new Timer { Interval = 50 };
            var sw = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        // Stops before acting so that a later tick cannot close a second box.
                        t.Stop(); t.Dispose();
                        seen(App.Get<string>(f, "msgbox_text"));
                        f.Close();
                        return;
                    }
                // Gives up after 10 seconds if no box appears, leaving seen uncalled.
                if (sw.ElapsedMilliseconds > 10000) { t.Stop(); t.Dispose(); }
            };
            t.Start();
        }

        static MyCalibrationForm StartManual(MainForm form, string accuracy)
        {
            var radio = App.Get<RadioButton>(form, accuracy);
            radio.Checked = true;
            // Setting Checked does not raise Click, so the radio's Click handler is called
            // directly.
            App.Call(form, radio.Name + "_Click", radio, EventArgs.Empty);
            App.Get<RadioButton>(form, "radioButtonManual").Checked = true;
            App.Call(form, "buttonStart_Click_1", null, EventArgs.Empty);
            // Pumps so the start handler's mask write and form display have happened before the
            // form is fetched.
            App.Pump(300);
            return App.Get<MyCalibrationForm>(form, "CalibrationForm");
        }

        [Theory]
        [InlineData("radioButtonAC_Low", 4)]
        [InlineData("radioButtonAC_Medium", 9)]
        [InlineData("radioButtonAC_High", 25)]
        public void U3b_ManualCalibrationWritesTouchedPoints(string accuracy, int n)
        {
            MainForm form = App.Start();
            try
            {
                MyCalibrationForm cal = StartManual(form, accuracy);
                // The 5 % smaller mask went to the module before the targets showed.
                byte[] mask = Module.LastCommand();
                // Bytes 1 to 4 of the last command are the write form of the mask register that
                // EngineeringTests.E18 reads.
                Assert.Equal(new byte[] { 0x04, 0x01, 0x04, 0x01 }, new[] { mask[1], mask[2], mask[3], mask[4] });
                Assert.True(cal.Visible);
                Assert.Equal("1/" + n, cal.DisplayText.Text);

                // 4 points: top-left, top-right, bottom-left, bottom-right.
                Point[] taps = n == 4 ? new[] { new Point(500, 400), new Point(9700, 400), new Point(500, 7300), new Point(9700, 7300) } : Grid((int)Math.Sqrt(n));
                for (int i = 0; i < n; i++)
                {
                    Assert.Equal((i + 1) + "/" + n, cal.DisplayText.Text);
                    Tap(form, taps[i]);
                }
                // The calibration is over once its form disposes itself; the extra pump lets the
                // writes that follow finish.
                Assert.True(App.PumpUntil(() => cal.IsDisposed, 8000));
                App.Pump(1500);
                Assert.Null(App.Error);
                Assert.False(App.Get<bool>(form, "IntoCalibration"));

                // With 25 points, the module is read in three batches of up to 10: point i sits in
                // batch i / 10, slot i % 10, so point 23 is in batch 2, slot 3.
                if (n == 25)
                {
                    byte[][] batches = { Module.Query(0xFE, 0x00, 0x25, 10), Module.Query(0xFE, 0x00, 0x25, 20), Module.Query(0xFE, 0x00, 0x25, 25) };
                    for (int i = 0; i < n; i++)
                        Assert.Equal(taps[i], Module.Slot(batches[i / 10], i % 10));
                }
                else
                {
                    byte[] data = Module.Query(0xFE, 0x00, 0x20, (byte)n);
                    Assert.Equal(n, data[4]);
                    // For 9 points the stored order differs from the tap order: slot k holds tap
                    // order[k], so slot 1 holds the seventh tap.
                    int[] order = n == 4 ? new[] { 0, 1, 2, 3 } : new[] { 0, 6, 2, 8, 1, 5, 4, 3, 7 };
                    for (int k = 0; k < n; k++)
                        Assert.Equal(taps[order[k]], Module.Slot(data, k));
                }
                // The parameters were saved after the calibration.
                Assert.Equal(new byte[] { 0xFE, 0x01, 0x30 }, new[] { Module.LastCommand()[1], Module.LastCommand()[2], Module.LastCommand()[3] });
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U3b_TooCloseTouchDoesNotAdvanceAndEscAborts()
        {
            MainForm form = App.Start();
            try
            {
                // Reads the stored 9-point calibration first so it can be compared after the
                // abort.
                byte[] before = Module.Query(0xFE, 0x00, 0x20, 9);
                MyCalibrationForm cal = StartManual(form, "radioButtonAC_Medium");
                Tap(form, new Point(500, 400));
                Assert.Equal("2/9", cal.DisplayText.Text);
                // A second tap only 10 units from the first is rejected, so the counter stays at
                // 2/9.
                Tap(form, new Point(510, 410));
                Assert.Equal("2/9", cal.DisplayText.Text);

                App.Call(cal, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                App.Pump(300);
                Assert.True(cal.IsDisposed);
                Assert.False(App.Get<bool>(form, "IntoCalibration"));
                Assert.Equal(0, App.Get<int>(form, "calibrationState"));
                // Nothing was written: the module keeps its calibration.
                App.Pump(2500);
                Assert.Equal(before, Module.Query(0xFE, 0x00, 0x20, 9));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void D5_AccuracyTestStepsThroughTheFifteenPointsAndSavesTheValues()
        {
            MainForm form = App.Start();
            try
            {
                // Each flag starts at the opposite of its expected value, so a check the handler
                // never reaches fails.
                bool backAtStart = true, nextAtEnd = true, backAfterNext = false, nextAfterBack = false;
                int last = 0, afterBack = 0;
                string box = null, saved = null;
                // This handler runs once the TestForm shows, which happens when button1_Click is
                // called below.
                App.When<TestForm>(t =>
                {
                    backAtStart = t.buttonUPP.Enabled;
                    // A press 3 px right of and 7 px above the first point records 7.
                    App.Call(t.pictureBG, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 33, 23, 0));
                    App.Call(t.pictureBG, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 33, 23, 0));
                    t.buttonNextP.PerformClick();
                    backAfterNext = t.buttonUPP.Enabled;
                    // A press with no release at a second point; the saved text records 5 for it.
                    App.Call(t.pictureBG, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 25, 542, 0));
                    // Twenty clicks are more than enough to reach the end; pindex stops at 14, the
                    // fifteenth point.
                    for (int i = 0; i < 20; i++)
                        t.buttonNextP.PerformClick();
                    last = App.Get<int>(form, "pindex");
                    nextAtEnd = t.buttonNextP.Enabled;
                    t.buttonUPP.PerformClick();
                    afterBack = App.Get<int>(form, "pindex");
                    nextAfterBack = t.buttonNextP.Enabled;
                    CloseBox(text => box = text);
                    t.buttonSave.PerformClick();
                    // The save button puts the values on the clipboard, with a tab after each of
                    // the 15.
                    saved = Clipboard.GetText();
                    t.buttonClose.PerformClick();
                });
                App.Call(form, "button1_Click", null, EventArgs.Empty);

                Assert.Null(App.Error);
                Assert.False(backAtStart);
                Assert.True(backAfterNext);
                Assert.Equal(14, last);
                Assert.False(nextAtEnd);
                Assert.Equal(13, afterBack);
                Assert.True(nextAfterBack);
                Assert.NotNull(box);
                Assert.Equal("7\t5\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t", saved);
                // Close clears the results for the next test.
                Assert.Equal(0, App.Get<int>(form, "pindex"));
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void D5_AccuracyTestNeedsA1920x1080Screen()
        {
            MainForm form = App.Start();
            Screen screen = Screen.PrimaryScreen;
            // Mono keeps the screen size in this field; a smaller screen is what the user has here.
            FieldInfo bounds = typeof(Screen).GetField("bounds", BindingFlags.Instance | BindingFlags.NonPublic);
            object size = bounds.GetValue(screen);
            try
            {
                // At 1280x800 the screen check in button1_Click fails.
                bounds.SetValue(screen, new Rectangle(0, 0, 1280, 800));
                string box = null;
                CloseBox(text => box = text);
                App.Call(form, "button1_Click", null, EventArgs.Empty);

                Assert.Equal("This function is only supported on the 1920x1080 screen. ", box);
                Assert.False(App.Get<TestForm>(form, "NewTest").Visible);
            }
            finally
            {
                // Restores the real bounds so later code sees the true screen size.
                bounds.SetValue(screen, size);
                App.Stop(form);
            }
        }
    }
}
