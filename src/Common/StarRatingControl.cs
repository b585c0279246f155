using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    /// <summary>
    /// A row of StarCount stars; the first SelectedStar of them are filled (0 = none). Pressing the
    /// mouse on star n selects it before Click is raised, so a Click handler reads the new value.
    /// </summary>
    public class StarRatingControl : Control
    {
        private int starCount = 5;
        private int selectedStar = 0;

        public StarRatingControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int StarCount
        {
            get { return starCount; }
            set { starCount = value; Invalidate(); }
        }

        public int SelectedStar
        {
            get { return selectedStar; }
            set { selectedStar = value; Invalidate(); }
        }

        private int StarWidth
        {
            get { return Math.Max(1, Math.Min(ClientSize.Width / Math.Max(1, starCount), ClientSize.Height + 4)); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int star = e.X / StarWidth + 1;
                if (star <= starCount) SelectedStar = star;
            }
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int w = StarWidth;
            float r = Math.Min(w, ClientSize.Height) / 2f - 1;
            using (Brush fill = new SolidBrush(Color.Gold))
            using (Pen outline = new Pen(Enabled ? ForeColor : SystemColors.GrayText))
            {
                for (int i = 0; i < starCount; i++)
                {
                    PointF[] points = StarPoints(i * w + w / 2f, ClientSize.Height / 2f, r);
                    if (i < selectedStar) e.Graphics.FillPolygon(fill, points);
                    e.Graphics.DrawPolygon(outline, points);
                }
            }
        }

        /// <summary>
        /// The ten corners of a five-pointed star around (x, y), its top point up.
        /// </summary>
        private static PointF[] StarPoints(float x, float y, float r)
        {
            PointF[] points = new PointF[10];
            for (int i = 0; i < 10; i++)
            {
                double angle = Math.PI * i / 5 - Math.PI / 2;
                float radius = (i % 2 == 0) ? r : r * 0.4f;
                points[i] = new PointF(x + (float)(radius * Math.Cos(angle)), y + (float)(radius * Math.Sin(angle)));
            }
            return points;
        }
    }
}
