using System;
using System.Windows.Forms;

namespace HIDSP15
{
    public partial class TroubleViewerForm : Form
    {
        public TroubleViewerForm()
        {
            InitializeComponent();
            // troubleDialg_Load centres panel1 on Width and Height. Mono applies Maximized only
            // after Load, so the form starts at the screen size to give Load the same numbers.
            this.Size = Screen.PrimaryScreen.Bounds.Size;
        }
    }
}
