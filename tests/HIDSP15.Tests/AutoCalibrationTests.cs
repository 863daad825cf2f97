using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace HIDSP15.Tests
{
    /// <summary>Auto calibration (S1 tile, Auto) against the targets the program draws, and the trouble viewer (S6 tile).</summary>
    public class AutoCalibrationTests
    {
        /// <summary>Runs act on the first visible form of type T for which ready holds (polled on the message loop).</summary>
        static void When<T>(Func<T, bool> ready, Action<T> act, int ms = 60000) where T : Form
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            var sw = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible && ready((T)f)) { t.Stop(); t.Dispose(); act((T)f); return; }
                if (sw.ElapsedMilliseconds > ms) { t.Stop(); t.Dispose(); }
            };
            t.Start();
        }

        /// <summary>Answers the next modal box titled "Info." with button; its labels' text goes to seen.</summary>
        static void Answer(DialogResult button, Action<string> seen)
        {
            When<Form>(f => f.Text == "Info." && f.Modal, f =>
            {
                seen(string.Join("|", f.Controls.OfType<Label>().Select(l => l.Text)));
                f.DialogResult = button;
            });
        }

        /// <summary>Clears the module's calibration, mask and gain table.</summary>
        static void ClearModule()
        {
            Module.Query(0xFE, 0x01, 0x20, 0x00);
            Module.Query(0x04, 0x01, 0x04, 0x00);
            Module.ClearGainTable();
        }

        /// <summary>Auto selected, Start pressed, and Start in the camera dialog once frames arrive.</summary>
        static void StartAuto(MainForm form)
        {
            App.Get<RadioButton>(form, "radioButtonAuto").Checked = true;
            When<AutoMsgForm>(f => f.buttonStart.Enabled, f => f.buttonStart.PerformClick());
            App.Call(form, "buttonStart_Click_1", null, EventArgs.Empty);
        }

        /// <summary>
        /// Where the camera sees a target at screen fractions (fx, fy), in the module's units (x16): the
        /// camera stand-in films the screen, kept in shape, into the top 300 rows of the 640x480 frame.
        /// </summary>
        static Point Seen(float fx, float fy)
        {
            Rectangle s = Screen.PrimaryScreen.Bounds;
            float k = Math.Min(640f / s.Width, 300f / s.Height);
            return new Point((int)(16 * ((640 - s.Width * k) / 2 + fx * s.Width * k)), (int)(16 * fy * s.Height * k));
        }

        [Fact]
        public void U3a_AutoCalibration_WritesCalibrationMaskAndGainTable()
        {
            ClearModule();
            MainForm form = App.Start();
            try
            {
                string box = null;
                Answer(DialogResult.OK, t => box = t);
                StartAuto(form);
                Assert.True(App.PumpUntil(() => box != null, 60000));
                Assert.Equal(App.Get<string>(form, "AutoFinishStr"), box);
                Assert.True(App.PumpUntil(() => form.WindowState == FormWindowState.Normal, 3000));
                Assert.True(App.Get<AutoCalibrationForm>(form, "ImageCalibrationForm").IsDisposed);
                Assert.Equal(0, App.Get<byte>(form, "MaskOrCalibration"));

                // Nine points with lens correction, slots TL TR BL BR ML TC C BC MR at margin 0.05.
                byte[] cal = Module.Query(0xFE, 0x00, 0x20);
                Assert.Equal(0x89, cal[4]);
                float[,] at = { { .05f, .05f }, { .95f, .05f }, { .05f, .95f }, { .95f, .95f }, { .05f, .5f }, { .5f, .05f }, { .5f, .5f }, { .5f, .95f }, { .95f, .5f } };
                var mask = new System.Drawing.Drawing2D.GraphicsPath();
                byte[] m = Module.Query(0x04, 0x00, 0x04);
                mask.AddPolygon(Enumerable.Range(0, 8).Select(i => new Point(m[5 + 4 * i] | m[6 + 4 * i] << 8, m[7 + 4 * i] | m[8 + 4 * i] << 8)).ToArray());
                for (int k = 0; k < 9; k++)
                {
                    Point p = Module.Slot(cal, k), q = Seen(at[k, 0], at[k, 1]);
                    Assert.InRange(p.X, q.X - 48, q.X + 48);
                    Assert.InRange(p.Y, q.Y - 48, q.Y + 48);
                    Assert.True(mask.IsVisible(p));
                }
                Assert.Equal(1, m[4]);

                // The gain table: 64 rows of 128 blocks, 8 units each (x1/16). A block whose corner lies inside
                // the outline, 4 units clear of its right and bottom edges, gets a gain.
                byte[] table = App.Get<byte[]>(form, "DataArray");
                var outline = new System.Drawing.Drawing2D.GraphicsPath();
                outline.AddPolygon(App.Get<Point[]>(form, "GainMaskBuffer").Select(p => new Point(p.X / 16, p.Y / 16)).ToArray());
                for (int v = 0; v < table.Length; v++)
                    if (outline.IsVisible(v % 128 * 8, v / 128 * 8) && outline.IsVisible(v % 128 * 8 + 4, v / 128 * 8 + 4))
                        Assert.True(table[v] != 0, "block " + v);
                Assert.True(App.PumpUntil(() => table.SequenceEqual(Module.GainTable()), 10000));
                Assert.Null(App.Error);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U3a_AutoCalibration_TargetHidden_FailsAndRedoOpensTouchArea()
        {
            ClearModule();
            MainForm form = App.Start();
            try
            {
                // One target stays dark on the dot screen, as if blocked.
                When<AutoCalibrationForm>(f => true, f => f.KeyDown += (s, e) => { if (e.KeyCode == Keys.S) f.target5.Visible = false; });
                string box = null;
                Answer(DialogResult.OK, t => box = t);
                StartAuto(form);
                Assert.True(App.PumpUntil(() => box != null, 60000));
                Assert.Equal(App.Get<string>(form, "AutoFailStr"), box);
                Assert.True(App.PumpUntil(() => form.WindowState == FormWindowState.Normal, 3000));
                Assert.Equal(new Point(0, 0), Module.Slot(Module.Query(0xFE, 0x00, 0x20), 0));

                // Redo: the touch area editor opens; closed again here.
                Assert.True(App.PumpUntil(() => App.Get<TInstallForm>(form, "installationDialg") != null
                    && App.Get<TInstallForm>(form, "installationDialg").Visible, 15000));
                bool closed = false;
                Answer(DialogResult.OK, t => closed = true);
                App.Get<TInstallForm>(form, "installationDialg").buttonICancel.PerformClick();
                Assert.True(App.PumpUntil(() => closed, 15000));
                Assert.Null(App.Error);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U3a_AutoMask_PointsNearTheFrameEdge_AreClampedIntoTheFrame()
        {
            MainForm form = App.Start();
            try
            {
                // The nine points found, in rows, the right and bottom ones near the frame's edge (640 x 480).
                var found = new System.Collections.Generic.List<Point>();
                foreach (int y in new[] { 20, 240, 470 })
                    foreach (int x in new[] { 20, 320, 630 })
                        found.Add(new Point(x, y));
                App.Call(form, "DoAutoMask", found);
                Assert.All(App.Get<Point[]>(form, "MaskBuffer"), p => { Assert.InRange(p.X, 0, 10240); Assert.InRange(p.Y, 0, 7680); });
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void U3a_AutoCalibration_CameraLostOnTheWhiteScreen_Fails()
        {
            ClearModule();
            MainForm form = App.Start();
            try
            {
                // On the white screen the camera sees dark and is gone for good (unplugged): it never reconnects.
                When<AutoCalibrationForm>(f => true, f => f.KeyDown += (s, e) =>
                {
                    if (e.KeyCode != Keys.W) return;
                    f.BackColor = Color.Black;
                    Environment.SetEnvironmentVariable("HIDSP15_NODEVICE", "1");
                });
                string box = null;
                Answer(DialogResult.OK, t => box = t);
                StartAuto(form);
                Assert.True(App.PumpUntil(() => box != null, 120000));
                Assert.Equal(App.Get<string>(form, "Msg_UVCERROR"), box);
                Assert.True(App.Get<AutoCalibrationForm>(form, "ImageCalibrationForm").IsDisposed);
            }
            finally { Environment.SetEnvironmentVariable("HIDSP15_NODEVICE", null); App.Stop(form); }
        }

        [Fact]
        public void U6_TroubleViewer_ShowsCameraGuideLinesAndExposureSteps()
        {
            MainForm form = App.Start();
            try
            {
                App.Call(form, "pictureBoxS6_Click", null, EventArgs.Empty);
                var viewer = App.Get<TroubleViewerForm>(form, "troubleDialg");
                Assert.True(viewer.Visible);
                Assert.True(App.PumpUntil(() => viewer.picturePreviewBox.Image != null));
                Image first = viewer.picturePreviewBox.Image;
                Assert.True(App.PumpUntil(() => viewer.picturePreviewBox.Image != first));

                // A white border and a guide line every 40 px from x 120.
                Rectangle s = Screen.PrimaryScreen.Bounds;
                using (var bmp = new Bitmap(s.Width, s.Height))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    App.Call(viewer, "OnPaint", new PaintEventArgs(g, s));
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(120, s.Height / 2).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(160, s.Height / 2).ToArgb());
                    Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel(140, s.Height / 2).ToArgb());
                }

                // Exposure steps from 4: brighter, brighter, darker.
                var exposure = App.Get<NumericUpDown>(form, "numericexposure");
                Assert.Equal(4, viewer.ExposuretrackBar.Value);
                App.Call(viewer.pictureWellaro, "OnClick", EventArgs.Empty);
                App.Call(viewer.pictureWellaro, "OnClick", EventArgs.Empty);
                Assert.Equal(6, viewer.ExposuretrackBar.Value);
                Assert.Equal(6, exposure.Value);
                App.Call(viewer.pictureBoxdark, "OnClick", EventArgs.Empty);
                Assert.Equal(5, exposure.Value);
                Assert.Equal("Photo Mode >> 1, A Gain :5 D Gain :1", App.Get<TextBox>(form, "textBoxMSG").Text);

                viewer.buttonCancel.PerformClick();
                Assert.False(viewer.Visible);
                Assert.False(App.Get<CheckBox>(form, "checkBoxPM").Checked);
                Assert.Equal(0, Module.Query(0x03, 0xF0)[3]);
                Assert.Null(App.Error);
            }
            finally { App.Stop(form); }
        }
    }
}
