using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastPhotoRenamer.Objects
{
    /// <summary>
    /// What CustomProgressBar writes over the bar.
    /// </summary>
    public enum ProgressBarDisplayText
    {
        /// <summary>The CustomText, e.g. the file being worked on.</summary>
        CustomText
    }

    /// <summary>
    /// A progress bar that draws its CustomText over the bar.
    /// </summary>
    public class CustomProgressBar : ProgressBar
    {
        public ProgressBarDisplayText DisplayStyle { get; set; }

        public string CustomText { get; set; }

        public CustomProgressBar()
        {
            // UserPaint hands all drawing to OnPaint, so the text is not painted over by the bar.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            Graphics g = e.Graphics;

            if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalBar(g, rect);
            else g.Clear(SystemColors.Control);

            rect.Inflate(-3, -3);
            if (Value > 0)
            {
                // The filled part is Value / Maximum of the inner width.
                Rectangle clip = new Rectangle(rect.X, rect.Y, (int)Math.Round((float)Value / Maximum * rect.Width), rect.Height);
                if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalChunks(g, clip);
                else g.FillRectangle(Brushes.LightGreen, clip);
            }

            if (DisplayStyle == ProgressBarDisplayText.CustomText)
                TextRenderer.DrawText(g, CustomText, Font, ClientRectangle, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
