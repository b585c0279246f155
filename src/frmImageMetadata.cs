using System.Windows.Forms;

using FastPhotoRenamer.Properties;

namespace FastPhotoRenamer
{
    /// <summary>
    /// Shows the metadata text of an image. The main form fills txtMetadata and makes a new one
    /// after this one has been closed.
    /// </summary>
    public partial class frmImageMetadata : Form
    {
        public frmImageMetadata()
        {
            InitializeComponent();
            if (Settings.Default.ShowTooltips) CreateHelpProvider();
            else ClearHelpProvider();
        }

        internal void CreateHelpProvider()
        {
            // The main form may still hold this window after it was closed.
            if (this.IsDisposed) return;
            toolTip1.Active = true;
            toolTip1.SetToolTip(txtMetadata, "The metadata stored in the image.");
        }

        internal void ClearHelpProvider()
        {
            if (this.IsDisposed) return;
            toolTip1.Active = false;
        }
    }
}
