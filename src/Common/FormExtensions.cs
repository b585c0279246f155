using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FastPhotoRenamer.Common
{
    internal static class FormExtensions
    {
        /// <summary>
        /// The first root node, which nothing comes before. No node (an empty tree) counts as top
        /// and bottom.
        /// </summary>
        internal static bool IsAtTopOfTree(TreeNode vNode)
        {
            return vNode == null || (vNode.Parent == null && vNode.PrevNode == null);
        }

        /// <summary>
        /// The last node of the whole tree, expanded or not: it has no children, and neither it
        /// nor any of its parents has a next sibling. A lone node is both top and bottom.
        /// </summary>
        internal static bool IsAtBottomOfTree(TreeNode vNode)
        {
            if (vNode != null && vNode.Nodes.Count > 0) return false;
            for (TreeNode n = vNode; n != null; n = n.Parent)
            {
                if (n.NextNode != null) return false;
            }
            return true;
        }

        /// <summary>
        /// Every menu item of the strip, at every level; separators are left out.
        /// </summary>
        internal static List<ToolStripMenuItem> GetMenuStripItems(MenuStrip vMenuStrip)
        {
            var vItems = new List<ToolStripMenuItem>();
            AddMenuItems(vMenuStrip.Items, vItems);
            return vItems;
        }

        private static void AddMenuItems(ToolStripItemCollection vFrom, List<ToolStripMenuItem> vItems)
        {
            foreach (ToolStripMenuItem vItem in vFrom.OfType<ToolStripMenuItem>())
            {
                vItems.Add(vItem);
                AddMenuItems(vItem.DropDownItems, vItems);
            }
        }

        /// <summary>
        /// The control whose context menu holds the clicked item, at any submenu depth. A
        /// NumericUpDown hands its menu to its edit box, so the outermost control holding the menu
        /// is returned.
        /// </summary>
        internal static Control GetSourceControl(object vSender)
        {
            ToolStripItem vItem = (ToolStripItem)vSender;
            while (vItem.OwnerItem != null) vItem = vItem.OwnerItem;
            ContextMenuStrip vMenu = vItem.Owner as ContextMenuStrip;
            Control vSource = vMenu?.SourceControl;
            while (vSource?.Parent != null && vSource.Parent.ContextMenuStrip == vMenu) vSource = vSource.Parent;
            return vSource;
        }

        /// <summary>
        /// Seconds:Milliseconds, for example 2:045.
        /// </summary>
        internal static string ToReadableString(this TimeSpan vSpan)
        {
            return (int)vSpan.TotalSeconds + ":" + vSpan.Milliseconds.ToString("000");
        }

        /// <summary>
        /// Runs the action on every control inside vControl, at every depth.
        /// </summary>
        internal static void ForAllControls(this Control vControl, Action<Control> vAction)
        {
            foreach (Control c in vControl.Controls)
            {
                vAction(c);
                c.ForAllControls(vAction);
            }
        }
    }
}
