using System.ComponentModel;
using System.Resources;
using System.Data.SqlClient;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge;
using Microsoft.Win32;
using AForge.Imaging.Filters;
using System.Management;
using System.Security.Permissions;
using Microsoft.VisualBasic;

using System.Windows.Forms;
namespace HIDSP15
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    ///
    public partial class MainForm : Form
    {

    }
}
