// Stands in for ObjectListView (namespace BrightIdeasSoftware), which can't be had here. It is a plain
// ListView that fills one row per object from each column's AspectName, with only the members that
// frmBulkRename (and its designer) and frmLog use. Options that only tune the real control are kept
// as plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        // Mono's ListView is managed code: its scroll bars are child controls that never send
        // WM_VSCROLL/WM_HSCROLL to the list, so scrolling is read and done through them (its
        // internal fields h_scroll and v_scroll; bar, wheel and code alike move them). Where they
        // are missing, the list does not report or follow scrolling.
        private readonly ScrollBar hBar, vBar;
        private bool useAlternatingBackColors;
        private Color alternateRowBackColor;

        public ObjectListView()
        {
            hBar = ScrollBarField("h_scroll");
            vBar = ScrollBarField("v_scroll");
            if (hBar != null) hBar.ValueChanged += (s, e) => OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, hBar.Value, ScrollOrientation.HorizontalScroll));
            if (vBar != null) vBar.ValueChanged += (s, e) => OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, vBar.Value, ScrollOrientation.VerticalScroll));
        }

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        public bool CellEditUseWholeCell { get; set; }
        public bool PersistentCheckBoxes { get; set; }
        public bool UseFiltering { get; set; }
        public bool TintSortColumn { get; set; }
        public bool UseNotifyPropertyChanged { get; set; }

        /// <summary>Kept as a plain value: rows are always filled directly by SetObjects.</summary>
        public new bool VirtualMode { get; set; }

        public bool UseAlternatingBackColors
        {
            get { return useAlternatingBackColors; }
            set { useAlternatingBackColors = value; ColourRows(); }
        }

        public Color AlternateRowBackColor
        {
            get { return alternateRowBackColor; }
            set { alternateRowBackColor = value; ColourRows(); }
        }

        /// <summary>Raised whenever the list scrolls, by the user or by code.</summary>
        public event ScrollEventHandler Scroll;

        /// <summary>Replaces the rows with one OLVListItem per object.</summary>
        public void SetObjects(IEnumerable objects)
        {
            BeginUpdate();
            Items.Clear();
            if (objects != null)
                foreach (object rowObject in objects) Items.Add(MakeItem(rowObject));
            ColourRows();
            EndUpdate();
        }

        public void RemoveObject(object rowObject)
        {
            foreach (OLVListItem item in Items)
                if (Equals(item.RowObject, rowObject)) { item.Remove(); break; }
            ColourRows();
        }

        /// <summary>Index of the first selected row, or -1. Setting it selects only that row.</summary>
        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
            set
            {
                SelectedIndices.Clear();
                if (value >= 0) Items[value].Selected = true;
            }
        }

        public OLVListItem SelectedItem
        {
            get { return SelectedItems.Count > 0 ? (OLVListItem)SelectedItems[0] : null; }
        }

        public object SelectedObject
        {
            get { return SelectedItem?.RowObject; }
        }

        /// <summary>Horizontal and vertical scroll offsets (pixels).</summary>
        public Point LowLevelScrollPosition
        {
            get { return new Point(hBar?.Value ?? 0, vBar?.Value ?? 0); }
        }

        /// <summary>Scrolls by dx, dy in the units of LowLevelScrollPosition.</summary>
        public void LowLevelScroll(int dx, int dy)
        {
            ScrollBy(hBar, dx);
            ScrollBy(vBar, dy);
        }

        protected virtual void OnScroll(ScrollEventArgs e)
        {
            Scroll?.Invoke(this, e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private OLVListItem MakeItem(object rowObject)
        {
            OLVListItem item = new OLVListItem(rowObject);
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = Columns[i] is OLVColumn column ? column.GetStringValue(rowObject) : "";
                if (i == 0) item.Text = text;
                else item.SubItems.Add(text);
            }
            return item;
        }

        private void ColourRows()
        {
            for (int i = 0; i < Items.Count; i++)
                Items[i].BackColor = UseAlternatingBackColors && i % 2 == 1 ? AlternateRowBackColor : Color.Empty;
        }

        private ScrollBar ScrollBarField(string name)
        {
            return typeof(ListView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(this) as ScrollBar;
        }

        private static void ScrollBy(ScrollBar bar, int delta)
        {
            if (bar == null || delta == 0 || !bar.Visible) return;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum - bar.LargeChange + 1, bar.Value + delta));
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }

    public class OLVColumn : ColumnHeader
    {
        /// <summary>Name of the property or field shown in this column.</summary>
        public string AspectName { get; set; }

        /// <summary>A String.Format pattern for the value, such as "{0:yyyy-MM-dd}".</summary>
        public string AspectToStringFormat { get; set; }

        public bool FillsFreeSpace { get; set; }

        internal string GetStringValue(object rowObject)
        {
            if (rowObject == null || string.IsNullOrEmpty(AspectName)) return "";
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
            Type type = rowObject.GetType();
            PropertyInfo property = type.GetProperty(AspectName, flags);
            FieldInfo field = property == null ? type.GetField(AspectName, flags) : null;
            object value = property != null ? property.GetValue(rowObject, null) : field?.GetValue(rowObject);
            if (value == null) return "";
            return string.IsNullOrEmpty(AspectToStringFormat) ? value.ToString() : string.Format(AspectToStringFormat, value);
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        /// <summary>The object this row shows.</summary>
        public object RowObject { get; }
    }
}
