/*
 * Supplies the group tree's user context menu and answers its admin questions about editing and
 * custom users. Choosing "add to favorites" resolves the user by DN and locks that user in the
 * Gantt grid. Choosing "edit user" first checks for a user base entry, then fetches the editable
 * data asynchronously. The editor is then shown modally on the main form's thread. Afterwards,
 * custom users trigger the menu item's custom-user refresh, and the main form is activated again.
 */
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;

using System.Windows.Forms;
using Brivevan.Cs.Mod.User.ExtendedDirectory; 
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.Mod.Operator; 
using Brivevan.Cs.App.Zydesk.Components;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using InnerTypes = Brivevan.Cs.Mod.User.InnerTypes;
    /// <summary>
    /// Implements GroupTreeUserMenuItem.IUserAdminConfig itself and is passed as this to the menu
    /// item's constructor.
    /// </summary>
    internal class cGroupTreeUserMenuItem : FeatureComponent<GroupTreeUserMenuItem>, GroupTreeUserMenuItem.IUserAdminConfig
    {
        IGant<Brivevan.Cs.Mod.User.User> igant;
        UserProvider userprovider;
        UserBaseProvider userbaseprovider;
        EditorInitializer editorinitializer;
        LanguageConfig langconf;
        Settings.ExtendedDirectory extendeddir;
        /// <summary>
        /// Kept so ShowEditor can call OnCustomUserCreated on the same instance that raised the
        /// edit event.
        /// </summary>
        GroupTreeUserMenuItem groupTreeUserMenuItem;
        IZydeskForm zydeskform;
        ISecurityProvider securityProvider;

        /// <summary>
        /// Delegates directly to the user provider for the given DN.
        /// </summary>
        bool GroupTreeUserMenuItem.IUserAdminConfig.IsOwnCustomUser(string dn)
        {
            return userprovider.IsOwnCustomUser(dn);
        }

        /// <summary>
        /// Allows editing only when the security provider permits Users_Edit for the DN across
        /// SecurityGroup.All.
        /// </summary>
        public bool CanEdit(string dn)
        {
            return securityProvider.IsAllowed(dn, SecurityIssue.Users_Edit, SecurityGroup.All);
        }

        public cGroupTreeUserMenuItem()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, cGant>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<EditorInitializer, cEditorInitializer>();
            RequireFeatureComponent<UserConfig, User.Components.cUserConfigcs>();
            RequireBackendComponent<ZydeskUserIdentifier, Brivevan.Cs.App.Zydesk.Components.cZydeskUserIdentifier>();
            RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
            RequireFeatureComponent<ISecurityProvider, Operator.Components.cSecurityProvider>();
        }

        /// <summary>
        /// The three localized strings are the captions for add-to-favorites, edit-user and
        /// add-to-groups, passed in that order.
        /// </summary>
        protected override void Init(out GroupTreeUserMenuItem data)
        {
            igant = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
            userprovider = GetArgument<UserProvider>();
            userbaseprovider = GetArgument<UserBaseProvider>();
            langconf = GetArgument<LanguageConfig>();
            editorinitializer = GetArgument<EditorInitializer>();
            extendeddir = GetArgument<UserConfig>().Extended;
            securityProvider = GetArgument<ISecurityProvider>();

            data = new GroupTreeUserMenuItem(userbaseprovider, this, langconf.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_add_to_favorites),
                langconf.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_edit_user), langconf.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_add_to_groups), false, false, true);
            data.AddToFavoritesSelected += data_AddToFavoritesSelected;
            data.EditUserSelected += data_EditUserSelected;
            groupTreeUserMenuItem = data;
            // The form is fetched after the handlers are attached, but before any menu event can
            // reach ShowEditor, which needs it.
            zydeskform = this.GetArgument<IZydeskForm>();
        }

        private void data_EditUserSelected(object sender, GroupTreeUserMenuItem.UserEventArgs e)
        {
            UserBase ub = userbaseprovider.GetUserBaseFromDn(e.Dn);
            // An empty user base means the DN is unknown to the user base provider, and in that
            // case no editor is opened.
            if (!ub.IsEmpty)
            {
                // The editable data arrives in a callback, and ShowEditor handles being called
                // from any thread.
                userprovider.GetUserFromDnGateKeeper(e.Dn, (Brivevan.Cs.Lib.Net.GateKeeper.services.User.EditUserData userdata) =>
                {
                    ShowEditor(userdata, ub, e);
                });
            }
        }

        private void ShowEditor(Brivevan.Cs.Lib.Net.GateKeeper.services.User.EditUserData userData, UserBase ub, GroupTreeUserMenuItem.UserEventArgs e)
        {
            // Invoke re-runs this method synchronously on the form's thread, then returns, so the
            // rest only ever runs on the UI thread.
            if ((zydeskform as MdiForm).InvokeRequired)
            {
                (zydeskform as MdiForm).Invoke((MethodInvoker)(() => ShowEditor(userData, ub, e)));
                return;
            }
            // Users synced from the Brivevan custom users directory are edited as Files, and every
            // other sync source as Ous.
            InnerTypes.SourceType st = ub.SyncName == InnerTypes.SyncName.Brivevan_Custom_Users_Directory ? InnerTypes.SourceType.Files : InnerTypes.SourceType.Ous;
            // For example, an edit caption entry "Edit" and a user named "Sales Desk" give the
            // title "Edit Sales Desk".
            string caption = $"{langconf.EntryString(LanguageIdentifiers.user_alt_edit)} {e.Name}";
            // The editor is created, loaded with the DN, source type and fetched data, and
            // disposed once the modal dialog returns.
            using (var ue = new UserEditor(editorinitializer.CreateEditor().LoadUser(new DirUser(e.Dn, st), userData), caption, langconf))
            {
                ue.ShowDialog(zydeskform as MdiForm);
            }
            // After any edit of a Files user, the menu item's OnCustomUserCreated is raised.
            if (st == InnerTypes.SourceType.Files)
            {
                groupTreeUserMenuItem.OnCustomUserCreated();
            }
            // Brings the main form back to the front after the modal dialog closes.
            zydeskform.Activate();
        }

        private void data_AddToFavoritesSelected(object sender, GroupTreeUserMenuItem.UserEventArgs e)
        {
            var u = userprovider.GetUserFromDn(e.Dn);
            // Resolves the user by DN and locks it in the Gantt grid.
            igant.Grid.Lock(u);
        }
    }
}
