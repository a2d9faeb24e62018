/*
 * Keeps one command's state (text, image, tooltip, shortcut, checked, enabled, visible) and
 * mirrors it onto every ToolStripMenuItem and ToolStripButton it creates with ToToolStripMenuItem
 * and ToToolStripButton, which it tracks in items. Setters write to each tracked item, mostly
 * through SetProperty so the write lands on the owning strip's thread, then store the value and
 * raise the matching event. A shortcut is registered with one KeyActionProvider shared by all
 * instances. When it fires, KeyShortcutActivated checks Enabled and KeyActionCollectionValid and
 * lets KeyActionActivated listeners abort. It then queues Click on the thread pool, where
 * BeforeClick may cancel before Checked is toggled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class ToolStripItemProvider
    {
        private const string logId = "ToolStripItemProvider";

        /// <summary>
        /// Created once by the static constructor, so every provider registers its shortcut with
        /// this same instance and KeyActionProviderEnabled switches shortcuts on or off for all
        /// providers at once.
        /// </summary>
        private static KeyActionProvider keyactionprovider;
        protected static KeyActionProvider KeyActionProvider => keyactionprovider;

        static ToolStripItemProvider()
        {
            keyactionprovider = new KeyActionProvider();
        }

        public static bool KeyActionProviderEnabled
        {
            get => KeyActionProvider.Enabled;
            set => KeyActionProvider.Enabled = value;
        }

        /// <summary>
        /// Every item built by ToToolStripButton or ToToolStripMenuItem; items are added but never
        /// removed in this class. Every walk over the list here runs inside ZyLock.Lock(items,
        /// "-"), except through the protected Items property.
        /// </summary>
        private List<ToolStripItem> items;

        private bool ischecked;
        private bool isenabled;

        private string text;
        private Image image;
        /// <summary>
        /// True while the Checked setter is pushing a value out, so that a nested set of the same
        /// value, such as one coming back from a menu item's CheckedChanged, is skipped.
        /// </summary>
        private bool inchecked;
        /// <summary>
        /// Explicit tooltip from ChangeToolTip; while it is empty, FormatTooltip falls back to
        /// text.
        /// </summary>
        private string tooltip = "";
        private bool isvisible = true;
        private string itemid;
        /// <summary>
        /// Built once in the constructor and passed to KeyActionProvider.RegisterShortCut each time
        /// a non-null KeyShortcut is set.
        /// </summary>
        private ShortcutHandler keyshortcutactivated;
        /// <summary>
        /// KeyShortcutActivated only clicks for ZyDeskFocus and Allways; any other value makes an
        /// activated shortcut return false without clicking.
        /// </summary>
        private KeyActionCollectionValid keyactioncollectionvalid;
        private KeyActionCollection keyShortcut;
        private string logicalGroup;

        public string ToolTip => tooltip;

        /// <summary>
        /// Read by InitializeToolStripButton: when false, created buttons get no Text and show only
        /// their image and tooltip.
        /// </summary>
        protected virtual bool ShowText => true;

        protected List<ToolStripItem> Items => items;

        /// <summary>
        /// Represents the name of the item.
        /// </summary>
        public string ItemID => itemid;

        /// <summary>
        /// Raised when the property Enabled changes its value.
        /// </summary>
        public event EventHandler EnabledChanged;

        /// <summary>
        /// Raised when the property Checked changes its value.
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// Raised when the property Text changes its value.
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// Raised when the property Image changes its value.
        /// </summary>
        public event EventHandler ImageChanged;

        /// <summary>
        /// Raised when the property Visible changes its value.
        /// </summary>
        public event EventHandler VisibleChanged;

        /// <summary>
        /// Raised when the key shortcut has been activated.
        /// </summary>
        public event KeyActionCollectionEventHandler KeyActionActivated;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="itemid"></param>
        /// <param name="logicalGroup"></param>
        public ToolStripItemProvider(string itemid, string logicalGroup)
        {
            // Items start enabled, unchecked and visible; text, image and shortcut stay null
            // unless a longer constructor sets them.
            items = new List<ToolStripItem>();
            isenabled = true;
            ischecked = false;
            this.itemid = itemid;
            this.logicalGroup = logicalGroup;
            keyshortcutactivated = new ShortcutHandler(KeyShortcutActivated);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text"></param>
        public ToolStripItemProvider(string itemid, string logicalGroup, string text) : this(itemid, logicalGroup)
        {
            this.text = text;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text"></param>
        /// <param name="image"></param>
        public ToolStripItemProvider(string itemid, string logicalGroup, string text, Image image) : this(itemid, logicalGroup, text)
        {
            this.image = image;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="text"></param>
        /// <param name="image"></param>
        /// <param name="keyShortcut"></param>
        public ToolStripItemProvider(string itemid, string logicalGroup, string text, Image image, KeyActionCollection keyShortcut) : this(itemid, logicalGroup, text, image)
        {
            // Goes through the KeyShortcut setter rather than the field, so the shortcut is
            // registered with the shared KeyActionProvider and the tooltip is formatted. Items is
            // still empty here, so the per-item loop does nothing, and a null shortcut leaves
            // nothing registered.
            this.KeyShortcut = keyShortcut;
        }

        /// <summary>
        /// Callback handed to KeyActionProvider. It returns true only when a click has been queued,
        /// and false when the provider is disabled, a listener aborted, or the allowed context does
        /// not hold.
        /// </summary>
        private bool KeyShortcutActivated(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, string.Format("KeyShortcutActivated. KeyID = {0}, Checked = {1}, Enabled = {2}, Visible = {3}, keyactioncollectionvalid = {4}", itemid, Checked, Enabled, Visible, keyactioncollectionvalid));

            if (!Enabled) return false;

            // Abort starts false; a KeyActionActivated listener can set it to true to stop the
            // click, and with no listener OnKeyActionActivated keeps it false.
            KeyActionCollectionEventArgs eventargs = new KeyActionCollectionEventArgs(false);
            switch (keyactioncollectionvalid)
            {
                case KeyActionCollectionValid.ZyDeskFocus:
                    // In the ZyDeskFocus case the click goes ahead only while
                    // MdiForm.HasActiveForm is true; otherwise a warning is logged and false
                    // returned.
                    if (MdiForm.HasActiveForm)
                    {
                        OnKeyActionActivated(eventargs);
                        if (eventargs.Abort)
                        {
                            Log.LogOkLowLevel(logId, string.Format("KeyShortcutActivated ({0}). KeyID = {1} aborted", keyactioncollectionvalid, itemid));
                            return false;
                        }

                        BeginClick();
                        return true;                        
                    }

                    Log.LogWarningLowLevel(logId, string.Format("KeyShortcutActivated. Click KeyID = {0}, ZyDesk is NOT Foreground Window!", itemid));
                    return false;

                // Allways skips the form check but still lets listeners abort.
                case KeyActionCollectionValid.Allways:
                    OnKeyActionActivated(eventargs);

                    if (eventargs.Abort)
                    {
                        Log.LogOkLowLevel(logId, string.Format("KeyShortcutActivated ({0}). KeyID = {1} aborted", keyactioncollectionvalid, itemid));
                        return false;
                    }

                    BeginClick();
                    return true;
            }

            // Reached for any KeyActionCollectionValid value not handled above.
            return false;
        }

        private void BeginClick()
        {
            // The last part of the message describes the state the coming toggle produces: an item
            // that is checked now logs "setting not checked".
            Log.LogOkMiddleLevel(logId, string.Format("BeginClick {0}{1} ({2})",
                Text, KeyShortcut != null ? " - " + KeyShortcut.ToString() : "", Checked ? "setting not checked" : "setting checked"));

            // Click(object) runs on a thread-pool thread, not the UI thread, so BeforeClick
            // handlers and the Checked setter it reaches run there too. This is why the state
            // setters marshal item writes through SetProperty.
            ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(Click));
        }

        /// <summary>
        /// Gets or sets the text of the items.
        /// </summary>
        public string Text
        {
            get => text;
            set
            {
                // Menu items show the new text, while buttons only take it as ToolTipText,
                // replacing any tooltip built by FormatTooltip until UpdateToolTip runs again.
                // Items are written on the calling thread, unlike in ChangeText.
                using (ZyLock.Lock(items, "-"))
                {
                    foreach (ToolStripItem item in items)
                    {
                        if (item is ToolStripMenuItem)
                            (item as ToolStripMenuItem).Text = value;
                        else if (item is ToolStripButton)
                            (item as ToolStripButton).ToolTipText = value;
                    }
                }

                text = value;
                OnTextChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets the image of the items.
        /// </summary>
        public Image Image
        {
            get => image;
            set
            {
                // The items and the stored image all get one Bitmap: a copy of value with white
                // made transparent. The getter returns that copy, not the Image passed in.
                Bitmap buf = new Bitmap(value);
                buf.MakeTransparent(Color.White);

                using (ZyLock.Lock(items, "-"))
                {
                    foreach (ToolStripItem item in items)
                    {
                        if (item is ToolStripMenuItem)
                            (item as ToolStripMenuItem).Image = buf;
                        else if (item is ToolStripButton)
                            (item as ToolStripButton).Image = buf;
                    }
                }

                image = buf;
                OnImageChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Determines when the key action is valid.
        /// </summary>
        public KeyActionCollectionValid KeyActionCollectionValid
        {
            get => keyactioncollectionvalid;
            set => keyactioncollectionvalid = value;
        }

        /// <summary>
        /// Gets or sets the shortcut key shown in the tooltip of the items.
        /// </summary>
        public KeyActionCollection KeyShortcut
        {
            get => keyShortcut;
            set
            {
                // A null shortcut is ignored, so the previous shortcut, its registration and its
                // display text stay in place.
                if (value == null)
                    return;

                using (ZyLock.Lock(items, "-"))
                {
                    foreach (ToolStripItem item in items)
                    {
                        // Menu items show the shortcut in their shortcut column and
                        // CustomToolstripButton shows it through Info; other buttons only get it
                        // in the tooltip.
                        if (item is ToolStripMenuItem)
                            (item as ToolStripMenuItem).ShortcutKeyDisplayString = value.ToString();
                        else if (item is CustomToolstripButton)
                            (item as CustomToolstripButton).Info = value.ToString();
                    }
                }

                keyShortcut = value;
                // Registers under logicalGroup, with the handler created in the constructor, each
                // time a non-null shortcut is set.
                KeyActionProvider.RegisterShortCut(keyShortcut, keyshortcutactivated, logicalGroup);

                UpdateToolTip();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is checked.
        /// </summary>
        public virtual bool Checked
        {
            get => ischecked;
            set
            {
                // Proceeds whenever no push is in progress, even if value equals the current
                // state, so setting the same value again re-applies it to all items and raises
                // CheckedChanged again. During a push, only a different value gets through.
                if (!inchecked || ischecked != value)
                {
                    inchecked = true;
                    // ischecked is stored before the items are written, so when a menu item raises
                    // CheckedChanged, ToolStripMenuItem_CheckedChanged sees equal values and does
                    // not set Checked again.
                    ischecked = value;

                    ToolStrip owner = null;
                    using (ZyLock.Lock(items, "-"))
                    {
                        foreach (ToolStripItem item in items)
                        {
                            if (item is ToolStripMenuItem)
                            {
                                
                                var menuItem = item as ToolStripMenuItem;
                                // SetProperty skips items whose Owner is null, such as ones not
                                // yet placed on a ToolStrip, so they keep their old check state.
                                SetProperty(menuItem.Owner, (v) => menuItem.Checked = v, value);
                            }
                            else if (item is ToolStripButton)
                            {
                                var menuButton = item as ToolStripButton;
                                SetProperty(menuButton.Owner, (v) => menuButton.Checked = v, value);
                            }

                            // Remembers the strip of the first item whose strip sits inside a
                            // form; it is used to raise CheckedChanged on that strip's thread.
                            if (owner == null)
                            {
                                if (item.Owner != null && item.Owner.Parent != null)
                                {
                                    var form = item.Owner.Parent.FindForm();
                                    if (form != null)
                                        owner = item.Owner;
                                }
                            }
                        }
                    }

                    // With such a strip, the event is raised on its thread, asynchronously when
                    // the call comes from another thread such as the thread-pool click. Without
                    // one, it is raised on the calling thread.
                    if (owner != null)
                        OnCheckedChanged(owner);
                    else
                        OnCheckedChanged(EventArgs.Empty);

                    // Cleared once the event has been raised or queued; a queued event can still
                    // run after this reset.
                    inchecked = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is enabled.
        /// </summary>
        public virtual bool Enabled
        {
            get => isenabled;
            set
            {
                using (ZyLock.Lock(items, "-"))
                {
                    foreach (ToolStripItem item in items)
                    {
                        if (item is ToolStripMenuItem)
                        {
                            var menuItem = item as ToolStripMenuItem;
                            // The write happens when either the item or the cached state differs
                            // from value. Example: isenabled is true and a menu item was disabled
                            // elsewhere; setting true re-enables that item. When both already
                            // equal value, the item is left alone.
                            if (menuItem.Enabled != value || isenabled != value)
                            {
                                SetProperty(menuItem.Owner, (v) => menuItem.Enabled = v, value);
                            }
                        }
                        else if (item is ToolStripButton)
                        {
                            var menuButton = item as ToolStripButton;
                            if (menuButton.Enabled != value || isenabled != value)
                            {
                                SetProperty(menuButton.Owner, (v) => menuButton.Enabled = v, value);
                            }
                        }
                    }
                }

                isenabled = value;
                OnEnabledChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is visible.
        /// </summary>
        public virtual bool Visible
        {
            get => isvisible;
            set
            {
                using (ZyLock.Lock(items, "-"))
                {
                    foreach (ToolStripItem item in items)
                    {
                        CustomizableToolStrip customizable = item.Owner as CustomizableToolStrip;
                        // An item that its CustomizableToolStrip reports as hidden for this ItemID
                        // is forced invisible while that strip is visible, and left untouched
                        // while the strip is not. isvisible still records the requested value.
                        if (customizable != null && customizable.IsHidden(ItemID))
                        {
                            if (customizable.Visible)
                            {
                                SetVisibleProperty(item, false);
                            }
                        }
                        else
                        {
                            SetVisibleProperty(item, value);
                        }                        
                    }
                }

                isvisible = value;
                OnVisibleChanged(new EventArgs());
            }
        }

        private void SetVisibleProperty(ToolStripItem item, bool value)
        {
            if (item is ToolStripMenuItem)
            {
                var menuItem = item as ToolStripMenuItem;
                SetProperty(menuItem.Owner, (v) => menuItem.Visible = v, value);
            }
            else if (item is ToolStripButton)
            {
                var menuButton = item as ToolStripButton;
                SetProperty(menuButton.Owner, (v) => menuButton.Visible = v, value);
            }
        }

        private delegate void SetPropertyDelegate<T>(Control item, SetPropertyFunc<T> propertyFunc, T value);
        private delegate void SetPropertyFunc<T>(T t);
        /// <summary>
        /// Runs propertyFunc on the thread that owns item. From another thread it re-posts itself
        /// through BeginInvoke and returns at once, so the write happens later; with a null item
        /// nothing is written.
        /// </summary>
        private void SetProperty<T>(Control item, SetPropertyFunc<T> propertyFunc, T value)
        {
            if (item != null)
            {
                if (item.InvokeRequired)
                {
                    item.BeginInvoke(new SetPropertyDelegate<T>(SetProperty), new object[] { item, propertyFunc, value });
                }
                else
                {
                    propertyFunc(value);
                }
            }
        }

        /// <summary>
        /// Sets the key shortcut of the items.
        /// </summary>
        /// <param name="keyShortcut"></param>
        [Obsolete]
        public void UpdateTooltipShortcut(KeyActionCollection keyShortcut)
        {
            // Same effect as setting KeyShortcut, including the null check and registration.
            this.KeyShortcut = keyShortcut;
        }

        /// <summary>
        /// Changes the tooltip shown in all the items.
        /// </summary>
        public virtual void ChangeToolTip(string text)
        {
            tooltip = text;
            // Pushes the newly formatted tooltip to every tracked item.
            UpdateToolTip();
        }

        /// <summary>
        /// Updates the tooltip to the new value when the property KeyShorcut changes its value.
        /// </summary>
        public virtual void UpdateToolTip()
        {
            // Unlike the state setters, ToolTipText is written on the calling thread, not through
            // SetProperty.
            string toolTip = FormatTooltip();

            using (ZyLock.Lock(items, "-"))
            {
                foreach (ToolStripItem item in items)
                {
                    item.ToolTipText = toolTip;
                }
            }
        }

        /// <summary>
        /// Example: with text "Save", an empty tooltip and a shortcut whose ToString() is "Ctrl+S",
        /// the result is "Save (Ctrl+S)". With no shortcut, or an empty shortcut string, the result
        /// is just "Save".
        /// </summary>
        public virtual string FormatTooltip()
        {
            string toolTip;
            string tipText = string.IsNullOrEmpty(tooltip) ? text : tooltip;

            if (keyShortcut != null && keyShortcut.ToString() != "")
            {
                toolTip = string.Format("{0} ({1})", tipText, keyShortcut.ToString());
            }
            else
            {
                toolTip = tipText;
            }
            return toolTip;
        }

        /// <summary>
        /// Changes the text shown in all the items.
        /// </summary>
        public virtual void ChangeText(string text)
        {
            using (ZyLock.Lock(items, "-"))
            {
                foreach (ToolStripItem item in items)
                {
                    if (item.Owner != null && item.Owner.Parent != null)//Abfragen, weil ToolBarButton ohne Parent crashen
                    {
                        // Each item is written on its strip's thread. FormatText decides what is
                        // shown, while this.text keeps the unformatted value.
                        if (item.Owner.InvokeRequired)
                        {
                            item.Owner.BeginInvoke(new ChangeTextDelegate(SetText), new object[] { item, FormatText(text) });
                        }
                        else
                        {
                            SetText(item, FormatText(text));
                        }
                    }
                }
            }

            this.text = text;
            OnTextChanged(new EventArgs());
        }

        private delegate void ChangeTextDelegate(ToolStripItem item, string text);
        /// <summary>
        /// Exceptions from setting Text are logged and not rethrown, so one failing item does not
        /// end the call.
        /// </summary>
        private void SetText(ToolStripItem item, string text)
        {
            try
            {
                item.Text = text;
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, string.Format("SetText, text = {0}, error: ", text), e);
            }
        }

        /// <summary>
        /// Returns the text unchanged by default; subclasses can override it to change what
        /// ChangeText shows on the items.
        /// </summary>
        protected virtual string FormatText(string text) => text;

        private delegate void MethodInvoker<T>(T arg);

        /// <summary>
        /// Creates a ToolStripButton object to be shown in a ToolStrip using the properties of the provider.
        /// </summary>
        public virtual ExtendedToolStripButton ToToolStripButton() => InitializeToolStripButton<ExtendedToolStripButton>();

        /// <summary>
        /// Generic so subclasses can create their own ExtendedToolStripButton types. The new button
        /// copies the current state and is tracked so later setter changes reach it; clicking it
        /// toggles Checked through Click().
        /// </summary>
        protected virtual TButton InitializeToolStripButton<TButton>() where TButton: ExtendedToolStripButton, new()
        {
            TButton btn = new TButton();
            btn.Image = image;
            btn.ToolTipText = FormatTooltip();
            if (ShowText) btn.Text = text;
            btn.Checked = ischecked;
            btn.Click += new EventHandler(ToolStripButton_Click);
            btn.Enabled = isenabled;
            btn.Visible = isvisible;
            btn.ItemID = itemid;

            using (ZyLock.Lock(items, "-"))
                items.Add(btn);

            return btn;
        }

        /// <summary>
        /// Creates a ToolStripMenuItem object to be shown in a ToolStrip using the properties of the provider.
        /// </summary>
        public virtual ExtendedToolStripMenuItem ToToolStripMenuItem()
        {
            // Unlike buttons, menu items also get a CheckedChanged handler, so a check change made
            // on the item itself flows back into Checked.
            ExtendedToolStripMenuItem item = new ExtendedToolStripMenuItem(itemid);
            item.Image = image;
            item.Text = text;
            item.Checked = ischecked;
            item.CheckedChanged += new EventHandler(ToolStripMenuItem_CheckedChanged);
            item.Click += new EventHandler(ToolStripMenuItem_Click);
            item.Enabled = isenabled;
            item.Visible = isvisible;

            // Without a shortcut, ShortcutKeyDisplayString keeps the item's default.
            if (keyShortcut != null)
                item.ShortcutKeyDisplayString = keyShortcut.ToString();

            using (ZyLock.Lock(items, "-"))
                items.Add(item);

            return item;
        }

        private void ToolStripButton_Click(object sender, EventArgs e)
        {
            Click();
        }

        /// <summary>
        /// Writes Checked only when the item and the provider differ, which stops the echo when the
        /// Checked setter itself updated the item.
        /// </summary>
        private void ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            bool itemChecked = (sender as ExtendedToolStripMenuItem).Checked;
            if (itemChecked != this.Checked)
                this.Checked = itemChecked;
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Click();
        }

        /// <summary>
        /// Raises the EnabledChanged event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnEnabledChanged(EventArgs e)
        {
            if (EnabledChanged != null)
            {
                EnabledChanged(this, e);
            }
        }

        /// <summary>
        /// Raises the VisibleChanged event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnVisibleChanged(EventArgs e)
        {
            if (VisibleChanged != null)
            {
                VisibleChanged(this, e);
            }
        }

        /// <summary>
        /// Raises CheckedChanged on owner's thread. From another thread it posts the EventArgs
        /// overload with BeginInvoke and returns before the handlers run.
        /// </summary>
        private void OnCheckedChanged(ToolStrip owner)
        {
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke(new MethodInvoker<EventArgs>(OnCheckedChanged), new object[] { EventArgs.Empty });
                return;
            }

            OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Raises the CheckedChanged event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            Log.LogOkTopLevel("button press", string.Format("Checked changed: ItemID = {0}, Checked = {1}, Enabled = {2}", ItemID, Checked, Enabled));
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// Raises the TextChanged event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnTextChanged(EventArgs e)
        {
            if (TextChanged != null)
            {
                TextChanged(this, e);
            }
        }

        /// <summary>
        /// Raises the ImageChanged event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnImageChanged(EventArgs e)
        {
            if (ImageChanged != null)
            {
                ImageChanged(this, e);
            }
        }

        /// <summary>
        /// Raises the KeyActionActivated event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnKeyActionActivated(KeyActionCollectionEventArgs e)
        {
            // Listeners may set e.Abort to true to cancel a shortcut click.
            if (KeyActionActivated != null)
            {
                KeyActionActivated(this, e);
            }
            else
            {
                e.Abort = false;
                Log.LogOkLowLevel(logId, string.Format("OnKeyActionActivated. No listeners! Abort = {0}", e.Abort));
            }
        }

        /// <summary>
        /// Simulates a click to update the state of the items.
        /// </summary>
        public void Click()
        {
            // Each call flips the current state, and the setter carries the new value to all items
            // and to CheckedChanged.
            this.Checked = !this.Checked;
        }

        /// <summary>
        /// Raised before a click started by a key shortcut is executed.
        /// </summary>
        public event CancelEventHandler BeforeClick;

        private delegate void BeginClickButtonHandler(CustomToolstripButton button);

        /// <summary>
        /// Posts itself to the thread of the button's strip when needed and then focuses that
        /// strip. Exceptions, including one from a null Owner, are logged instead of thrown.
        /// </summary>
        private void BeginFocus(CustomToolstripButton button)
        {
            try
            {
                if (button.Owner.InvokeRequired)
                    button.Owner.BeginInvoke(new BeginClickButtonHandler(BeginFocus), new object[] {button});
                else
                    button.Owner.Focus();
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "BeginFocus error: ", e);
            }
        }

        /// <summary>
        /// Simulates a click to update the state of the items, unless BeforeClick cancels it.
        /// </summary>
        private void Click(object state)
        {
            // Thread-pool entry point queued by BeginClick. A BeforeClick handler that sets Cancel
            // stops the toggle; with no handler the click always goes through.
            if (BeforeClick != null)
            {
                CancelEventArgs eventargs = new CancelEventArgs();
                BeforeClick(this, eventargs);

                if (eventargs.Cancel)
                {
                    return;
                }
            }

            Click();
        }

        /// <summary>
        /// Simulates a click to update the state of the items. A new value has to be passed.
        /// </summary>
        public void Click(bool newCheckValue)
        {
            // Unlike Click(), this sets a given state; passing the current value still re-applies
            // it and raises CheckedChanged, as the Checked setter allows.
            this.Checked = newCheckValue;
        }
    }
}
