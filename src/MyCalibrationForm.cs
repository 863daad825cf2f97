using System;
using System.Windows.Forms;

namespace HIDSP15
{
    /// <summary>
    /// Full-screen manual calibration screen. MainForm sizes and places the targets, moves target
    /// with the tween library and attaches the key, paint, load and timer handlers itself.
    /// </summary>
    public partial class MyCalibrationForm : Form
    {
        public MyCalibrationForm()
        {
            InitializeComponent();
        }
    }
}
