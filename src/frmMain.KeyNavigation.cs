/*
 * Handles Enter, Up and Down for the main form; Enter is only marked handled, while Up and Down
 * move the tree selection and refresh it, first calling CheckFormChangedProceed when the filename
 * box has focus.
 */
using System.Windows.Forms;

namespace FastPhotoRenamer
{
    public partial class frmMain : Form
    {
        private void doKeyPress(KeyEventArgs e)
        {
            // KeyData includes modifier flags, so only the bare keys match; Shift+Up and similar
            // fall to default.
            switch (e.KeyData)
            {
                case Keys.Enter:
                    e.Handled = true;
                    break;
                case Keys.Up:
                    if (txtNewFilename.Focused)
                    {
                        // A false result stops the move, leaving focus and the selection unchanged.
                        if (!CheckFormChangedProceed()) return;
                    }
                    treeView1.Focus();
                    MoveToPrevious();
                    updateSelected();
                    e.Handled = true;
                    break;
                case Keys.Down:
                    if (txtNewFilename.Focused)
                    {
                        // Returning here skips setting e.Handled, leaving that key unconsumed.
                        if (!CheckFormChangedProceed()) return;
                    }
                    treeView1.Focus();
                    MoveToNext();
                    updateSelected();
                    e.Handled = true;
                    break;

                default:
                    break;
            }
        }
    }
}
