using System;
using System.Threading;
using System.Windows.Forms;

namespace HIDSP15
{
    static class Program
    {
        // Held for the life of the process; btn_reload_Click closes it before Application.Restart().
        public static Mutex Run;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Run = new Mutex(false, "HIDSP15");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
