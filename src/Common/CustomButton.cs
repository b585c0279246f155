using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    /// <summary>
    /// The small symbol buttons (reload the tree, reset the new name). As a type of their own they are
    /// left out of the flat restyling that SetInterfaceColour gives plain Buttons.
    /// </summary>
    public class CustomButton : Button
    {
    }
}
