using Brivevan.Cs.Lib.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms.DataTree
{
    /// <summary>
    ///A data tree node context menu item.
    ///</summary>
    public class DataTreeMenuItem
    {
        private const string logId = "DataTreeMenuItem";

        /// <summary>
        /// Backing delegate; the public event wraps it so that subscribing also updates
        /// HasChildren.
        /// </summary>
        private event EventHandler<DataToolStripMenuItemEventArgs> InternalContextMenuOpening;

        // ignal menu is opening, prepare to fill in the data lazy
        public event EventHandler<DataToolStripMenuItemEventArgs> ContextMenuOpening
        {
            add
            {
                if (Log.EnableExtendedLog)
                    Log.LogOkLowLevel(logId, String.Format("ContextMenuOpening, add: {0}, haschildren {1}", Text, Node.HasChildren));
                InternalContextMenuOpening += value;
                // HasChildren is taken from the owner node when a handler subscribes, so subscribe
                // before CreateToolStripItem or the item gets no submenu.
                haschildren = Node.HasChildren;
            }
            remove
            {
                InternalContextMenuOpening -= value;
                // After removal HasChildren stays true only while some handler remains.
                haschildren = InternalContextMenuOpening != null;
            }
        }

        /// <summary>
        /// The menu item owner.
        /// </summary>
        public readonly DataTreeNode Node;

        /// <summary>
        /// The menu item text.
        /// </summary>
        public readonly string Text;

        /// <summary>
        /// Use this to store data.
        /// </summary>
        public object Tag = null;
        /// <summary>
        /// Data item has none or more children items.
        /// </summary>
        public bool HasChildren {
            get { return haschildren; }
        }
        /// <summary>
        /// Children items, lazy loaded.
        /// </summary>
        public virtual DataTreeMenuItem[] Children {
            get { return new DataTreeMenuItem[] { }; }
        }

        /// <summary>
        ///A data tree node context menu item.
        ///</summary>
        /// <param name="node">Data tree node owner.</param>
        /// <param name="text">Menu item text.</param>
        public DataTreeMenuItem(DataTreeNode node, string text)
        {
            Node = node;
            Text = text;
        }

        // signal close menu on click or user action
        public event EventHandler ItemClick;

        /// <summary>
        /// Items whose dropdown is open: added on DropDownOpening, removed on DropDownClosed.
        /// </summary>
        private List<ToolStripMenuItem> openmenus = new List<ToolStripMenuItem>();

        /// <summary>
        /// Close the context menu if it is shown.
        /// </summary>
        public void CloseContextMenu()
        {
            // Iterates a copy, since closing can change openmenus during the loop.
            foreach (ToolStripMenuItem item in openmenus.ToArray())
            {
                // The item sits in a submenu: the whole cascade closes with its topmost drop-down.
                ToolStripItem top = item;
                while (top.Owner is ToolStripDropDown && ((ToolStripDropDown)top.Owner).OwnerItem != null)
                    top = ((ToolStripDropDown)top.Owner).OwnerItem;
                if (top.Owner is ToolStripDropDown)
                    ((ToolStripDropDown)top.Owner).Close();
                else if (top is ToolStripDropDownItem)
                    ((ToolStripDropDownItem)top).HideDropDown();
            }
        }
        // create menu item
        public virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Text;
            item.Tag = Node;
            item.Click += item_Click;
            if (HasChildren)
            {
                // Placeholder entry gives the item a submenu arrow and makes DropDownOpening fire;
                // it is replaced by the real children on opening.
                item.DropDownItems.Add(String.Empty);
                item.DropDownOpening += item_DropDownOpening;
                item.DropDownClosed += item_DropDownClosed;
            }
            return item;
        }

        private void item_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            openmenus.Add(item);
            // Remove the placeholder before handlers add the real entries.
            item.DropDownItems.Clear();
            OnContextMenuOpening(
                new DataToolStripMenuItemEventArgs(Node, item));
            item.Invalidate();
        }

        private void item_DropDownClosed(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Restore the placeholder so that the next opening fills the list again.
            item.DropDownItems.Clear();
            item.DropDownItems.Add(String.Empty);
            openmenus.Remove(item);
        }

        /// <summary>
        /// Call this event before using items.
        /// </summary>
        /// <param name="e"></param>
        private void OnContextMenuOpening(DataToolStripMenuItemEventArgs e)
        {
            if (InternalContextMenuOpening != null)
            {
                if (Log.EnableExtendedLog)
                    Log.LogOkLowLevel(
                        logId, String.Format("OnContextMenuOpening, Text = {0}, HasChildren = {1}", e.Node.Text, e.Node.HasChildren));
                InternalContextMenuOpening(this, e);
            }
        }
        private bool haschildren = false;

        private void item_Click(object sender, EventArgs e)
        {
            if (ItemClick != null)
                ItemClick(this, e);
        }
    }
}
