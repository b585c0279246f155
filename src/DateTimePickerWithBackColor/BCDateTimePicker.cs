using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DateTimePickerWithBackColor
{
    internal class BCDateTimePicker : DateTimePicker
    {
        private Color _backDisabledColor;
        [Browsable(true)]
        private Color foreColor;
        [Browsable(true)]
        private Color foreColorDisabled;

        public BCDateTimePicker()
        {
            // UserPaint is needed, otherwise the control draws itself natively and OnPaint below
            // is not used for its face.
            this.SetStyle(ControlStyles.UserPaint, true);
            // While disabled, the background defaults to the system Control colour until
            // BackDisabledColor is set.
            _backDisabledColor = Color.FromKnownColor(KnownColor.Control);
            // The text likewise defaults to WindowText, and to GrayText while disabled.
            foreColor = Color.FromKnownColor(KnownColor.WindowText);
            foreColorDisabled = Color.FromKnownColor(KnownColor.GrayText);
        }

        [Browsable(true)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// The colour is kept in a local field and does not reach base.ForeColor. Only the custom
        /// painting below uses it.
        /// </summary>
        public override Color ForeColor { get { return foreColor; } set { foreColor = value; } }

        public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; } }

        [Category("Appearance")]
        [Description("The background color of the component when disabled")]
        [Browsable(true)]
        public Color BackDisabledColor { get { return _backDisabledColor; } set { _backDisabledColor = value; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics grfx = e.Graphics;

            // This places a 17x16 button at the right edge. For a 120-pixel-wide control, the
            // button spans x 103 to 120.
            Rectangle dropDownRect = new Rectangle(this.ClientRectangle.Width - 17, 0, 17, 16);

            Brush backBrush;
            Brush foreBrush;
            System.Windows.Forms.VisualStyles.ComboBoxState state;
            // The disabled state uses its own brushes and the Disabled button style.
            if (this.Enabled)
            {
                backBrush = new SolidBrush(BackColor);
                foreBrush = new SolidBrush(foreColor);
                state = System.Windows.Forms.VisualStyles.ComboBoxState.Normal;
            }
            else
            {
                backBrush = new SolidBrush(_backDisabledColor);
                foreBrush = new SolidBrush(foreColorDisabled);
                state = System.Windows.Forms.VisualStyles.ComboBoxState.Disabled;
            }

            grfx.FillRectangle(backBrush, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            // The text starts at (0,2) and is not clipped, so long text can run under the
            // drop-down button.
            grfx.DrawString(this.Text, Font, foreBrush, 0, 2);

            // Without visual styles (Mono) the renderer throws, so the classic button is drawn.
            if (ComboBoxRenderer.IsSupported) ComboBoxRenderer.DrawDropDownButton(grfx, dropDownRect, state);
            else ControlPaint.DrawComboButton(grfx, dropDownRect, this.Enabled ? ButtonState.Normal : ButtonState.Inactive);
            // Both brushes are created in this method, so they are released here on every paint.
            backBrush.Dispose();
            foreBrush.Dispose();
        }
    }
}
