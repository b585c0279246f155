/*
 * Turns a RichTextBox into a see-through text display: the window is created with the transparent
 * extended style and paints no background of its own. Each text change or scroll reapplies the
 * styles, so the parent shows through after the content moves.
 */
using System;
using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    /// <summary>
    /// Summary description for TransparentLabel.
    /// </summary>
    public class TransparentLabel : RichTextBox
    {
        public TransparentLabel()
        {
            // Opaque stops the control from erasing its background, and double buffering is off so
            // drawing goes straight over what lies beneath.
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);

            //Add Events
            this.TextChanged += new EventHandler(TransparentLabel_TextChanged);
            this.VScroll += new EventHandler(TransparentLabel_TextChanged);
            this.HScroll += new EventHandler(TransparentLabel_TextChanged);
        }

        private void TransparentLabel_TextChanged(object sender, EventArgs e)
        {
            this.ForceRefresh();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                //Enable the WS_EX_TRANSPARENT flag. (= 0x20)
                param.ExStyle |= 0x20;
                return param;
            }
        }

        public void ForceRefresh()
        {
            this.UpdateStyles();
        }
    }
}
