using System;
using System.Windows.Forms;

namespace HIDSP15
{
    public partial class AutoMsgForm : Form
    {
        public AutoMsgForm()
        {
            InitializeComponent();
        }

        private void AutoMsgForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The dialog has no border, so Esc is the way out: Cancel tells the caller not to
            // start. buttonStart ends the dialog with OK through its DialogResult.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
