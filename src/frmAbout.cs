using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FastPhotoRenamer
{
    /// <summary>
    /// Shows the program's name and version, with a link to its page.
    /// </summary>
    public partial class frmAbout : Form
    {
        frmMain parentForm;

        public frmAbout(frmMain vParentForm)
        {
            InitializeComponent();
            parentForm = vParentForm;
            lblTitle.Text = Properties.Resources.Title;
            lblVersion.Text = "Version " + Application.ProductVersion;
            // The main form's dark colours, as SetInterfaceColour gives them to the other forms.
            if (Properties.Settings.Default.DarkMode)
            {
                foreach (Control c in this.Controls)
                {
                    c.BackColor = parentForm.colourDarker;
                    c.ForeColor = parentForm.colourLightest;
                }
                this.BackColor = parentForm.colourDarker;
                this.ForeColor = parentForm.colourLightest;
                llWebsite.LinkColor = parentForm.colourLink;
            }
        }

        /// <summary>
        /// Opens the program's page in the default browser, through the shell.
        /// </summary>
        internal static void OpenAppURL()
        {
            Process.Start("explorer.exe", frmMain.AppURL);
        }

        private void llWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenAppURL();
        }
    }
}
