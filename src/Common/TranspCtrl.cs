using System.Drawing;
using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    /// <summary>
    /// A CheckBox with a transparent background, so it can sit over the preview image.
    /// </summary>
    public class TranspCtrl : CheckBox
    {
        public TranspCtrl()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }
    }
}
