/*
 * Defines the layout items that save and restore the main window's position, size, state, snapping
 * and top-most setting, and the menu item providers that tie menu entries to views, child forms
 * and toolstrips. Each layout item reads the live form value for its LayoutParam getter, parses a
 * saved string in the setter into a field, and applies that field in Update through the Invoke
 * helpers. Layout items sort by family and then by type hash, except that the state item puts
 * itself ahead of the four bounds items. The providers react to their own CheckedChanged: view
 * providers behave as a radio group over a shared static list, and the child form and toolstrip
 * providers show, hide, dock or undock their target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.CallAction;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    /// <summary>
    /// Saves and restores which screen side the form snaps to, whether it snaps, and whether it
    /// stays on top.
    /// </summary>
    internal class ZydeskFormLayout_SnapTopMost : ILayoutItem, IComparable<ILayoutItem>
    {
        private ScreenSide snappedside = ScreenSide.Left;
        private bool snaptoscreen = false;
        private bool stayontop = false;

        private ZydeskForm form = null;

        #region ILayoutItem Members //--------------------------------------------------
        public Brivevan.Cs.Lib.Windows.Forms.LayoutFamily LayoutFamily
        {
            get
            {
                return LayoutFamily.UserClient;
            }
        }

        public string LayoutIdentifier
        {
            get
            {
                return "zydeskmainformsnaptopmost";
            }
        }

        /// <summary>
        /// Format is side;snap;topmost, for example Left;True;False, using the enum name and
        /// bool.ToString text.
        /// </summary>
        public string LayoutParam
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(form.SnapToScreenSide);
                builder.Append(";");
                builder.Append(form.SnapToScreen);
                builder.Append(";");
                builder.Append(form.TopMost);

                return builder.ToString();
            }
            set
            {
                string[] arr = value.Split(';');

                // A string that does not split into exactly three parts leaves the previous
                // values. A bad part makes Enum.Parse or bool.Parse throw, and this setter does
                // not catch it.
                if (arr.Length == 3)
                {
                    this.snappedside = (ScreenSide)Enum.Parse(typeof(ScreenSide), arr[0]);
                    this.snaptoscreen = bool.Parse(arr[1]);
                    this.stayontop = bool.Parse(arr[2]);
                }
            }
        }
        #endregion ------------------------------------------------------------------            

        public ZydeskFormLayout_SnapTopMost(ZydeskForm form)
        {
            this.form = form;
        }

        public int CompareTo(ILayoutItem item)
        {
            if (!LayoutFamily.Equals(item.LayoutFamily))
            {
                return LayoutFamily.CompareTo(item.LayoutFamily);
            }

            return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
        }

        /// <summary>
        /// Snapping is set directly on the form; top-most goes through the Invoke helper.
        /// </summary>
        public void Update()
        {
            form.SnapToScreen = snaptoscreen;
            form.SnapToScreenSide = snappedside;

            Brivevan.Cs.Lib.Windows.Forms.Invoke.TopMost(form, stayontop);
        }

        public void SetDefaultValues()
        {
        }

    }

    internal class ZydeskFormLayout_State : ILayoutItem, IComparable<ILayoutItem>
    {
        private const string logId = "ZydeskFormLayout_State";

        private System.Windows.Forms.FormWindowState state;

        private ZydeskForm form = null;

        #region ILayoutItem Members //--------------------------------------------------
        public LayoutFamily LayoutFamily
        {
            get
            {
                return LayoutFamily.UserClient;
            }
        }
        public string LayoutIdentifier
        {
            get
            {
                return "zydeskmainformstate";
            }
        }
        /// <summary>
        /// A name that does not parse is logged and the previous state is kept, so Update reapplies
        /// the old value.
        /// </summary>
        public string LayoutParam
        {
            get
            {
                return form.WindowState.ToString();
            }
            set
            {
                try
                {
                    this.state = (FormWindowState)Enum.Parse(typeof(System.Windows.Forms.FormWindowState), value);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "set LayoutParam error: ", ex);
                }
            }
        }
        #endregion -------------------------------------------------------------

        public ZydeskFormLayout_State(ZydeskForm form)
        {
            this.form = form;
        }

        /// <summary>
        /// Returning -1 against the four bounds items places the state item ahead of them in an
        /// ascending sort, so the window state is applied before the position and size.
        /// </summary>
        public int CompareTo(ILayoutItem item)
        {
            //Achtung: Erst notwendig, um Metrik richtig zu laden.
            if (item is ZydeskFormLayout_Left
                || item is ZydeskFormLayout_Top
                || item is ZydeskFormLayout_Width
                || item is ZydeskFormLayout_Height)
            {
                return -1;
            }

            if (!LayoutFamily.Equals(item.LayoutFamily))
            {
                return LayoutFamily.CompareTo(item.LayoutFamily);
            }

            return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
        }

        public void Update()
        {
            Invoke.WindowState(form, this.state);
        }

        /// <summary>
        /// Used when no saved value applies, so Update restores a normal window.
        /// </summary>
        public void SetDefaultValues()
        {
            this.state = FormWindowState.Normal;
        }
    }

    /// <summary>
    /// Left edge of the main form.
    /// </summary>
    internal class ZydeskFormLayout_Left : ILayoutItem, IComparable<ILayoutItem>
    {
        private int left = 0;

        private ZydeskForm form = null;

        #region ILayoutItem Members //--------------------------------------------------
        public LayoutFamily LayoutFamily
        {
            get
            {
                return LayoutFamily.UserClient;
            }
        }
        public string LayoutIdentifier
        {
            get
            {
                return "zydeskmainformleft";
            }
        }
        /// <summary>
        /// A value that is not an integer is ignored, keeping the last parsed value or the initial
        /// 0.
        /// </summary>
        public string LayoutParam
        {
            get
            {
                return form.Left.ToString();
            }
            set
            {
                int x;
                if (int.TryParse(value, out x))
                {
                    this.left = x;
                }
            }
        }
        #endregion -------------------------------------------------------------

        public ZydeskFormLayout_Left(ZydeskForm form)
        {
            this.form = form;
        }

        public int CompareTo(ILayoutItem item)
        {
            if (!LayoutFamily.Equals(item.LayoutFamily))
            {
                return LayoutFamily.CompareTo(item.LayoutFamily);
            }

            return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
        }

        /// <summary>
        /// Applies the stored value through the Invoke helper; SetDefaultValues does not reset it.
        /// </summary>
        public void Update()
        {
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Left(form, this.left);
        }

        public void SetDefaultValues()
        {
        }
    }

    /// <summary>
    /// Height of the main form; the field starts at 0 and is replaced only by a successful parse.
    /// </summary>
    internal class ZydeskFormLayout_Height : ILayoutItem, IComparable<ILayoutItem>
    {
        private int height;

        private ZydeskForm form = null;

        #region ILayoutItem Members //--------------------------------------------------
        public LayoutFamily LayoutFamily
        {
            get
            {
                return LayoutFamily.UserClient;
            }
        }
        public string LayoutIdentifier
        {
            get
            {
                return "zydeskmainformheight";
            }
        }
        public string LayoutParam
        {
            get
            {
                return form.Height.ToString();
            }
            set
            {
                int x;
                if (int.TryParse(value, out x))
                {
                    this.height = x;
                }
            }
        }
        #endregion -------------------------------------------------------------

        public ZydeskFormLayout_Height(ZydeskForm form)
        {
            this.form = form;
        }

        public int CompareTo(ILayoutItem item)
        {
            if (!LayoutFamily.Equals(item.LayoutFamily))
            {
                return LayoutFamily.CompareTo(item.LayoutFamily);
            }

            return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
        }

        public void Update()
        {
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Height(form, this.height);
        }

        public void SetDefaultValues()
        {
        }
    }

    /// <summary>
    /// Width of the main form; the field starts at 0 and is replaced only by a successful parse.
    /// </summary>
    internal class ZydeskFormLayout_Width : ILayoutItem, IComparable<ILayoutItem>
    {
        private int width;

        private ZydeskForm form = null;

        #region ILayoutItem Members //--------------------------------------------------
        public LayoutFamily LayoutFamily
        {
            get
            {
                return LayoutFamily.UserClient;
            }
        }
        public string LayoutIdentifier
        {
            get
            {
                return "zydeskmainformwidth";
            }
        }
        public string LayoutParam
        {
            get
            {
                return form.Width.ToString();
            }
            set
            {
                int x;
                if (int.TryParse(value, out x))
                {
                    this.width = x;
                }
            }
        }

        #endregion -------------------------------------------------------------

        public ZydeskFormLayout_Width(ZydeskForm form)
        {
            this.form = form;
        }

        public int CompareTo(ILayoutItem item)
        {
            if (!LayoutFamily.Equals(item.LayoutFamily))
            {
                return LayoutFamily.CompareTo(item.LayoutFamily);
            }
            return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
        }

        public void Update()
        {
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Width(form, this.width);
        }
        public void SetDefaultValues()
        {
        }
    }

    /// <summary>
    /// Menu entry that selects a view on the main form. All instances act as one radio group:
    /// checking one sets the view and unchecks the others, and the last checked entry cannot be
    /// unchecked.
    /// </summary>
    internal class ViewMenuItemProvider : ToolStripItemProvider
    {
        /// <summary>
        /// Shared by every instance for the process lifetime; entries are added in the constructor
        /// and never removed.
        /// </summary>
        private static List<ViewMenuItemProvider> viewItemProviders;
        static ViewMenuItemProvider()
        {
            viewItemProviders = new List<ViewMenuItemProvider>();
        }

        private Color bitmapColor = Color.Gray;
        public Color BitmapColor
        {
            get
            {
                return bitmapColor;
            }
            set
            {
                bitmapColor = value;
            }
        }

        /// <summary>
        /// Builds a fresh 16x16 image on each read from a row-major array of at least 256 entries:
        /// a 1 paints bitmapColor, anything else paints white, which is then made transparent. With
        /// no array, the image stays blank.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                Bitmap bitmap = new Bitmap(16, 16);
                if (view.BitmapByteArr != null)
                {
                    for (int x = 0; x < 16; x++)
                    {
                        for (int y = 0; y < 16; y++)
                        {
                            if (this.view.BitmapByteArr[y * 16 + x] == 1)
                                bitmap.SetPixel(x, y, this.bitmapColor);
                            else
                                bitmap.SetPixel(x, y, Color.White);
                        }
                    }
                }
                bitmap.MakeTransparent(Color.White);
                return bitmap;
            }
        }

        private Brivevan.Cs.Lib.Windows.Forms.View view;
        private MdiMainForm mainForm;

        /// <summary>
        /// The image is taken once here with the default gray, so a later BitmapColor change does
        /// not alter the shown image unless Image is reassigned.
        /// </summary>
        public ViewMenuItemProvider(Brivevan.Cs.Lib.Windows.Forms.View view, MdiMainForm mainForm, string itemid, string logicalGroup)
            : base(itemid, logicalGroup, view.Name)
        {
            this.view = view;
            this.mainForm = mainForm;

            this.Image = this.Bitmap;
            this.Text = view.Name;

            CheckedChanged += new EventHandler(MdiChildFormMenuItemProvider_CheckedChanged);

            viewItemProviders.Add(this);
        }

        /// <summary>
        /// An uncheck request is dropped silently when no other provider is checked. Example: with
        /// A checked and B unchecked, unchecking A leaves it checked.
        /// </summary>
        public override bool Checked
        {
            get
            {
                return base.Checked;
            }
            set
            {
                if (!value && !isValid())
                {
                }
                else
                    base.Checked = value;
            }
        }

        /// <summary>
        /// Checking B sets the view and then unchecks A; A's setter allows this because B is
        /// already checked.
        /// </summary>
        private void MdiChildFormMenuItemProvider_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                mainForm.View = view;

                foreach (ViewMenuItemProvider item in viewItemProviders)
                {
                    if (item != this)
                        item.Checked = false;
                }
            }
        }

        /// <summary>
        /// True when at least one other provider in the shared list is checked.
        /// </summary>
        private bool isValid()
        {
            foreach (ViewMenuItemProvider item in viewItemProviders)
            {
                if (item != this)
                {
                    if (item.Checked) return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Top edge of the main form; an unparsable saved value keeps the last parsed value or 0.
    /// </summary>
    internal class ZydeskFormLayout_Top : ILayoutItem, IComparable<ILayoutItem>
    {
        private int top = 0;

        private ZydeskForm form = null;

        #region ILayoutItem Members //--------------------------------------------------
        public LayoutFamily LayoutFamily
        {
            get
            {
                return LayoutFamily.UserClient;
            }
        }
        public string LayoutIdentifier
        {
            get
            {
                return "zydeskmainformtop";
            }
        }
        public string LayoutParam
        {
            get
            {
                return form.Top.ToString();
            }
            set
            {
                int x;
                if (int.TryParse(value, out x))
                {
                    this.top = x;
                }
            }
        }

        #endregion -------------------------------------------------------------

        public ZydeskFormLayout_Top(ZydeskForm form)
        {
            this.form = form;
        }

        public int CompareTo(ILayoutItem item)
        {
            if (!LayoutFamily.Equals(item.LayoutFamily))
            {
                return LayoutFamily.CompareTo(item.LayoutFamily);
            }

            return this.GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
        }

        public void Update()
        {
            Brivevan.Cs.Lib.Windows.Forms.Invoke.Top(form, this.top);
        }

        public void SetDefaultValues()
        {
        }
    }

    /// <summary>
    /// Menu entry and toolbar button for a child form: checking shows the child, docked or floating
    /// according to its dock position, and unchecking hides and undocks it. ZydeskForm also routes
    /// the child's close click here.
    /// </summary>
    internal class MdiChildFormMenuItemProvider : ToolStripItemProvider
    {
        private ZydeskForm zydeskForm;
        private MdiChildForm childForm;

        public MdiChildFormMenuItemProvider(ZydeskForm zydeskForm, MdiChildForm childForm, string itemid, string logicalGroup)
            : base(itemid, "", childForm.Text)
        {
            this.zydeskForm = zydeskForm;
            this.childForm = childForm;
            this.Image = childForm.WindowIcon;

            CheckedChanged += new EventHandler(MdiChildFormMenuItemProvider_CheckedChanged);
        }

        /// <summary>
        /// A dockable child is set back to Normal before docking. A child set to float is taken out
        /// of the MDI area if it is inside it. A dock-stripped child is not shown.
        /// </summary>
        private void MdiChildFormMenuItemProvider_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (childForm.IsDockable)
                {
                    if (childForm.DockPosition != DockPosition.Float)
                    {
                        if (childForm.WindowState != FormWindowState.Normal)
                        {
                            childForm.WindowState = FormWindowState.Normal;
                        }

                        zydeskForm.DockMdiChildForm(childForm);
                    }
                    else
                    {
                        if (childForm.IsMdiChild)
                            zydeskForm.UndockMdiChildForm(childForm);
                    }
                }

                if (!childForm.DockStripped)
                    Invoke.Show(childForm);
            }
            else
            {
                // The window state is reset before hiding, and a child still inside the MDI area
                // is undocked after it is hidden.
                if (childForm.WindowState != FormWindowState.Normal)
                {
                    childForm.WindowState = FormWindowState.Normal;
                }

                Invoke.Hide(childForm);

                if (childForm.IsMdiChild)
                    zydeskForm.UndockMdiChildForm(childForm);
            }
        }
    }

    /// <summary>
    /// Toolbar entry under Components/Toolbars: checking adds the toolstrip to the main form and
    /// unchecking removes it.
    /// </summary>
    internal class ToolStripMenuItemProvider : ToolStripItemProvider
    {
        private ZydeskForm zydeskForm;
        private System.Windows.Forms.ToolStrip toolStrip;

        public ToolStripMenuItemProvider(ZydeskForm zydeskForm, System.Windows.Forms.ToolStrip toolStrip, string itemid, string logicalGroup)
            : base(itemid, logicalGroup, toolStrip.Text)
        {
            this.zydeskForm = zydeskForm;
            this.toolStrip = toolStrip;

            CheckedChanged += new EventHandler(ToolStripMenuItemProvider_CheckedChanged);
        }

        private void ToolStripMenuItemProvider_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                zydeskForm.ShowToolStrip(toolStrip);
            }
            else
            {
                zydeskForm.HideToolStrip(toolStrip);
            }
        }
    }
}
