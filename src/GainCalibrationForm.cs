/*
 * Window whose constructor only builds its designer-defined controls.
 */
using System;
using System.Windows.Forms;

namespace HIDSP15
{
    public partial class GainCalibrationForm : Form
    {
        public GainCalibrationForm()
        {
            InitializeComponent();
        }
    }
}
