using BrightIdeasSoftware;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    internal static class ObjectListViewExt
    {
        internal enum HotItemStyleNum { LightBox }

        private static readonly ConditionalWeakTable<ListView, Color[]> HeaderColours = new ConditionalWeakTable<ListView, Color[]>();

        /// <summary>
        /// Draws the column headers in the given colours; rows are drawn as usual.
        /// </summary>
        internal static void adjustMyObjectListViewHeader(this ObjectListView vList, Color vFore, Color vBack)
        {
            HeaderColours.Remove(vList);
            HeaderColours.Add(vList, new[] { vFore, vBack });
            vList.OwnerDraw = true;
            vList.DrawColumnHeader -= DrawHeader;
            vList.DrawColumnHeader += DrawHeader;
            vList.DrawItem -= DrawDefault;
            vList.DrawItem += DrawDefault;
            vList.DrawSubItem -= DrawDefault;
            vList.DrawSubItem += DrawDefault;
        }

        /// <summary>
        /// LightBox (the only style): the one row the form selects as the mouse moves over it is
        /// lit across its whole width, even when the list has no focus.
        /// </summary>
        internal static void ChangeHotItemStyle(this ObjectListView vList, HotItemStyleNum vStyle)
        {
            vList.FullRowSelect = true;
            vList.HideSelection = false;
        }

        private static void DrawHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Color[] vColours = HeaderColours.GetValue((ListView)sender, l => new[] { l.ForeColor, l.BackColor });
            using (var vBrush = new SolidBrush(vColours[1])) e.Graphics.FillRectangle(vBrush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, e.Font, e.Bounds, vColours[0], TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private static void DrawDefault(object sender, DrawListViewItemEventArgs e) => e.DrawDefault = true;

        private static void DrawDefault(object sender, DrawListViewSubItemEventArgs e) => e.DrawDefault = true;
    }
}
