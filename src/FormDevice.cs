using System;
using System.Windows.Forms;

namespace HIDSP15
{
    public partial class FormDevice : Form
    {
        public FormDevice()
        {
            InitializeComponent();
        }

        // buttonSavePID has DialogResult OK, so it ends ShowDialog; MainForm then checks
        // textPassword and reads both IDs back through these properties.
        public string PIDBoxMsg
        {
            get { return this.textPID.Text; }
            set { this.textPID.Text = value; }
        }

        public string UVCPIDBoxMsg
        {
            get { return this.textUVCPID.Text; }
            set { this.textUVCPID.Text = value; }
        }
    }
}
