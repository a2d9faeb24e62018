/*
 * Subclasses of four ToolStrip item types (a drop-down button, a menu item, a separator and a
 * plain button) that all implement IExtendedToolStripItem so menu code can treat them alike. Each
 * carries a string ItemID and an IsAdmin flag, and returns itself as its ToolStripItem. The
 * constructors forward their remaining arguments to the matching base constructor and store the
 * id. IsAdmin stays false unless set through the property or through one of the two menu item
 * constructors that take it.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class ExtendedToolStripDropDownButton : ToolStripDropDownButton, IExtendedToolStripItem
    {
        private string itemid;
        private bool isAdmin = false;

        public string ItemID
        {
            get
            {
                return itemid;
            }
            set
            {
                itemid = value;
            }
        }

        public ToolStripItem ToolStripItem
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// As in every constructor here, the base constructor runs first and the id is then stored
        /// exactly as passed.
        /// </summary>
        public ExtendedToolStripDropDownButton(string itemId) : base()
        {
            itemid = itemId;
        }

        public bool IsAdmin
        {
            get
            {
                return isAdmin;
            }
            set
            {
                isAdmin = value;
            }
        }

        public ExtendedToolStripDropDownButton(string itemId, string text)
            : base(text)
        {
            itemid = itemId;
        }

        public ExtendedToolStripDropDownButton(string itemId, System.Drawing.Image image)
            : base(image)
        {
            itemid = itemId;
        }

        public ExtendedToolStripDropDownButton(string itemId, string text, System.Drawing.Image image)
            : base(text, image)
        {
            itemid = itemId;
        }
        public ExtendedToolStripDropDownButton(string itemId, string text, System.Drawing.Image image, EventHandler onClick)
            : base(text, image, onClick)
        {
            itemid = itemId;
        }
        public ExtendedToolStripDropDownButton(string itemId, string text, System.Drawing.Image image, params ToolStripItem[] dropDownItems) : base(text, image, dropDownItems)
        {
            itemid = itemId;
        }
        public ExtendedToolStripDropDownButton(string itemId, string text, System.Drawing.Image image, EventHandler onClick, string name)
            : base(text, image, onClick, name)
        {
            itemid = itemId;
        }
    }

    /// <summary>
    /// ToolStripItem and Text are implemented explicitly, so they are reachable only through an
    /// IExtendedToolStripItem reference. The interface Text reads base.Text, the text shown on the
    /// menu item.
    /// </summary>
    public class ExtendedToolStripMenuItem : ToolStripMenuItem, IExtendedToolStripItem
    {
        private string itemid;
        private bool isAdmin = false;

        ToolStripItem IExtendedToolStripItem.ToolStripItem
        {
            get
            {
                return this;
            }
        }

        string IExtendedToolStripItem.Text
        {
            get
            {
                return base.Text;
            }
        }

        public string ItemID
        {
            get
            {
                return itemid;
            }
            set
            {
                itemid = value;
            }
        }

        public bool IsAdmin
        {
            get
            {
                return isAdmin;
            }
            set
            {
                isAdmin = value;
            }
        }

        public ExtendedToolStripMenuItem(string itemid)
            : base()
        {
            this.itemid = itemid;
        }

        /// <summary>
        /// The optional isAdmin defaults to false; this and the onClick overload below are the only
        /// constructors in these classes that set it.
        /// </summary>
        public ExtendedToolStripMenuItem(string itemid, string text, bool isAdmin = false) : base(text)
        {
            this.itemid = itemid;
            this.IsAdmin = isAdmin;
        }

        public ExtendedToolStripMenuItem(string itemid, System.Drawing.Image image)
            : base(image)
        {
            this.itemid = itemid;
        }

        public ExtendedToolStripMenuItem(string itemid, string text, System.Drawing.Image image)
            : base(text, image)
        {
            this.itemid = itemid;
        }

        public ExtendedToolStripMenuItem(string itemid, string text, System.Drawing.Image image, EventHandler onClick, bool isAdmin = false)
            : base(text, image, onClick)
        {
            this.itemid = itemid;
            this.IsAdmin = isAdmin;
        }

        /// <summary>
        /// Forwards shortcutKeys to the base item; IsAdmin stays at its default of false.
        /// </summary>
        public ExtendedToolStripMenuItem(string itemid, string text, System.Drawing.Image image, EventHandler onClick, Keys shortcutKeys)
            : base(text, image, onClick, shortcutKeys)
        {
            this.itemid = itemid;
        }

        public ExtendedToolStripMenuItem(string itemid, string text, System.Drawing.Image image, EventHandler onClick, string name)
            : base(text, image, onClick, name)
        {
            this.itemid = itemid;
        }
    }

    /// <summary>
    /// The interface Text returns configText wrapped in dashes rather than the separator's own
    /// Text.
    /// </summary>
    public class ExtendedToolStripSeparator : ToolStripSeparator, IExtendedToolStripItem
    {
        private string configText;
        private string itemid;
        private bool isAdmin = false;

        ToolStripItem IExtendedToolStripItem.ToolStripItem
        {
            get
            {
                return this;
            }
        }

        string IExtendedToolStripItem.Text
        {
            get
            {
                return configText;
            }
        }

        public string ItemID
        {
            get
            {
                return itemid;
            }
            set
            {
                itemid = value;
            }
        }

        public bool IsAdmin
        {
            get
            {
                return isAdmin;
            }
            set
            {
                isAdmin = value;
            }
        }

        public ExtendedToolStripSeparator(string itemid, string configText)
            : base()
        {
            this.itemid = itemid;
            // Wraps the given text in two dashes on each side: "Tools" becomes "--Tools--", and a
            // null configText gives "----".
            this.configText = "--" + configText + "--";
        }
    }

    /// <summary>
    /// Button carrying an item id and an admin flag, exposed through IExtendedToolStripItem.
    /// </summary>
    public class ExtendedToolStripButton : ToolStripButton, IExtendedToolStripItem
    {
        /// <summary>
        /// Auto-properties stand in for the backing fields the other classes use; the parameterless
        /// constructor leaves ItemID null.
        /// </summary>
        public string ItemID { get; set; }

        public bool IsAdmin { get; set; }

        public ToolStripItem ToolStripItem
        {
            get { return this; }
        }

        public ExtendedToolStripButton() : base()
        {
        }

        public ExtendedToolStripButton(string itemId) : base()
        {
            ItemID = itemId;
        }
    }
}
