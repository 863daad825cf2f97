// Stand-in for the third-party tween library (TweeningSample.TweenLibrary), written from the program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TweeningSample
{
    public class TweenLibrary
    {
        private Timer timer;
        private Control target;
        private Point start;
        private Point end;
        private string easing;
        private int steps;
        private int step;

        /// <summary>
        /// Moves the control from where it is to (x, y) in the given number of timer steps, eased
        /// by the named curve. A new call replaces a move still running.
        /// </summary>
        public void startTweenEvent(Control control, int x, int y, string easingName, int stepCount)
        {
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 10;
                timer.Tick += new EventHandler(timer_Tick);
            }
            timer.Stop();
            target = control;
            start = control.Location;
            end = new Point(x, y);
            easing = easingName;
            steps = stepCount;
            step = 0;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            step++;
            if (step >= steps || target.IsDisposed)
            {
                timer.Stop();
                if (!target.IsDisposed)
                    target.Location = end;
                return;
            }
            double f = ease((double)step / steps);
            target.Location = new Point(start.X + (int)Math.Round((end.X - start.X) * f),
                                        start.Y + (int)Math.Round((end.Y - start.Y) * f));
        }

        // Fraction of the way done after fraction t of the time.
        private double ease(double t)
        {
            switch (easing)
            {
                case "easeoutexpo":
                    return 1.0 - Math.Pow(2.0, -10.0 * t);
                default:
                    return t;
            }
        }
    }
}
