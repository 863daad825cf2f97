using System;
using System.Windows.Forms;

namespace HIDSP15
{
    /// <summary>
    /// Full-screen accuracy test: MainForm draws the 15 check points on pictureBG and attaches
    /// all other handlers itself.
    /// </summary>
    public partial class TestForm : Form
    {
        public TestForm()
        {
            InitializeComponent();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The grid is drawn by MainForm's pictureBG_Paint; repaint so the switch shows at once.
            this.pictureBG.Refresh();
        }
    }
}
