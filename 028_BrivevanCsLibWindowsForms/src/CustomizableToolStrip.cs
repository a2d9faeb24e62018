using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// A tool strip whose items the user can hide (right click, while IsCustomizable) and reorder
    /// (Alt and drag, while IsMovable). The hidden item ids are kept by Serialize and Deserialize,
    /// so they are restored with a layout; HideToolStrip hides the whole strip.
    /// </summary>
    public class CustomizableToolStrip : ToolStrip
    {
        private static bool isMovable;
        private static readonly List<CustomizableToolStrip> strips = new List<CustomizableToolStrip>();
        private readonly HashSet<string> hidden = new HashSet<string>();
        private bool hideToolStrip;

        public static bool IsCustomizable { get; set; }

        /// <summary>
        /// The caption of the customizing menu.
        /// </summary>
        public static string AddRemoveButtons = "Add or remove buttons";

        public static bool IsMovable
        {
            get { return isMovable; }
            set
            {
                isMovable = value;
                foreach (CustomizableToolStrip strip in strips.ToArray())
                    strip.AllowItemReorder = value;
            }
        }

        public CustomizableToolStrip()
        {
            AllowItemReorder = isMovable;
            strips.Add(this);
        }

        [DefaultValue(false)]
        public bool HideToolStrip
        {
            get { return hideToolStrip; }
            set
            {
                hideToolStrip = value;
                Visible = ToolStripIsVisible;
            }
        }

        /// <summary>
        /// The strip is shown when it is not hidden and holds at least one item.
        /// </summary>
        public bool ToolStripIsVisible
        {
            get { return !hideToolStrip && Items.Count > 0; }
        }

        /// <summary>
        /// Lays the items out again, after their sizes changed.
        /// </summary>
        public void RebuildToolStrip()
        {
            PerformLayout();
            Invalidate();
        }

        public bool IsHidden(string itemId)
        {
            return itemId != null && hidden.Contains(itemId);
        }

        /// <summary>
        /// The ids of the hidden items, separated by commas.
        /// </summary>
        public string Serialize()
        {
            return string.Join(",", hidden.ToArray());
        }

        /// <summary>
        /// Hides the listed items and shows again those that were hidden only by the old list.
        /// </summary>
        public void Deserialize(string value)
        {
            HashSet<string> old = new HashSet<string>(hidden);
            hidden.Clear();
            foreach (string id in (value ?? "").Split(','))
                if (id.Length > 0)
                    hidden.Add(id);
            foreach (IExtendedToolStripItem item in Items.OfType<IExtendedToolStripItem>())
                if (IsHidden(item.ItemID) || old.Contains(item.ItemID ?? ""))
                    item.ToolStripItem.Visible = !IsHidden(item.ItemID);
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            IExtendedToolStripItem extended = e.Item as IExtendedToolStripItem;
            if (extended != null && IsHidden(extended.ItemID))
                e.Item.Visible = false;
        }

        /// <summary>
        /// While IsCustomizable, a right click lists the items with ids; unticking one hides it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mea)
        {
            base.OnMouseUp(mea);
            if (!IsCustomizable || mea.Button != MouseButtons.Right)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem root = new ToolStripMenuItem(AddRemoveButtons);
            menu.Items.Add(root);
            foreach (IExtendedToolStripItem item in Items.OfType<IExtendedToolStripItem>().Where(i => i.ItemID != null))
            {
                IExtendedToolStripItem current = item;
                ToolStripMenuItem entry = new ToolStripMenuItem(current.Text ?? current.ItemID) { Checked = !IsHidden(current.ItemID), CheckOnClick = true };
                entry.CheckedChanged += delegate
                {
                    if (entry.Checked)
                        hidden.Remove(current.ItemID);
                    else
                        hidden.Add(current.ItemID);
                    current.ToolStripItem.Visible = entry.Checked;
                };
                root.DropDownItems.Add(entry);
            }
            menu.Show(this, mea.Location);
        }

        protected override void Dispose(bool disposing)
        {
            strips.Remove(this);
            base.Dispose(disposing);
        }
    }
}
