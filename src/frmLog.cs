using System.Windows.Forms;

namespace FastPhotoRenamer
{
    /// <summary>
    /// Lists the rename log of the main form: date, old and new name, success, undone and note.
    /// </summary>
    public partial class frmLog : Form
    {
        frmMain parentForm;

        public frmLog(frmMain vParentForm)
        {
            InitializeComponent();
            parentForm = vParentForm;
        }

        /// <summary>
        /// Refills the list from the parent's log, oldest entry first.
        /// </summary>
        internal void setFormValues()
        {
            olvLog.SetObjects(parentForm.Log.Entries);
        }

        internal void CreateHelpProvider()
        {
            this.HelpButton = true;
            toolTip1.Active = true;
            toolTip1.SetToolTip(olvLog, "Every rename, with its old and new name." +
                System.Environment.NewLine + "Undo Rename in the file list's menu renames the selected file back.");
        }

        internal void ClearHelpProvider()
        {
            toolTip1.Active = false;
        }
    }
}
