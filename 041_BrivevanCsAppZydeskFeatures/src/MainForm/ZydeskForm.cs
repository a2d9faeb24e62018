/*
 * Builds and runs the application's main MDI window: it creates the top menu bar with its base
 * groups, then lets other code attach menu items, separators, toolbars, status-bar labels and
 * child windows to it by group key. Each menu group maps to a MenuItem that holds its drop-down
 * parent and a slash-joined text path. The paths of menu items registered through the menu methods
 * are kept in itemPathMap, and MenuItemAdded subscribers receive them, including a replay of all
 * earlier items when they subscribe. Each registered child form gets a provider whose menu entry
 * and toolbar button show, hide, dock or undock it. A queue and a one-shot timer show system
 * messages on the status panel one at a time. The constructor must finish before any registration
 * call, because it creates the dictionaries and base groups those calls look up.
 */
#region using

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.SwitchMail;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;
using System.IO;
using Brivevan.Cs.App.Zydesk.Features.Layout;

#endregion

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    using LayoutEventHandler = System.Windows.Forms.LayoutEventHandler;
    using LayoutEventArgs = System.Windows.Forms.LayoutEventArgs;
    /// <summary>
    /// Other code reaches this window through IZydeskForm, and the window also takes part in layout
    /// saving as an ILayoutItem.
    /// </summary>
    public class ZydeskForm : MdiMainForm, IZydeskForm, ILayoutItem, IComparable<ILayoutItem>
    {
        #region Enums

        #endregion

        #region delegates

        /// <summary>
        /// Raised by RegisterMdiChildForm after the child's menu entry and toolbar button have been
        /// placed, with the child and its new provider.
        /// </summary>
        public delegate void ComponentAddedHandler(MdiChildForm form, ToolStripItemProvider itemProvider);
        /// <summary>
        /// The MenuItem argument carries the added item and its slash-joined display path.
        /// </summary>
        public delegate void MenuItemAddedHandler(object sender, MenuItem eventArgs);
        private delegate void SetConnection(bool value);
        private delegate void SetToolStripText();
        private delegate void SetSystemMessageHandler();

        #endregion

        /// <summary>
        /// Pairs a menu item with its display path, built by joining the texts of the menus above
        /// it and its own with '/'; for example, a group whose text is File and an item whose text
        /// is Open give File/Open. Instances serve both as the entry for each group in
        /// toolStripMenuItems and as MenuItemAdded event arguments.
        /// </summary>
        public class MenuItem
        {
            private String path;
            private IExtendedToolStripItem item;

            public String Path
            {
                get { return this.path; }
            }

            public IExtendedToolStripItem Item
            {
                get { return this.item; }
            }

            public MenuItem(IExtendedToolStripItem item, String path)
            {
                this.item = item;
                this.path = path;
            }
        }

        ZydeskForm IZydeskForm.Form
        {
            get { return this; }
        }

        #region Fields

        /// <summary>
        /// Display path of every menu item registered through the menu methods, plus the
        /// ExtendedToolStripMenuItem descendants it already had at registration. ResendItemEvents
        /// replays from this map.
        /// </summary>
        private Dictionary<IExtendedToolStripItem, String> itemPathMap;
        /// <summary>
        /// Supplies the window title and the minimize-to-tray setting, and raises configChanged to
        /// retitle the window.
        /// </summary>
        private Config.Config config;
        private List<MdiChildForm> childForms;
        /// <summary>
        /// Group key to the MenuItem whose drop-down receives that group's entries. Keys are
        /// MenuStripPath values or any object a caller registers as a base item.
        /// </summary>
        private Dictionary<Object, MenuItem> toolStripMenuItems;
        /// <summary>
        /// Child form to the provider that owns its menu entry and toolbar button; the Components
        /// property enumerates the keys.
        /// </summary>
        private Dictionary<MdiChildForm, ToolStripItemProvider> componentProviderMap;
        /// <summary>
        /// At most one toolstrip per group key, enforced by RegisterToolStrip.
        /// </summary>
        private Dictionary<Object, ToolStrip> toolStrips;
        /// <summary>
        /// Status-bar labels and controls by caller-chosen id. OrganizeStatusLabels lays them out
        /// right to left, labels first and then controls.
        /// </summary>
        private Dictionary<Object, LabelWrapper> statuslabels;
        private Dictionary<Object, Control> statuscontrols;
        /// <summary>
        /// Messages waiting for display; the one currently shown has already been dequeued.
        /// </summary>
        private Queue<String> systemmsgsqueue;
        private System.Timers.Timer systemmsgstimer;
        private SetSystemMessageHandler setsystemmessagedelegate;
        /// <summary>
        /// Translated shortcut group text passed to every child form provider.
        /// </summary>
        private String componentLogicalGroup;

        /// <summary>
        /// Slot indexes into each group's five-entry band array in toolStripItemLowerPosition, in
        /// menu order from top to bottom.
        /// </summary>
        private const int TOP = 0;
        private const int UPPER = 1;
        private const int MIDDLE = 2;
        private const int LOWER = 3;
        private const int BOTTOM = 4;

        /// <summary>
        /// Win32 window style bits that CreateParams ORs into the style when hasTaskbarMenu is set.
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_SYSMENU     = 0x00080000;
        private const int CS_DBLCLKS     = 0x8;

        #endregion

        /// <summary>
        /// Records the path of the item and walks its drop-down through GetAllItems, so nested
        /// ExtendedToolStripMenuItems already attached get a path entry too. The group argument is
        /// not used for the lookup.
        /// </summary>
        protected void AddMenuItem(Object group, MenuItem item)
        {
            this.itemPathMap[item.Item] = item.Path;

            ExtendedToolStripMenuItem tsmd = item.Item as ExtendedToolStripMenuItem;
            if (tsmd != null)
            {
                foreach (MenuItem itm in this.GetAllItems(tsmd.DropDown.Items, item.Path))
                {
                    this.itemPathMap[itm.Item] = item.Path + "/" + itm.Item.Text;
                }
            }
        }

        /// <summary>
        /// Read from the assembly that contains this class, via GetExecutingAssembly.
        /// </summary>
        public Version ZydeskEXEVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        public IEnumerable<MdiChildForm> ChildForms
        {
            get
            {
                return this.childForms;
            }
        }

        /// <summary>
        /// Checks the main form first, then each registered child, cast to MdiForm to reach its
        /// IsActive flag.
        /// </summary>
        public bool IsAnyActive()
        {
            if (this.IsActive)
            {
                return true;
            }
            else foreach (MdiChildForm form in this.ChildForms)
                {
                    if (((MdiForm)form).IsActive)
                    {
                        return true;
                    }
                }
            return false;
        }

        /// <summary>
        /// Brings the window back from the tray or from minimised to its normal state.
        /// </summary>
        public void Restore()
        {
            if (!this.Visible)
                this.Show();
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Holds only forms registered through RegisterMdiChildForm.
        /// </summary>
        public IEnumerable<MdiChildForm> Components
        {
            get
            {
                return this.componentProviderMap.Keys;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a form that was never registered.
        /// </summary>
        public ToolStripItemProvider GetProvider(MdiChildForm form)
        {
            return this.componentProviderMap[form];
        }

        /// <summary>
        /// Group key to the path prefix for items in that group: the base item's text, or
        /// "Parent/Child" for the two nested groups set up in the constructor.
        /// </summary>
        private Dictionary<Object, String> groupTranslation = new Dictionary<object, String>();

        /// <summary>
        /// Backing store for the Load event, which is raised only by OnDelayedLoad.
        /// </summary>
        private event EventHandler DelayedLoader = null;

        public event ComponentAddedHandler ComponentAdded = null;

        /// <summary>
        /// Hides Form.Load. Handlers added through a ZydeskForm reference go to DelayedLoader and
        /// run when OnDelayedLoad is called, while a Form-typed reference still reaches the base
        /// event.
        /// </summary>
        public event EventHandler Load
        {
            add
            {
                this.DelayedLoader += value;
            }
            remove
            {
                this.DelayedLoader -= value;
            }
        }

        private event MenuItemAddedHandler MenuItemAddedInternal = null;

        /// <summary>
        /// Subscribing replays every known item. Because the replay raises the whole event,
        /// handlers that were already attached receive every item again as well.
        /// </summary>
        public event MenuItemAddedHandler MenuItemAdded
        {
            add
            {
                this.MenuItemAddedInternal += value;
                this.ResendItemEvents();
            }
            remove
            {
                this.MenuItemAddedInternal -= value;
            }
        }

        /// <summary>
        /// While IsAllwaysHidden is true, every request passes false to the base, so Show and
        /// Visible = true cannot display the window.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (this.IsAllwaysHidden)
            {
                base.SetVisibleCore(!this.IsAllwaysHidden);
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        void IZydeskForm.Show()
        {
            base.Show();
        }

        /// <summary>
        /// Walks every path-map entry, and OnItemAdded also walks each entry's drop-down. A nested
        /// item can therefore be reported both as its own entry and through its parent.
        /// </summary>
        private void ResendItemEvents()
        {
            foreach (IExtendedToolStripItem item in this.itemPathMap.Keys)
            {
                this.OnItemAdded(item, this.itemPathMap[item]);
            }
        }

        /// <summary>
        /// Does nothing without subscribers. Otherwise it reports the item, then each
        /// ExtendedToolStripMenuItem below it in depth-first order, with paths built from the given
        /// path.
        /// </summary>
        private void OnItemAdded(IExtendedToolStripItem item, String path)
        {
            if (this.MenuItemAddedInternal != null)
            {
                MenuItem eventArgs = new MenuItem(item, path);
                this.MenuItemAddedInternal(this, eventArgs);

                ToolStripMenuItem tsmd = item.ToolStripItem as ToolStripMenuItem;
                if (tsmd != null)
                {
                    foreach (MenuItem itm in this.GetAllItems(tsmd.DropDown.Items, path))
                    {
                        this.MenuItemAddedInternal(this, itm);
                    }
                }
            }
        }

        /// <summary>
        /// Any exception from the base call or from DeactivateAllForms is swallowed, so
        /// deactivation never propagates an error.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            try
            {
                base.OnDeactivate(e);
                MdiForm.DeactivateAllForms();
            }
            catch (Exception)
            {
            }
        }

        #region Properties
        public Boolean Disabled
        {
            get
            {
                return this.disabled;
            }
            set
            {
                this.disabled = value;
            }
        }

        /// <summary>
        /// Set by the constructor when limited is true, and read by SetVisibleCore.
        /// </summary>
        public bool IsAllwaysHidden = false;
        private bool disabled = false;
        /// <summary>
        /// Fallback title used by UpdateTitle when the configured AppTitle is empty.
        /// </summary>
        private string name = "";
        #endregion

        #region Registration
        /// <summary>
        /// Hands this form to the layout handler as one of its layout items.
        /// </summary>
        public void RegisterLayoutHandler(Brivevan.Cs.Mod.ZydeskUser.LayoutHandler layoutHandler)
        {
            layoutHandler.Register(this);
        }
        /// <summary>
        /// Gap in pixels left between neighbouring status items.
        /// </summary>
        private int statusdx = 40;
        /// <summary>
        /// Per group, five band slots, each holding the drop-down index just past that band.
        /// Example: starting from [0,0,0,0,0], two TOP items give [2,2,2,2,2], one MIDDLE item
        /// gives [2,2,3,3,3], and one UPPER item is then inserted at 2, giving [2,3,4,4,4].
        /// </summary>
        private Dictionary<Object, int[]> toolStripItemLowerPosition = new Dictionary<Object, int[]>();

        /// <summary>
        /// Read by CreateParams when the window handle is created.
        /// </summary>
        private bool hasTaskbarMenu = true;

        #endregion

        /// <summary>
        /// The order matters here. config and name must be set before UpdateTitle runs; itemPathMap
        /// and toolStripMenuItems must exist before the base items are registered; and the
        /// groupTranslation entries for the two nested groups must be in place before anything is
        /// added to them.
        /// </summary>
        public ZydeskForm(LanguageConfig languageConfig, String name, Boolean limited, Brivevan.Cs.App.Zydesk.Features.MainForm.Config.Config config)
        {
            this.InInitializeComponent = true;
            this.InitializeComponent();
            this.InInitializeComponent = false;

            // Computed once, so each provider created later gets the same translated group text.
            this.componentLogicalGroup = languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_windows);

            this.childForms = new List<MdiChildForm>();

            this.config = config;

            this.name = name;

            Log.LogOkLowLevel("ZyDeskForm", "ZydeskForm. name = "+name+", limited = "+limited);

            this.Name = "ZyDeskForm";

            this.UpdateTitle();

            // Subscribed after the first UpdateTitle, so later AppTitle changes retitle the
            // window. UpdateTitle marshals itself to the UI thread if the event arrives on another
            // thread.
            this.config.configChanged += new EventHandler(this.Config_configChanged);

            this.itemPathMap = new Dictionary<IExtendedToolStripItem, String>();

            #region mdi menu

            // Starts empty, which the insertion rule in RegisterToolStripMenuBaseItem relies on.
            this.MenuStrip = new MenuStrip();

            ExtendedToolStripMenuItem menuFile = new ExtendedToolStripMenuItem("menu_file");
            ExtendedToolStripMenuItem menuActions = new ExtendedToolStripMenuItem("menu_actions");
            ExtendedToolStripMenuItem menuLayouts = new ExtendedToolStripMenuItem("menu_layouts");
            ExtendedToolStripMenuItem menuLayoutsGrids = new ExtendedToolStripMenuItem("menu_layouts_grids");
            ExtendedToolStripMenuItem menuComponents = new ExtendedToolStripMenuItem("menu_components");
            ExtendedToolStripMenuItem menuToolbars = new ExtendedToolStripMenuItem("menu_components_toolbars");
            ExtendedToolStripMenuItem menuHelp = new ExtendedToolStripMenuItem("menu_help");

            menuFile.Text = languageConfig.EntryString(LanguageIdentifiers.menu_file);
            menuActions.Text = languageConfig.EntryString(LanguageIdentifiers.menu_actions);
            menuLayouts.Text = languageConfig.EntryString(LanguageIdentifiers.menu_layouts);
            menuLayoutsGrids.Text = languageConfig.EntryString(LanguageIdentifiers.menu_layouts_grids);
            menuComponents.Text = languageConfig.EntryString(LanguageIdentifiers.menu_components);
            menuToolbars.Text = languageConfig.EntryString(LanguageIdentifiers.menu_components_toolbars);
            menuHelp.Text = languageConfig.EntryString(LanguageIdentifiers.menu_help);

            menuLayouts.DropDownItems.Add(menuLayoutsGrids);

            // With limited set, the toolbars submenu and its separator never enter the Components
            // drop-down. The Components_Toolbars group is still registered below, so items added
            // to it exist but are not reachable from the menu.
            if (!limited)
            {
                menuComponents.DropDownItems.Add(menuToolbars);
                menuComponents.DropDownItems.Add(new ToolStripSeparator());
            }
            else
            {
                    this.IsAllwaysHidden = true;
                    this.ShowInTaskbar = false;
            }

            this.toolStripMenuItems = new Dictionary<object, MenuItem>();

            // Help goes in first because each later base item is inserted before the last entry.
            // This yields File, Actions, Layouts, Components, Help.
            this.RegisterToolStripMenuBaseItem(MenuStripPath.Help, menuHelp);
            this.RegisterToolStripMenuBaseItem(MenuStripPath.File, menuFile);
            this.RegisterToolStripMenuBaseItem(MenuStripPath.Actions, menuActions);
            this.RegisterToolStripMenuBaseItem(MenuStripPath.Layouts, menuLayouts);
            // Nested groups are not base items, so their path prefix and MenuItem are entered
            // directly and they are not inserted into the menu bar again.
            this.groupTranslation.Add(MenuStripPath.Layouts_Grids, menuLayouts.Text + "/" + menuLayoutsGrids.Text);
            this.toolStripMenuItems.Add(MenuStripPath.Layouts_Grids, new MenuItem(menuLayoutsGrids, menuLayouts.Text + "/" + menuLayoutsGrids.Text));
            this.RegisterToolStripMenuBaseItem(MenuStripPath.Components, menuComponents);
            this.groupTranslation.Add(MenuStripPath.Components_Toolbars, menuComponents.Text + "/" + menuToolbars.Text);
            this.toolStripMenuItems.Add(MenuStripPath.Components_Toolbars, new MenuItem(menuToolbars, menuComponents.Text + "/" + menuToolbars.Text));

            #endregion

            #region toolbar

            // Must exist before RegisterToolStrip or RegisterToolStripItem is called;
            // RegisterMdiChildForm's toolbar button depends on a toolstrip registered under
            // ToolStrips.Windows.
            this.toolStrips = new Dictionary<object, ToolStrip>();

            #endregion

            this.componentProviderMap = new Dictionary<MdiChildForm, ToolStripItemProvider>();



            this.Layout += new LayoutEventHandler(ZydeskForm_Layout);

            this.systemmsgsqueue = new Queue<string>();

            this.systemmsgstimer = new System.Timers.Timer();

            // A one-shot timer, so each message gets a single 4-second tick; BeginSetSystemMessage
            // restarts it only while messages remain.
            this.systemmsgstimer.AutoReset = false;

            // System.Timers.Timer raises Elapsed on a pool thread, which is why
            // BeginSetSystemMessage marshals through BeginInvoke.
            this.systemmsgstimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(systemmsgstimer_Elapsed);

            // Cached so that each BeginInvoke passes the same delegate instance.
            this.setsystemmessagedelegate = new SetSystemMessageHandler(this.BeginSetSystemMessage);

            this.statuslabels = new Dictionary<object, LabelWrapper>();

            this.statuscontrols = new Dictionary<object, Control>();

            this.Activated += ZydeskForm_Activated;

            this.Closing += ZydeskForm_Closing;
            this.Move += ZydeskForm_Move;
            this.SizeChanged += ZydeskForm_SizeChanged;

        }

        private void Config_configChanged(object sender, EventArgs e)
        {
            this.UpdateTitle();
        }

        /// <summary>
        /// Invoke blocks the caller until the title is set on the UI thread. A non-empty AppTitle
        /// wins; otherwise the name given to the constructor is used.
        /// </summary>
        private void UpdateTitle()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)this.UpdateTitle);
            }
            else
            {
                if (!String.IsNullOrEmpty(this.config.AppTitle.Value))
                {
                    this.Text = this.config.AppTitle.Value;
                    Log.LogOkLowLevel("ZyDeskForm", "UpdateTitle (config): "+this.config.AppTitle.Value);
                }
                else
                {
                    this.Text = this.name;
                    Log.LogOkLowLevel("ZyDeskForm", "UpdateTitle (default): "+this.name);
                }
            }
        }

        /// <summary>
        /// Keeps the mouse helper's bounds current and raises WindowStateChanged only when the
        /// state actually differs from the last one seen.
        /// </summary>
        private void ZydeskForm_SizeChanged(object sender, EventArgs e)
        {
            Brivevan.Cs.Lib.Windows.Forms.Mouse.ChangeBounds(this.Bounds);
            if (this.WindowState != this.lastWindowState)
            {
                this.lastWindowState = this.WindowState;
                this.WindowStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Raised when the window is minimized, maximized or restored.</summary>
        public event EventHandler WindowStateChanged;
        /// <summary>
        /// Starts at Normal, so a form whose first size change leaves it minimized or maximized
        /// raises WindowStateChanged once.
        /// </summary>
        private FormWindowState lastWindowState = FormWindowState.Normal;

        private void ZydeskForm_Move(object sender, EventArgs e)
        {
            Brivevan.Cs.Lib.Windows.Forms.Mouse.ChangeBounds(this.Bounds);
        }

        /// <summary>
        /// Passes the current bounds to the mouse helper each time the form is activated.
        /// </summary>
        private void ZydeskForm_Activated(object sender, EventArgs e)
        {
            Brivevan.Cs.Lib.Windows.Forms.Mouse.EnsureHook(this.Bounds, false);
        }

        /// <summary>
        /// Runs before close. Anything that reads the position afterwards, such as the Left and Top
        /// layout items, then sees 0 instead of -32000.
        /// </summary>
        private void ZydeskForm_Closing(object sender, CancelEventArgs e)
        {
            if (this.Location.X == -32000 || this.Location.Y == -32000)
            {
                this.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// Invoke is synchronous, so the caller returns after all Load handlers have run. A thread
        /// not named MainThread is only logged; the handlers are still raised.
        /// </summary>
        public void OnDelayedLoad()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)this.OnDelayedLoad);
            }
            else
            {
                if (this.DelayedLoader != null)
                {
                    if (Thread.CurrentThread.Name != "MainThread")
                    {
                        Log.LogErrorLowLevel("ZydeskForm", "OnDelayedLoad must be done on Main thread!!");
                    }
                    this.DelayedLoader(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// When the form is minimized and minimize-to-tray is enabled, its taskbar button is
        /// removed. Any layout pass while not minimized sets ShowInTaskbar back to true, whatever
        /// set it false earlier.
        /// </summary>
        void ZydeskForm_Layout(object sender, LayoutEventArgs e)
        {

            Process currentProcess = Process.GetCurrentProcess();

            if (this.WindowState == FormWindowState.Minimized)
            {
                if (this.config.AppMinimizeToTrayTerminal.Value)
                {
                    this.ShowInTaskbar = false;
                }
            }
            else
            {
                this.ShowInTaskbar = true;
            }
        }

        ~ZydeskForm()
        {
        }

        #region AddSystemMessage

        /// <summary>
        /// A count of exactly 1 after enqueueing means no message was waiting, because the one on
        /// display has already been dequeued. Only then, and only when the display timer is not
        /// running, is the display cycle started; otherwise the running timer reaches the new
        /// message in turn.
        /// </summary>
        public void AddSystemMessage(String msg)
        {
            this.systemmsgsqueue.Enqueue(msg);
            if (this.systemmsgsqueue.Count == 1 && !this.systemmsgstimer.Enabled)
            {
                this.BeginSetSystemMessage();
            }
        }
        private System.Windows.Forms.Label systemmessageLabel;

        /// <summary>
        /// Example: A and B are added quickly. A is dequeued and shown, and the timer starts. B
        /// waits because the timer is enabled. After 4 s, B is shown and the timer restarts; after
        /// another 4 s the queue is empty, so the label is cleared and the timer stays stopped.
        /// </summary>
        private void BeginSetSystemMessage()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(this.setsystemmessagedelegate);
            }
            else
            {
                // A wrong thread is only logged; the label update still runs.
                if (Thread.CurrentThread.Name != "MainThread")
                {
                    Log.LogErrorLowLevel("ZydeskForm", "BeginSetSystemMessage must be done on Main thread!! (Done on thread: "+Thread.CurrentThread.Name+")");
                }

                if (this.systemmsgsqueue.Count > 0)
                {
                    this.systemmessageLabel.Text = this.systemmsgsqueue.Dequeue();
                    this.systemmsgstimer.Interval = 4000;
                    this.systemmsgstimer.Start();
                }
                else
                {
                    this.systemmessageLabel.Text = "";
                }
            }
        }

        /// <summary>
        /// Each tick shows the next message, or clears the label when none is left.
        /// </summary>
        private void systemmsgstimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.BeginSetSystemMessage();
        }
        #endregion

        protected override void OnClosing(CancelEventArgs e)
        {
            Log.LogOkLowLevel("ZyDeskForm", "OnClosing Mainform");
            if (Log.EnableExtendedLog)
            {
                Log.LogStackTrace("ZyDeskForm", "Mainform closing", 20);
            }
            base.OnClosing(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            Log.LogOkLowLevel("ZyDeskForm", "OnVisibleChanged Mainform");
            if (Log.EnableExtendedLog)
            {
                Log.LogStackTrace("ZyDeskForm", "Mainform visibility changed", 40);
            }
            base.OnVisibleChanged(e);
        }



        /// <summary>
        /// Throws KeyNotFoundException for an id that was never registered.
        /// </summary>
        public LabelWrapper GetStatusLabel(Object id)
        {
            return this.statuslabels[id];
        }

        public Control GetStatusControl(Object id)
        {
            return this.statuscontrols[id];
        }

        /// <summary>
        /// Ids must be unique, because Dictionary.Add throws on a repeated id. The label is added
        /// to the panel before the id is stored.
        /// </summary>
        public LabelWrapper RegisterStatusLabelWithClick(Object id, EventHandler labelClick)
        {
            Label label = new Label();
            label.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label.AutoSize = true;
            label.ForeColor = this.statusPanel.ForeColor;
            label.Resize += new EventHandler(label_Resize);
            label.Click += labelClick;

            // Right-anchored, so after OrganizeStatusLabels has placed it, the label keeps its
            // distance from the panel's right edge when the panel resizes.
            this.statusPanel.Controls.Add(label);

            this.statuslabels.Add(id, new LabelWrapper(label));
            this.OrganizeStatusLabels();
            return this.statuslabels[id];
        }

        public LabelWrapper RegisterStatusLabel(Object id)
        {
            Label label = new Label();

            label.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label.AutoSize = true;
            label.ForeColor = this.statusPanel.ForeColor;
            label.Resize += new EventHandler(label_Resize);

            this.statusPanel.Controls.Add(label);

            this.statuslabels.Add(id, new LabelWrapper(label));
            this.OrganizeStatusLabels();
            return this.statuslabels[id];
        }

        /// <summary>
        /// Unlike labels, controls keep their own size and colours and are placed to the left of
        /// every label.
        /// </summary>
        public T RegisterTControl<T>(Object id) where T : Control, new ()
        {
            T control = new T();

            Log.LogOkLowLevel("ZyDeskForm", "RegisterTControl. "+control.Name);

            control.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            control.Resize += new EventHandler(label_Resize);

            this.statusPanel.Controls.Add(control);

            this.statuscontrols.Add(id, control);

            this.OrganizeStatusLabels();

            Log.LogOkLowLevel("ZyDeskForm", "RegisterTControl. "+control.Name+" registered");

            return control;
        }

        /// <summary>
        /// Shared by all status items, so a text change that resizes one AutoSize label re-spaces
        /// them all.
        /// </summary>
        void label_Resize(object sender, EventArgs e)
        {
            this.OrganizeStatusLabels();
        }

        /// <summary>
        /// Places items leftwards from the right edge in dictionary enumeration order. Example:
        /// with a panel 832 wide and labels 50 and 30 wide, the first label goes to x = 832 - 70 =
        /// 762 and the second to 832 - 140 = 692; controls continue from dx = 180.
        /// </summary>
        private void OrganizeStatusLabels()
        {
            int labelLevel = 3;
            int dx = 20;

            foreach (LabelWrapper label in this.statuslabels.Values)
            {
                dx = dx + label.Width;
                label.Location = new Point(this.statusPanel.Width - dx, labelLevel);
                dx = dx + this.statusdx;
            }

            foreach (Control control in this.statuscontrols.Values)
            {
                dx = dx + control.Width;
                control.Location = new Point(this.statusPanel.Width - dx, labelLevel);

                dx = dx + this.statusdx;
            }
        }

        /// <summary>
        /// Returns null when the form is already registered. Otherwise it wires the close and
        /// reparent events, makes this form the owner, adds the menu entry at the bottom of
        /// Components, adds a toolbar button if a Windows toolstrip exists, and sorts the entry by
        /// text.
        /// </summary>
        public ToolStripItemProvider RegisterMdiChildForm(MdiChildForm childForm, String itemid)
        {
            if (!this.childForms.Contains(childForm))
            {
                childForm.CloseClicked += new EventHandler(this.childForm_CloseClicked);

                ((MdiForm)childForm).MdiParentChanged += new EventHandler(this.childForm_MdiParentChanged);

                childForm.Owner = this;

                this.childForms.Add(childForm);

                ToolStripItemProvider provider = new MdiChildFormMenuItemProvider(this, childForm, itemid, this.componentLogicalGroup);

                this.RegisterToolStripMenuItem(MenuStripPath.Components, provider.ToToolStripMenuItem());
                // The bool result is ignored, so without a toolstrip under ToolStrips.Windows the
                // button is simply not shown.
                this.RegisterToolStripItem(ToolStrips.Windows, provider.ToToolStripButton());

                this.componentProviderMap.Add(childForm, provider);

                this.SortLastComponent(MenuStripPath.Components);

                if (this.ComponentAdded != null)
                {
                    this.ComponentAdded(childForm, provider);
                }

                return provider;
            }
            return null;
        }

        /// <summary>
        /// One pass of insertion sort on the just-appended last item. Example: for [Alpha, Delta,
        /// Beta], i stops at Alpha and Beta moves to index 1. A separator's empty text sorts first,
        /// which stops the walk, so entries above it stay in place.
        /// </summary>
        private void SortLastComponent(Object group)
        {
            ToolStripMenuItem pr = (this.toolStripMenuItems[group].Item.ToolStripItem as ToolStripMenuItem);
            ToolStripItemCollection items = null;
            if (pr != null)
            {
                items = pr.DropDown.Items;
            }

            int i = items.Count - 1;

            ToolStripItem item = items[i];

            i--;

            while ((i > -1) && (items[i].Text.CompareTo(item.Text) == 1))
            {
                i--;
            }

            if (i != items.Count)
            {
                items.RemoveAt(items.Count - 1);
                items.Insert(i + 1, item);
            }
        }

        private int ToolStripItemComparer(ToolStripItem a, ToolStripItem b)
        {
            return a.Text.CompareTo(b.Text);
        }


        /// <summary>
        /// When a child leaves the MDI area, focus moves back to the main form.
        /// </summary>
        private void childForm_MdiParentChanged(object sender, EventArgs e)
        {
            MdiChildForm form = sender as MdiChildForm;

            if ((form != null) && !form.IsMdiChild)
            {
                this.Focus();
            }
        }

        /// <summary>
        /// One toolstrip per group: a second call for the same group returns null. Otherwise the
        /// toolstrip gets a Components/Toolbars entry whose check state shows or hides it.
        /// </summary>
        public ToolStripItemProvider RegisterToolStrip(Object group, CustomizableToolStrip item, String itemid)
        {
            if (!this.toolStrips.ContainsKey(group))
            {
                this.toolStrips.Add(group, item);

                ToolStripItemProvider provider = new ToolStripMenuItemProvider(this, item, itemid, "");

                this.RegisterToolStripMenuItem(MenuStripPath.Components_Toolbars, provider.ToToolStripMenuItem());

                return provider;
            }
            return null;
        }


        /// <summary>
        /// A group can be registered only once; a repeated group throws. The item's own text
        /// becomes the group's path prefix.
        /// </summary>
        public void RegisterToolStripMenuBaseItem(Object group, IExtendedToolStripItem item)
        {
            if (!this.toolStripMenuItems.ContainsKey(group))
            {
                this.groupTranslation.Add(group, item.Text);

                this.AddMenuItem(group, new MenuItem(item, item.Text));

                this.toolStripMenuItems.Add(group, new MenuItem(item, item.Text));
                // Inserting before the last entry keeps the first-registered item at the end,
                // which is how Help stays last.
                this.MenuStrip.Items.Insert(this.MenuStrip.Items.Count == 0 ? 0 : this.MenuStrip.Items.Count - 1, item.ToolStripItem);

                this.OnItemAdded(item, this.itemPathMap[item]);
            }
            else
            {
                throw new Exception("Base menu item is already added");
            }
        }

        /// <summary>
        /// The band slots are adjusted before removal, using the item's current index, or -1 if the
        /// item is not in the drop-down.
        /// </summary>
        public void UnregisterToolStripMenuItem(Object group, IExtendedToolStripItem item)
        {
            if (!this.toolStripMenuItems.ContainsKey(group))
            {
                throw new Exception("Group object is not registered");
            }

            ToolStripMenuItem pr = (this.toolStripMenuItems[group].Item.ToolStripItem as ToolStripMenuItem);
            if (pr != null)
            {
                int index = pr.DropDown.Items.IndexOf(item.ToolStripItem);

                this.RemoveFromPositionIndex(group, index);

                pr.DropDown.Items.Remove(item.ToolStripItem);
            }
            else
            {
                throw new Exception("Group object cannot hold children!");
            }
        }

        /// <summary>
        /// Appends at the bottom band.
        /// </summary>
        public void RegisterToolStripMenuItem(Object group, IExtendedToolStripItem item)
        {
            this.RegisterToolStripMenuItems(group, new IExtendedToolStripItem[] { item }, MenuStripItemPosition.BOTTOM);
        }

        public void RegisterToolStripMenuItem(Object group, IExtendedToolStripItem item, MenuStripItemPosition position)
        {
            this.RegisterToolStripMenuItems(group, new IExtendedToolStripItem[] { item }, position);
        }

        /// <summary>
        /// Creates the group's slot array on first use. BOTTOM returns -1, which
        /// RegisterToolStripMenuItems treats as append.
        /// </summary>
        private int GetToolstripPosition(Object group, MenuStripItemPosition position)
        {
            if (!this.toolStripItemLowerPosition.ContainsKey(group))
            {
                this.toolStripItemLowerPosition.Add(group, new int[5]);
            }

            switch (position)
            {
                case MenuStripItemPosition.TOP: return this.toolStripItemLowerPosition[group][TOP];
                case MenuStripItemPosition.UPPER: return this.toolStripItemLowerPosition[group][UPPER];
                case MenuStripItemPosition.MIDDLE: return this.toolStripItemLowerPosition[group][MIDDLE];
                case MenuStripItemPosition.LOWER: return this.toolStripItemLowerPosition[group][LOWER];
                case MenuStripItemPosition.BOTTOM: return -1;
            }

            return -1;
        }

        /// <summary>
        /// Adds amount to the slot for the band and to every slot below it, because items in a band
        /// push all lower bands down.
        /// </summary>
        private void UpdatePositionIndex(Object group, MenuStripItemPosition position, int amount)
        {
            int level = 0;
            switch (position)
            {
                case MenuStripItemPosition.TOP: level = TOP; break;
                case MenuStripItemPosition.UPPER: level = UPPER; break;
                case MenuStripItemPosition.MIDDLE: level = MIDDLE; break;
                case MenuStripItemPosition.LOWER: level = LOWER; break;
                case MenuStripItemPosition.BOTTOM: level = BOTTOM; break;
            }

            for (int i = level; i <= BOTTOM; i++)
            {
                this.toolStripItemLowerPosition[group][i] += amount;
            }
        }

        /// <summary>
        /// Decrements the first slot whose boundary lies past the removed index, and every slot
        /// after it. Example: [2,3,4,4,4] with index 2 removed gives [2,2,3,3,3]. The group must
        /// already have a slot array, which only GetToolstripPosition creates; otherwise the lookup
        /// throws.
        /// </summary>
        private void RemoveFromPositionIndex(Object group, int index)
        {
            int level = BOTTOM;
            for (int i = 0; i <= BOTTOM; i++)
            {
                if (this.toolStripItemLowerPosition[group][i] > index)
                {
                    level = i;
                    break;
                }
            }

            for (int i = level; i <= BOTTOM; i++)
            {
                this.toolStripItemLowerPosition[group][i]--;  
            }
        }

        /// <summary>
        /// Items keep their given order, inserted one after another at the band's boundary. Each
        /// item's path is the group prefix plus its text, and subscribers are notified per item
        /// before the band slots are advanced by the count.
        /// </summary>
        public void RegisterToolStripMenuItems(Object group, IEnumerable<IExtendedToolStripItem> items, MenuStripItemPosition position)
        {
            if (!this.toolStripMenuItems.ContainsKey(group))
            {
                throw new Exception("Group object is not registered");
            }

            ToolStripMenuItem pr = (this.toolStripMenuItems[group].Item.ToolStripItem as ToolStripMenuItem);
            ToolStripItemCollection prItems = null;
            if (pr != null)
            {
                prItems = pr.DropDown.Items;
            }
            else
            {
                throw new Exception("Group object cannot hold children!");
            }

            int index = this.GetToolstripPosition(group, position);

            int counter = 0;
            // Appends when the band is BOTTOM, when its boundary is already at the end, or when
            // the drop-down is empty.
            if (index == -1 || index == prItems.Count || prItems.Count == 0)
            {
                foreach (IExtendedToolStripItem item in items)
                {
                    prItems.Add(item.ToolStripItem);
                    this.AddMenuItem(group, new MenuItem(item, this.groupTranslation[group] + "/" + item.Text));
                    this.OnItemAdded(item, this.itemPathMap[item]);
                    counter++;
                }
            }
            else
            {
                foreach (IExtendedToolStripItem item in items)
                {
                    prItems.Insert(index++, item.ToolStripItem);
                    this.AddMenuItem(group, new MenuItem(item, this.groupTranslation[group] + "/" + item.Text));
                    this.OnItemAdded(item, this.itemPathMap[item]);
                    counter++;
                }
            }

            this.UpdatePositionIndex(group, position, counter);
        }

        /// <summary>
        /// Inserts at an absolute index and leaves the band slots unchanged. The path is recorded
        /// and subscribers are notified before the group is checked for a drop-down.
        /// </summary>
        public void RegisterToolStripMenuItem(Object group, int index, IExtendedToolStripItem item)
        {
            if (!this.toolStripMenuItems.ContainsKey(group))
            {
                throw new Exception("Group object is not registered");
            }

            this.AddMenuItem(group, new MenuItem(item, this.groupTranslation[group] + "/" + item.Text));
            this.OnItemAdded(item, this.itemPathMap[item]);

            ToolStripMenuItem pr = (this.toolStripMenuItems[group].Item.ToolStripItem as ToolStripMenuItem);
            if (pr != null)
            {
                pr.DropDown.Items.Insert(index, item.ToolStripItem);
            }
            else
            {
                throw new Exception("Group object " + this.toolStripMenuItems[group].Item.ItemID + " does not hold items");
            }
        }

        /// <summary>
        /// Returns -1 rather than throwing when the group is unknown. No path is recorded and the
        /// band slots are not touched.
        /// </summary>
        public int RegisterToolStripSeperator(Object group, ExtendedToolStripSeparator item)
        {
            if (this.toolStripMenuItems.ContainsKey(group))
            {
                ToolStripMenuItem pr = (this.toolStripMenuItems[group].Item.ToolStripItem as ToolStripMenuItem);
                if (pr != null)
                {
                    return pr.DropDown.Items.Add(item);
                }
                else
                {
                    throw new Exception("Group object " + this.toolStripMenuItems[group].Item.ItemID + " does not hold items");
                }
            }
            return -1;
        }

        /// <summary>
        /// Advances the band slots by one, exactly as for a single menu item.
        /// </summary>
        public void RegisterToolStripSeperator(Object group, ExtendedToolStripSeparator item, MenuStripItemPosition position)
        {
            if (!this.toolStripMenuItems.ContainsKey(group))
            {
                throw new Exception("Group object is not registered");
            }

            ToolStripMenuItem pr = (this.toolStripMenuItems[group].Item.ToolStripItem as ToolStripMenuItem);
            ToolStripItemCollection prItems = null;
            if (pr != null)
            {
                prItems = pr.DropDown.Items;
            }
            else
            {
                throw new Exception("Group object cannot hold children!");
            }

            int index = this.GetToolstripPosition(group, position);

            if (index == -1 || index == prItems.Count || prItems.Count == 0)
            {
                prItems.Add(item);
            }
            else
            {
                prItems.Insert(index++, item);
            }


            this.UpdatePositionIndex(group, position, 1);
        }

        /// <summary>
        /// Returns false when no toolstrip is registered for the group.
        /// </summary>
        public bool RegisterToolStripItem(Object group, ToolStripItem item)
        {
            if (this.toolStrips.ContainsKey(group))
            {
                this.toolStrips[group].Items.Add(item);
                return true;
            }
            return false;
        }

        #region ItemExclusionPath

        /// <summary>
        /// Depth-first, parent before children. Only ExtendedToolStripMenuItem entries are
        /// collected; separators and other item types are skipped, together with anything below
        /// them.
        /// </summary>
        protected IEnumerable<MenuItem> GetAllItems(IEnumerable<ToolStripItem> src, String path)
        {
            List<MenuItem> destination = new List<MenuItem>();

            foreach (ToolStripItem item in src)
            {
                ExtendedToolStripMenuItem castItem = item as ExtendedToolStripMenuItem;

                if (castItem != null)
                {
                    MenuItem tmp = new MenuItem(castItem, path + "/" + castItem.Text);
                    destination.Add(tmp);

                    if (castItem.DropDownItems.Count > 0)
                    {
                        destination.AddRange(this.GetAllItems(castItem.DropDown.Items, tmp.Path));
                    }
                }
            }

            return destination;
        }

        /// <summary>
        /// ToolStripItemCollection is only non-generic IEnumerable, so it is copied into a list to
        /// reach the generic overload.
        /// </summary>
        protected IEnumerable<MenuItem> GetAllItems(ToolStripItemCollection src, String path)
        {
            List<ToolStripItem> buffer = new List<ToolStripItem>(src.Count);
            foreach (ToolStripItem itm in src)
            {
                buffer.Add(itm);
            }

            return this.GetAllItems(buffer, path);
        }

        #endregion

        /// <summary>
        /// Non-dockable forms are ignored; a dockable form is logged and then docked.
        /// </summary>
        internal void DockMdiChildForm(MdiChildForm form)
        {
            if (((MdiForm)form).IsDockable)
            {
                Log.LogOkLowLevel("ZyDeskForm",
                    string.Format("DockMdiChildForm {0}, Left = {1}, Right = {2}, Width = {3}, Hight = {4}",
                        form.Name, ((MdiForm)form).Left, ((MdiForm)form).Right, ((MdiForm)form).Size.Width, ((MdiForm)form).Size.Height));

                if (Log.EnableExtendedLog)
                {
                    Log.LogStackTrace("ZyDeskForm", "Docking child form: "+form.Text, 20);
                }

                this.DockMdiForm(form);
            }
        }

        internal void UndockMdiChildForm(MdiChildForm form)
        {
            this.UndockMdiForm(form);
        }

        public void ShowToolStrip(ToolStrip toolStrip)
        {
            this.AddToolStrip(toolStrip);
        }

        public void HideToolStrip(ToolStrip toolStrip)
        {
            this.RemoveToolStrip(toolStrip);
        }

        /// <summary>
        /// A close click is routed to the child's provider as Click(false), so the menu entry and
        /// button go through the same path as unchecking.
        /// </summary>
        private void childForm_CloseClicked(object sender, EventArgs e)
        {
            MdiChildForm form = sender as MdiChildForm;

            if (this.componentProviderMap.ContainsKey(form))
            {
                this.componentProviderMap[form].Click(false);
            }
        }

        /// <summary>
        /// Write-only; it affects only window handles created after it is set.
        /// </summary>
        public bool HasTaskbarMenu
        {
            set
            {
                this.hasTaskbarMenu = value;
            }
        }

        /// <summary>
        /// Read when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                if (this.hasTaskbarMenu)
                {
                    cp.Style |= WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU;
                }
                return cp;
            }
        }

        #region ILayoutItem

        string ILayoutItem.LayoutIdentifier
        {
            get { return "Mainform"; }
        }

        /// <summary>
        /// The main form stores nothing in its own layout entry; the separate ZydeskFormLayout
        /// items hold its position, size and state.
        /// </summary>
        String ILayoutItem.LayoutParam
        {
            get { return ""; }
            set {  }
        }

        LayoutFamily ILayoutItem.LayoutFamily
        {
            get { return LayoutFamily.MAINFORM; }
        }

        void ILayoutItem.SetDefaultValues()
        {

        }

        /// <summary>
        /// Applying the layout only refreshes the design of the MDI main form.
        /// </summary>
        void ILayoutItem.Update()
        {
            this.UpdateMdiMainFormDesign();
        }

        /// <summary>
        /// Against another MAINFORM item, the order comes from the types' hash codes; otherwise the
        /// layout families decide.
        /// </summary>
        int IComparable<ILayoutItem>.CompareTo(ILayoutItem other)
        {
            if (LayoutFamily.MAINFORM.Equals(other.LayoutFamily))
            {
                return this.GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
            }

            return LayoutFamily.MAINFORM.CompareTo(other.LayoutFamily);
        }

        #endregion

        #region Designer Stuff

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The message label sits at the left of the status panel, while registered status items
        /// are right-anchored and laid out from the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZydeskForm));
            this.systemmessageLabel = new System.Windows.Forms.Label();
            this.statusPanel.SuspendLayout();
            this.SuspendLayout();
            this.dockStripLeft.Size = new System.Drawing.Size(0, 274);
            this.dockStripRight.Location = new System.Drawing.Point(832, 1);
            this.dockStripRight.Size = new System.Drawing.Size(0, 274);
            this.dockStripBottom.Location = new System.Drawing.Point(0, 275);
            this.dockStripBottom.Size = new System.Drawing.Size(832, 0);
            this.statusPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.statusPanel.Controls.Add(this.systemmessageLabel);
            this.statusPanel.ForeColor = System.Drawing.Color.White;
            this.statusPanel.Location = new System.Drawing.Point(2, 302);
            this.statusPanel.Size = new System.Drawing.Size(832, 20);
            this.systemmessageLabel.AutoSize = true;
            this.systemmessageLabel.ForeColor = System.Drawing.Color.White;
            this.systemmessageLabel.Location = new System.Drawing.Point(10, 3);
            this.systemmessageLabel.Name = "systemmessageLabel";
            this.systemmessageLabel.Size = new System.Drawing.Size(0, 13);
            this.systemmessageLabel.TabIndex = 3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(836, 324);
            this.DesignablesSizes = new int[0];
            this.FooterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.FooterForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(6, 51);
            this.Name = "ZydeskForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "ZyDesk";
            this.WindowIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.WindowIcon")));

            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.ResumeLayout(false);
        }        

        #endregion
    }
}
