using System;
using System.Diagnostics;
using System.Windows.Forms;

using FastPhotoRenamer.Properties;

namespace FastPhotoRenamer
{
    /// <summary>
    /// Edits the naming template. The main form reads txtTemplate when the dialog returns OK.
    /// </summary>
    public partial class frmTemplate : Form
    {
        frmMain parentForm;

        public frmTemplate(frmMain vParentForm)
        {
            InitializeComponent();
            parentForm = vParentForm;
            if (Settings.Default.ShowTooltips) CreateHelpProvider();
            else ClearHelpProvider();
        }

        private void frmTemplate_VisibleChanged(object sender, EventArgs e)
        {
            // The same instance is shown again each time, so it starts from the stored template.
            if (this.Visible) txtTemplate.Text = Settings.Default.NamingTemplate;
        }

        private void llNamingGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The same page as the main form's Guide menu.
            Process.Start("explorer.exe", frmMain.AppURL + "/guide");
        }

        internal void CreateHelpProvider()
        {
            toolTip1.Active = true;
            toolTip1.SetToolTip(txtTemplate, "The new name of each file, built from the tags below and your own text.");
            toolTip1.SetToolTip(txtTags, "The tags that can be used in the template.");
            toolTip1.SetToolTip(llNamingGuide, "Open the guide to naming photos.");
        }

        internal void ClearHelpProvider()
        {
            toolTip1.Active = false;
        }
    }
}
