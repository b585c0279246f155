using System.Drawing;
using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    /// <summary>
    /// The small symbol buttons (reload the tree, reset the new name). As a type of their own they are
    /// left out of the flat restyling that SetInterfaceColour gives plain Buttons. They keep the
    /// system button colours whatever a palette gives them, so the symbol reads on every palette.
    /// </summary>
    public class CustomButton : Button
    {
        public override Color BackColor
        {
            get { return SystemColors.Control; }
            set { }
        }

        public override Color ForeColor
        {
            get { return SystemColors.ControlText; }
            set { }
        }
    }
}
