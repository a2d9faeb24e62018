/*
 * Builds the licensed switch user view window: it gives the window localized title and empty-view
 * texts and adds name, call-mode and status columns fed by a user provider over the connection and
 * queue managers. It then registers the window, columns, queue filter and designer with the layout
 * handler and skins. After Init it follows connection state changes to swap the empty-view text
 * between connected and disconnected wording. Two nested helpers supply status icon painting and
 * the persisted queue-filter layout item.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ViewColumns;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Switch.Properties;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

#endregion

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cUserViewWindow:FeatureComponent<UserViewWindow>
    {
        /// <summary>
        /// Taken from the state machine in Init; used by the user provider and the connection-state
        /// handler.
        /// </summary>
        private IConnectionManager connectionmanager;
        private IQueueManager queuemanager;
        /// <summary>
        /// Localized texts shown in the grid when it has no rows, chosen by connection state.
        /// </summary>
        private string emptyConnected;
        private string emptyDisconnected;

        /// <summary>
        /// Each Require call declares a dependency whose instance Init later reads with
        /// GetArgument.
        /// </summary>
        public cUserViewWindow()
            : base(FeatureLicense.FL_SWITCH_USER_VIEW)
        {
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireFeatureComponent<IZydeskForm,cIZydeskForm>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireBackendComponent<Features.Language.Config.LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override void Init(out UserViewWindow data)
        {
            Features.Language.Config.LanguageConfig languageconfig = GetArgument<Features.Language.Config.LanguageConfig>();
            this.connectionmanager = GetArgument<IStateMachine>().ConnectionManager;
            this.queuemanager = GetArgument<IStateMachine>().QueueManager;

            IZydeskForm zydeskform = GetArgument<IZydeskForm>();
            // The third argument tells the window whether the queue user state management module
            // is licensed.
            data = new UserViewWindow(this.connectionmanager, this.queuemanager, GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.FM_SWITCH_QUEUE_USER_STATE_MANAGEMENT));
            data.Text = languageconfig.EntryString(LanguageIdentifiers.IDENT_SWITCH_USERVIEW_TITLE);

            LayoutHandler layouthandler = GetArgument<LayoutHandler>();
            // Registering as an MDI child returns the tool strip provider that the MDI layout
            // handler needs, so this must come before that registration.
            ToolStripItemProvider provider = zydeskform.RegisterMdiChildForm(data, "switch_user_view_window");
            layouthandler.Register(new MdiChildLayoutHandler(provider, data, zydeskform as MdiMainForm, "mdiform_switch_userviewwwindow"));

            this.emptyConnected = languageconfig.EntryString(LanguageIdentifiers.IDENT_SWITCH_EMPTY_USERVIEW_CONNECTED);
            this.emptyDisconnected = languageconfig.EntryString(LanguageIdentifiers.IDENT_SWITCH_EMPTY_USERVIEW_DISCONNECTED);
            // The grid starts with the connected wording until the first ConnectionStateChanged
            // event replaces it.
            data.UserView.EmptyDisplayString = this.emptyConnected;

            UserProvider switchuserprovider = new UserProvider(this.connectionmanager, this.queuemanager);

            // display user name
            SwitchUserNamePainter switchusernamepainter = new SwitchUserNamePainter();
            // The status painter is the nested class below; the name and call-mode painters come
            // from the ViewPainters namespace.
            cUserViewWindow.UserStatusPainter switchuserstatuspainter = new cUserViewWindow.UserStatusPainter();
            SwitchUserName switchusername =
                new SwitchUserName(switchuserprovider, switchusernamepainter);
            switchusername.Text = languageconfig.EntryString(LanguageIdentifiers.IDENT_COMMON_NAME);
            data.UserView.AddColumn(switchusername);

            // display call mode
            SwitchUserCallModePainter switchusercallmodepainter = new SwitchUserCallModePainter();

            SwitchUserCallMode switchusercallmode =
                new SwitchUserCallMode(switchuserprovider, switchusercallmodepainter);

            switchusercallmode.Text = languageconfig.EntryString(LanguageIdentifiers.IDENT_SWITCH_USERVIEW_CALLTYPE);
            data.UserView.AddColumn(switchusercallmode);

            // display user status
            SwitchUserStatus switchuserstatus =
                new SwitchUserStatus(switchuserprovider.Clone(), switchuserstatuspainter);

            // The status column gets its own clone of the user provider, while the name and
            // call-mode columns share the original instance.
            switchuserstatus.Text = languageconfig.EntryString(LanguageIdentifiers.IDENT_SWITCH_USERVIEW_USERSTATUS);
            data.UserView.AddColumn(switchuserstatus);

            // Columns
            layouthandler.Register(new GridColumnLayoutHandler<SwitchUser>(switchusername, "switch_userview_username", LayoutFamily.LF_WINDOW));

            // User state filter column
            layouthandler.Register(new GridColumnLayoutHandler<SwitchUser>(switchuserstatus, "switch_userview_userstatus", LayoutFamily.LF_WINDOW));

            // Queue filter
            layouthandler.Register(new UseriewLayoutItem(data, "switch_userview_filter"));

            // Designer
            layouthandler.Register(new ControlDesignerLayoutHandler(data.UserView.Designer, "switch_userwindow_designer"));
            layouthandler.Register(new ControlDesignerLayoutSizeModifier(data.UserView.Designer, "switch_userwindow_designer_sizemod"));

            // Evts
            this.connectionmanager.ConnectionStateChanged += new EventHandler(connectionmananger_ConnectionStateChanged);

            // Skins
            GetArgument<SkinProvider>().Register<MdiChildForm>(data);
            // The window is skinned as an MDI child form and its grid separately as an IGridSkin.
            GetArgument<SkinProvider>().Register<IGridSkin>(data.UserView);
        }

        void connectionmananger_ConnectionStateChanged(object sender, EventArgs e)
        {
            // Only NotConnected selects the disconnected text; every other state shows the
            // connected text.
            if (this.connectionmanager.ConnectionState == ConnectionState.NotConnected)
            {
                TData.UserView.EmptyDisplayString = this.emptyDisconnected;
            }
            else
            {
                TData.UserView.EmptyDisplayString = this.emptyConnected;
            }
        }

        /// <summary>
        /// Lazily yields the SwitchQueue of each subscription in array order; enumerating over a
        /// null array throws.
        /// </summary>
        private IEnumerable<SwitchQueue> ToQueues(ISwitchQueueUserClientSubscription[] subs)
        {
            foreach (ISwitchQueueUserClientSubscription sub in subs)
            {
                yield return sub.SwitchQueue;
            }
        }

        /// <summary>
        /// Draws one phone icon per user row according to its switch state.
        /// </summary>
        private class UserStatusPainter:SwitchUserStatusPainter
        {
            private GScaleIcon idle;
            private GScaleIcon busy;
            private GScaleIcon unavailable;

            public UserStatusPainter()
            {
                this.idle = new GScaleIcon(Resources.phoneidle);
                this.busy = new GScaleIcon(Resources.phonebusy);
                this.unavailable = new GScaleIcon(Resources.phoneunavailable);
            }

            protected override void PaintStatus(SwitchUser switchuser, IGridPaintEventArgs e)
            {
                // Busy and Wrap show the busy icon. Idle shows unavailable when the work state is
                // not ready for a call, including not ready after wrap-up, and idle otherwise.
                // Unavailable shows unavailable, and any other state leaves the cell without an
                // icon.
                switch (switchuser.State)
                {
                    case SwitchUserState.Busy:
                    case SwitchUserState.Wrap:
                        DrawImage(this.busy, e);
                        break;
                    case SwitchUserState.Idle:
                        if (switchuser.WorkState == SwitchUserWorkState.NotReadyForCall || switchuser.WorkState == SwitchUserWorkState.WrapUpNotReadyForCall)
                            DrawImage(this.unavailable, e);
                        else
                            DrawImage(this.idle, e);
                        break;
                    case SwitchUserState.Unavailable:
                        DrawImage(this.unavailable, e);
                        break;
                }
            }
            private void DrawImage(GScaleIcon image, IGridPaintEventArgs e)
            {
                // The icon is faded toward the cell background, then placed 5 pixels right of the
                // clip's left edge and centered vertically with integer division: a 21-pixel clip
                // and 16-pixel icon give a top offset of 10 - 8 = 2.
                Bitmap grayIcon = image.FadeToColor(e.BackColor).Bitmap;
                Rectangle imageRectangle = new Rectangle(0, 0, grayIcon.Width, grayIcon.Height);
                Point imageLocation = new Point(e.ClipRectangle.Left, e.ClipRectangle.Top + ((e.ClipRectangle.Height / 2) - (grayIcon.Height / 2)));
                Rectangle rect = new Rectangle(imageLocation, grayIcon.Size);
                rect.X += 5;
                e.Graphics.DrawImage(grayIcon, rect, imageRectangle, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Persists the user view's queue filter as a layout item in the filter family: the
        /// LayoutParam setter stores the saved value and Update applies it.
        /// </summary>
        private class UseriewLayoutItem:ILayoutItem
        {
            #region fields

            private UserViewWindow userview;
            /// <summary>
            /// Pending filter read from the layout; NoFilter means nothing is applied.
            /// </summary>
            private QueueFilterDropDownButton.FilterType filtertype;

            #endregion

            #region properties

            private string identifier;

            public string LayoutIdentifier
            {
                get { return this.identifier; }
            }

            public string LayoutParam
            {
                get {
                    // Saves the window's live filter rather than the stored field, falling back to
                    // NoFilter when the window has no filter control.
                    if (this.userview.Filter != null)
                        return this.userview.Filter.Filter.ToString();
                    return QueueFilterDropDownButton.FilterType.NoFilter.ToString();
                }
                set
                {
                    string type = value;
                    try
                    {
                        // TryParse does not throw on unparsable text; it returns false and leaves
                        // the enum's default value in the field, so the catch only covers
                        // exceptional failures.
                        Enum.TryParse<QueueFilterDropDownButton.FilterType>(type, out this.filtertype);
                    }
                    catch(Exception)
                    {
                        this.filtertype = QueueFilterDropDownButton.FilterType.NoFilter;
                    }
                }
            }

            public LayoutFamily LayoutFamily
            {
                get { return LayoutFamily.LF_FILTER; }
            }
            #endregion
            
            #region methods

            public UseriewLayoutItem(UserViewWindow userview, string identifier)
            {
                this.userview = userview;
                this.identifier = identifier;
            }

            public void SetDefaultValues()
            {
                this.filtertype = QueueFilterDropDownButton.FilterType.NoFilter;
            }
            public void Update()
            {
                // Applies the stored filter by clicking its item, skipping when nothing was chosen
                // or the window has no filter control.
                if (this.filtertype != QueueFilterDropDownButton.FilterType.NoFilter && this.userview.Filter != null)
                {
                    this.userview.Filter.ClickFilterItem(this.filtertype);
                }
            }

            public int CompareTo(ILayoutItem other)
            {
                // Items of different families sort by family; within a family they sort by the
                // hash code of their runtime type, so two items of the same class compare as
                // equal.
                if(this.LayoutFamily.Equals(other.LayoutFamily))
                    return GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
                    
                return this.LayoutFamily.CompareTo(other.LayoutFamily);
            }
            #endregion
        }
    }
}
