using System;
using System.Windows.Forms;

namespace HIDSP15
{
    public partial class TInstallForm : Form
    {
        public TInstallForm()
        {
            // Creates every control; the public control fields stay null until this runs.
            InitializeComponent();
        }
    }
}
