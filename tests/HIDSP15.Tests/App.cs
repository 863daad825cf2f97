using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HIDSP15.Tests
{
    /// <summary>
    /// Starts MainForm as Program does (Show runs Form1_Load against the simulated module) on the
    /// test's own thread, pumps its messages, and reaches the designer's private controls.
    /// </summary>
    internal static class App
    {
        /// <summary>The last exception a handler let through to the message loop.</summary>
        public static Exception Error;

        static readonly Stopwatch Started = new Stopwatch();

        static App()
        {
            // Without a handler Mono ends the application on such an exception.
            Application.ThreadException += (s, e) => Error = e.Exception;
        }

        public static MainForm Start(bool device = true, int model = 15)
        {
            Environment.SetEnvironmentVariable("HIDSP15_NODEVICE", device ? null : "1");
            Environment.SetEnvironmentVariable("HIDSP15_MODEL", model.ToString());
            var form = new MainForm();
            Error = null;
            form.Show();
            Started.Restart();
            Pump(300);
            Assert.Null(Error);
            return form;
        }

        /// <summary>
        /// Hides the form and ends its read thread. It is not disposed: under Mono that sends the
        /// form WM_CLOSE, on which MainForm ends the process.
        /// </summary>
        public static void Stop(MainForm form)
        {
            // The start's driverless save lands about 2 s after it (jobSave): on this form, not in the next test.
            Pump(Math.Max(0, 3000 - (int)Started.ElapsedMilliseconds));
            Kill(form, "Read_Write_Thread");
            foreach (var name in new[] { "timerSTrigger", "timer1", "timer2", "click_timer" })
                Get<System.Windows.Forms.Timer>(form, name).Stop();
            form.Hide();
            Pump(100);
        }

        /// <summary>Gives the simulated module a flash file of its own (HIDSP15_STATE): a fresh module whose state outlives a restart.</summary>
        public static string Flash()
        {
            string flash = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hidsp15-flash-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("HIDSP15_STATE", flash);
            return flash;
        }

        /// <summary>
        /// Stops the form and starts the program again as a new process meets the module: the stand-in
        /// forgets what it holds (another file in between) and takes its state from the flash file.
        /// </summary>
        public static MainForm Restart(MainForm form, string flash)
        {
            Stop(form);
            Environment.SetEnvironmentVariable("HIDSP15_STATE", flash + ".other");
            Module.Query(0x04, 0x00, 0x10);
            Environment.SetEnvironmentVariable("HIDSP15_STATE", flash);
            return Start();
        }

        /// <summary>The module lives in memory again; the flash file goes.</summary>
        public static void EndFlash(string flash)
        {
            Environment.SetEnvironmentVariable("HIDSP15_STATE", null);
            System.IO.File.Delete(flash);
        }

        /// <summary>Runs the message loop for ms milliseconds.</summary>
        public static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            do { Application.DoEvents(); Thread.Sleep(5); } while (sw.ElapsedMilliseconds < ms);
        }

        /// <summary>Pumps until cond holds or ms pass; returns cond.</summary>
        public static bool PumpUntil(Func<bool> cond, int ms = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(5); }
            return cond();
        }

        /// <summary>Acts on the first open form of type T once it shows up, e.g. inside a modal loop.</summary>
        public static void When<T>(Action<T> act, int ms = 10000) where T : Form
        {
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            var sw = Stopwatch.StartNew();
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible) { t.Stop(); t.Dispose(); act((T)f); return; }
                if (sw.ElapsedMilliseconds > ms) { t.Stop(); t.Dispose(); }
            };
            t.Start();
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Member(o.GetType(), name).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            Member(o.GetType(), name).SetValue(o, value);
        }

        /// <summary>Calls a private method (a designer-wired handler) by name.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        static FieldInfo Member(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f;
            }
            throw new MissingFieldException(type.Name, name);
        }

        static void Kill(MainForm form, string thread)
        {
            var th = Get<Thread>(form, thread);
            if (th != null && th.IsAlive) th.Abort();
        }
    }

    /// <summary>The simulated module's test hooks (stubs/win32).</summary>
    internal static class Module
    {
        [DllImport("libwin32stub.so")] static extern int sim_last_command(byte[] buf65);
        [DllImport("libwin32stub.so")] static extern int sim_query(byte[] req65, byte[] reply65);
        [DllImport("libwin32stub.so")] static extern void sim_input(byte[] report65);

        /// <summary>The last command the module received (byte 0 is the report id).</summary>
        public static byte[] LastCommand()
        {
            var b = new byte[65];
            sim_last_command(b);
            return b;
        }

        public static int Commands()
        {
            return sim_last_command(new byte[65]);
        }

        /// <summary>The module's reply to a request given from byte 1, without queuing it.</summary>
        public static byte[] Query(params byte[] request)
        {
            var req = new byte[65];
            Array.Copy(request, 0, req, 1, request.Length);
            var reply = new byte[65];
            sim_query(req, reply);
            return reply;
        }

        /// <summary>The module's gain table, read 32 bytes at a time.</summary>
        public static byte[] GainTable()
        {
            var t = new byte[0x2000];
            for (int a = 0; a < 0x2000; a += 32)
                Array.Copy(Query(0x12, 0x00, (byte)a, (byte)(a >> 8)), 5, t, a, 32);
            return t;
        }

        public static void ClearGainTable()
        {
            for (int a = 0; a < 0x2000; a += 32) Query(0x12, 0x01, (byte)a, (byte)(a >> 8));
        }

        /// <summary>Calibration slot k of a reply: X and Y at [5 + 6k].</summary>
        public static System.Drawing.Point Slot(byte[] reply, int k)
        {
            return new System.Drawing.Point(reply[5 + 6 * k] | reply[6 + 6 * k] << 8, reply[7 + 6 * k] | reply[8 + 6 * k] << 8);
        }

        /// <summary>Sends an input report (bytes from byte 1) to every open handle.</summary>
        public static void Input(params byte[] report)
        {
            var r = new byte[65];
            Array.Copy(report, 0, r, 1, report.Length);
            sim_input(r);
        }
    }
}
