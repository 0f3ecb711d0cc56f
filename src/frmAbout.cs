/*
 * Builds the about dialog, then replaces the designer's placeholder "Version" label text with the
 * executing assembly's version.
 */
using System.Windows.Forms;

namespace The_Restart_Manager
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
