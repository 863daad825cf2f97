using System;
using System.Windows.Forms;

namespace HIDSP15
{
    /// <summary>
    /// Full-screen auto-calibration screen with nine dot targets for the camera. MainForm sizes
    /// and places the targets, switches the pattern with keys and attaches its handlers itself.
    /// </summary>
    public partial class AutoCalibrationForm : Form
    {
        public AutoCalibrationForm()
        {
            InitializeComponent();
        }
    }
}
