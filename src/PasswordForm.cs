/*
 * Shows a borderless, always-on-top dialog with a masked text box. Clicking OK sets DialogResult
 * to OK, which closes a modal ShowDialog call, and callers preset or read the entered text through
 * TextBoxMsg.
 */
using System;
using System.Windows.Forms;

namespace HIDSP15
{
    public partial class PasswordForm : Form
    {
        public PasswordForm()
        {
            InitializeComponent();
        }

        public PasswordForm(string strTextMsg)
        {
            InitializeComponent();
            // The preset text appears only as asterisks.
            this.textBox1.Text = strTextMsg;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        public string TextBoxMsg
        {
            get { return this.textBox1.Text; }
            set { this.textBox1.Text = value; }
        }

        private void PasswordForm_Load(object sender, EventArgs e)
        {

        }


    }
}
