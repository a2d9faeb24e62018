/*
 * Owns a NotifyIcon and its context menu and builds the menu from ToolStripMenuItems registered by
 * identifier. AddItem records each top-level item in iconmap and reports it to the IItemConfig.
 * Unless the config hides the item, it joins its layer's list and the whole menu is rebuilt from
 * Top down to Bottom, with separators between non-empty layers. AddDropDownItem attaches items
 * beneath an already registered parent, with a slash-separated Path built from the parent's.
 * IconItems lists every registered item, hidden or not.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class TrayIcon
    {
        #region Config & Class

        public interface IItemConfig
        {
            bool Hide(string identifier);

            void AddTrayIconItem(IconItem iconitem);
        }

        /// <summary>
        /// Path, the menu text with ancestors joined by "/", is also what ToString returns and what
        /// instances are ordered by.
        /// </summary>
        public class IconItem : IComparable<IconItem>
        {
            public readonly string Identifier;

            public readonly string Text;

            public readonly string Path;

            internal readonly ToolStripMenuItem MenuItem;

            public IconItem(string identifier, ToolStripMenuItem menuitem, string path)
            {
                this.Identifier = identifier;
                this.MenuItem = menuitem;
                this.Path = path;
            }

            public override string ToString()
            {
                return Path;
            }

            int IComparable<IconItem>.CompareTo(IconItem other)
            {
                return Path.CompareTo(other.Path);
            }
        }

        /// <summary>
        /// Identifies the layer of an item
        /// </summary>
        public enum Layer
        {
            Bottom = 1,
            Lower = 2,
            Middle = 3,
            Upper = 4,
            Top = 5,
            // names ZyDesk's tray items use (exit last)
            L_5 = Top,
            L_4 = Upper,
            /// <summary>
            /// Aliases share the numeric value of a base layer, and itemmap is keyed by that value,
            /// so an item added with Status lands in the same list as Upper.
            /// </summary>
            Status = Upper,
            Default = Middle,
            Info = Middle,
            System = Lower,
            /// <summary>
            /// Lowercase system is Bottom, while System is Lower.
            /// </summary>
            system = Bottom,
        }

        #endregion

        private bool active;

        /// <summary>
        /// Enables or disables the visibility of the trayicon.
        /// </summary>
        public bool Active
        {
            get { return active; }
            // Also shows or hides the NotifyIcon directly.
            set { active = value; trayicon.Visible = value; }
        }

        private Dictionary<string, IconItem> iconmap = new Dictionary<string, IconItem>();
        public IEnumerable<IconItem> IconItems
        {
            get
            {
                foreach (IconItem item in iconmap.Values)
                    yield return item;
            }
        }

        private IItemConfig config;
        /// <summary>
        /// Top-level items per layer, holding only those not hidden by config; AddItem rebuilds the
        /// menu from these lists.
        /// </summary>
        private Dictionary<Layer, List<ToolStripMenuItem>> itemmap = new Dictionary<Layer, List<ToolStripMenuItem>>();

        public NotifyIcon Trayicon
        {
            get { return trayicon; }
            set { trayicon = value; }
        }

        public string Text
        {
            get { return trayicon.Text; }
            set { trayicon.Text = value; }
        }

        private NotifyIcon trayicon;
        private List<Layer> layers;
        private ContextMenuStrip menu;

        public TrayIcon(Icon icon, IItemConfig config)
        {
            this.config = config;
            trayicon = new NotifyIcon();
            trayicon.Text = "ZyDesk";
            trayicon.Visible = true;
            trayicon.Icon = icon;
            menu = new ContextMenuStrip();
            trayicon.ContextMenuStrip = menu;
            trayicon.ContextMenuStrip.Name = "trayContextMenu";
            trayicon.ContextMenuStrip.Size = new Size(111, 48);
            trayicon.ContextMenuStrip.Visible = false;
            trayicon.ContextMenuStrip.RenderMode = ToolStripRenderMode.System;         
            trayicon.ContextMenuStrip.Margin = new Padding(0);
            trayicon.ContextMenuStrip.ShowImageMargin = false;
            trayicon.ContextMenuStrip.ShowCheckMargin = false;
            trayicon.Visible = true;
            layers = new List<Layer>();
        }

        public void AddItem(string identifier, ToolStripMenuItem item, Layer layer)
        {
            // The Path of a top-level item is its text with every "&" removed.
            IconItem iconitem = new IconItem(identifier, item, item.Text.Replace("&", ""));

            // These layout settings are applied before the duplicate check, so an item passed with
            // an identifier already registered is still changed, but it is never added.
            item.ShowShortcutKeys = false;
            item.Padding = new Padding(0);
            item.Margin = new Padding(0);
            if (iconmap.ContainsKey(identifier))
                return;

            iconmap.Add(identifier, iconitem);
            config.AddTrayIconItem(iconitem);
      
            // A hidden item stays in iconmap and is reported to config, but it never appears in
            // the menu.
            if (!config.Hide(identifier))
            {
                if (!itemmap.ContainsKey(layer))
                {
                    itemmap[layer] = new List<ToolStripMenuItem>();
                }
                itemmap[layer].Add(item);

                bool hasinserted = false;
                // Example: one Top item, two Middle items and one Bottom item give item,
                // separator, two items, separator, item. Empty layers add no extra separator
                // because InsertSeperator resets hasinserted.
                menu.Items.Clear();
                InsertItems(menu, ref hasinserted, Layer.Top);
                InsertSeperator(menu, ref hasinserted);
                InsertItems(menu, ref hasinserted, Layer.Upper);
                InsertSeperator(menu, ref hasinserted);
                InsertItems(menu, ref hasinserted, Layer.Middle);
                InsertSeperator(menu, ref hasinserted);
                InsertItems(menu, ref hasinserted, Layer.Lower);
                InsertSeperator(menu, ref hasinserted);
                InsertItems(menu, ref hasinserted, Layer.Bottom);
            }
        }

        private void InsertSeperator(ContextMenuStrip menu, ref bool hasinserted)
        {
            // Adds a separator only if the layer before added something, then resets the flag for
            // the next layer.
            if (hasinserted)
                menu.Items.Add(new ToolStripSeparator());
            hasinserted = false;
        }

        private void InsertItems(ContextMenuStrip menu, ref bool hasinserted, Layer layer)
        {
            if (itemmap.ContainsKey(layer))
            {
                foreach (ToolStripMenuItem item in itemmap[layer])
                {
                    menu.Items.Add(item);
                    hasinserted = true;
                }
            }
        }

        public void AddDropDownItem(string identifier, ToolStripMenuItem item, string parentidentifier)
        {
            item.ShowShortcutKeys = false;
            item.Padding = new Padding(0);
            item.Margin = new Padding(0);
            IconItem parent;
            // The parent must already be registered, through AddItem or an earlier
            // AddDropDownItem; otherwise an Exception is thrown and nothing is recorded.
            if (iconmap.TryGetValue(parentidentifier, out parent))
            {
                // Unlike in AddItem, the text keeps its "&" characters here. Config receives the
                // item before iconmap.Add, which throws ArgumentException for a repeated
                // identifier.
                IconItem icon = new IconItem(identifier, item, string.Format("{0}/{1}", parent.Path, item.Text));
                config.AddTrayIconItem(icon);
                iconmap.Add(identifier, icon);
                if (!config.Hide(identifier))
                {
                    // The child goes into the parent's drop-down even when the parent itself is
                    // hidden, and margins are turned off on that drop-down.
                    parent.MenuItem.DropDown.Items.Add(item);
                    var dropdown = parent.MenuItem.DropDown as ToolStripDropDownMenu;
                    dropdown.ShowCheckMargin = false;
                    dropdown.ShowImageMargin = false;
                    dropdown.Padding = new Padding(0);
                    dropdown.Margin = new Padding(0);
                }
            }
            else
                throw new Exception("Parentidentifier is not registered in map");
        }
    }
}
