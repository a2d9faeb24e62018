/*
 * Builds and wires up the group tree window. The constructor declares the components it depends
 * on, and Init reads them back with GetArgument. Init then creates the display, registers its tree
 * sections (some only when a licensed module is present) and hooks it into the main form, the
 * layout and the skins. The event handlers that follow refresh the tree, import and export custom
 * users through file dialogs, and rebuild the "Sources" drop-down, whose check marks show or hide
 * sections. A nested layout item saves and restores which sections are hidden, and cZGroupProvider
 * builds the GroupProvider the public and private sections read from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using static Brivevan.Cs.Mod.User.GroupTreeCustomSectionProvider;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Configuration;
using System.IO;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using System.Windows.Forms.Integration;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components {
    using cRefresh = Brivevan.Cs.App.Zydesk.Features.Time.Components.cRefresh;
    using File = System.IO.File;
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
  /// <summary>
  /// Requires the Time feature license. It also implements IEnvironment, passing itself to the
  /// custom users section so that section can ask whether users may be created, edited or deleted
  /// and what its root node is called.
  /// </summary>
  class cZGroupDisplay : FeatureComponent<ZGroupDisplay>, IEnvironment {
    private LanguageConfig langconfig;
    private ExtendedToolStripDropDownButton providermenu;
    private GroupTreePrivateSectionProvider privatesectionprovider;
    private LicenseModuleMapProvider moduleMap;
    private MsSqlHandler sqlHandler;
    private UserBaseProvider userbaseprovider;
    private ZydeskUsrImporter customimporter;
    /// <summary>
    /// The display created in Init, stored at the end of Init. The custom-user handler uses it to
    /// reach the custom section and to marshal onto the UI thread.
    /// </summary>
    private ZGroupDisplay groupDisplay;
	private ConfiguratorController<ConfigEndpoint, ConfigIDs> configuratorController;
	/// <summary>
	/// Each Require call pairs a needed component type with the class that supplies it. Every type
	/// that Init fetches with GetArgument must be listed here.
	/// </summary>
	public cZGroupDisplay()
      : base(new FeatureLicense[] { FeatureLicense.Time }) {
      RequireLoginComponent<GroupProvider, cZGroupProvider>();
      RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
      RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
      RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireBackendComponent<UserProvider, cZUserProvider>();
      RequireLoginComponent<GroupHandler, cZGroupHandler>();
      RequireFeatureComponent<SkinProvider, cSkinProvider>();
      RequireFeatureComponent<GroupTreeUserMenuItem, cGroupTreeUserMenuItem>();
      RequireLoginComponent<ZydeskUsrImporter, cZydeskUsrImporter>();
      RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
      RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
      RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
      RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
      RequireFeatureComponent<Refresh, cRefresh>();
      RequirePreComponent<Controller.Controller, Controller.Components.cController>();
      RequireLoginComponent<OrganizationGroupProvider, cZOrganizationGroupProvider>();
    }

    /// <summary>
    /// The order matters. Event hooks are attached first, then the display is created and its
    /// sections are registered while tree building is off, then the window is registered with the
    /// form, layout and skin services, and finally the display is stored in the field.
    /// </summary>
    protected override void Init(out ZGroupDisplay data) {
      IZydeskForm iZydeskForm = GetArgument<IZydeskForm>();
      Brivevan.Cs.Mod.ZydeskUser.LayoutHandler layoutHandler = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
      ZydeskUserIdentifier zydeskUserIdentifier = GetArgument<ZydeskUserIdentifier>();
      GroupTreeUserMenuItem usermenuhandler = GetArgument<GroupTreeUserMenuItem>();
      langconfig = GetArgument<LanguageConfig>();
      moduleMap = GetArgument<LicenseModuleMapProvider>();
      sqlHandler = GetArgument<MsSqlHandler>();

      GroupProvider groupProvider = GetArgument<GroupProvider>();
      UserProvider userProvider = GetArgument<UserProvider>();
      GroupHandler groupHandler = GetArgument<GroupHandler>();
      customimporter = GetArgument<ZydeskUsrImporter>();
      userbaseprovider = GetArgument<UserBaseProvider>();
      OrganizationGroupProvider orgaProvider = GetArgument<OrganizationGroupProvider>();

      Refresh refresh = GetArgument<Refresh>();
			refresh.RefreshPressed += refresh_RefreshPressed;

			this.configuratorController = GetArgument<ConfiguratorController<
				ConfigEndpoint, ConfigIDs>>();
			// Updates the tree before a configuration change is applied, so the change works on
			// the current tree.
			configuratorController.BeforeApply += cZGroupDisplay_BeforeApply;

			data = new ZGroupDisplay(userbaseprovider, configuratorController, zydeskUserIdentifier);
			data.Text = langconfig.EntryString(LanguageIdentifiers.groupdisplay);
      // Building stays off until every section below is registered, and is switched back on right
      // after the private section.
      data.GroupTree.BuildStateActive = false;

      // update the Tree if changed from extern
      usermenuhandler.NodeChanged += usermenuhandler_NodeChanged;

      // Starts empty. BeginBuildProviderMenu fills it whenever the tree's providers or their
      // visibility change.
      providermenu = new ExtendedToolStripDropDownButton("usergroupdisplaysourcedropdown", langconfig.EntryString(LanguageIdentifiers.groupdisplay_sources, "Sources"));
      data.RegisterToolStripItem(providermenu);
      // The public, resources, rooms and organization sections are always registered. The sections
      // after this depend on licensed modules.
      data.GroupTree.Register(new GroupTreePublicSectionProvider(data.GroupTree, groupProvider, userProvider, usermenuhandler, langconfig.EntryString(LanguageIdentifiers.groupdisplay_public)));
      data.GroupTree.Register(new GroupTreeResourcesSectionProvider(data.GroupTree, userProvider, usermenuhandler, langconfig.EntryString(LanguageIdentifiers.groupdisplay_resources)));
      data.GroupTree.Register(new GroupTreeRoomsSectionProvider(data.GroupTree, userProvider, usermenuhandler, langconfig.EntryString(LanguageIdentifiers.groupdisplay_rooms)));
      data.GroupTree.Register(new GroupTreeOrganizationGroupProvider(data.GroupTree, orgaProvider, userProvider, usermenuhandler, langconfig.EntryString(LanguageIdentifiers.groupdisplay_organization, "Organization")));

      // The custom users section and its import and export menu are added only with the
      // custom-user module. The same check drives the three IEnvironment permissions below.
      if (moduleMap.HasModule(FeatureModule.Time_Custom_User)) {
        var custom = new GroupTreeCustomSectionProvider(data.GroupTree, userProvider, customimporter, usermenuhandler, this);
        custom.TextCreateNew = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_create_user, "Create new");
        custom.TextDelete = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_delete_user, "Delete");
        custom.TextExportAll = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_export_all_users, "Export all");
        custom.TextImportAdditional = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_import_additional_users, "Import additional users");
        custom.TextImportReplace = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_import_replace_users, "Import and replace existing users");
        custom.TextNewUser = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_new_user, "New user");
        custom.TextDialogDeleteExisting = langconfig.EntryString(LanguageIdentifiers.groupdisplay_dialog_delete_existing, "This will delete your existing Custom users. It is recommended to create an export fist. Do you want to continue?");
        custom.TextDialogImportUsers = langconfig.EntryString(LanguageIdentifiers.groupdisplay_dialog_import_users, "Import users");
        custom.TextDialogWantToDelete = langconfig.EntryString(LanguageIdentifiers.groupdisplay_dialog_want_delete, "Are you sure you want to delete user:");
        custom.TextDialogConfirmDelete = langconfig.EntryString(LanguageIdentifiers.groupdisplay_dialog_confirm_delete, "Confirm deletion");
        custom.TextDialogDeleteFailed = langconfig.EntryString(LanguageIdentifiers.groupdisplay_dialog_delete_failed, "Failed to remove custom user. Do you want to try again?");
        custom.TextTitleDeleteFailed = langconfig.EntryString(LanguageIdentifiers.groupdisplay_dialog_delete_failed_title, "Warning");
        custom.ExportUsers += custom_ExportUsers;
        custom.ImportAdditionalUsers += custom_ImportAdditionalUsers;
        custom.ImportReplaceUsers += custom_ImportReplaceUsers;

        data.GroupTree.Register(custom);
				// Stored on the display so usermenuhandler_CustomUserCreated can later rebuild
				// this section.
				data.GroupTreeCustomSectionProvider = custom;
      }

      if (moduleMap.HasModule(FeatureModule.Time_Gantt_Queues)) {
        var queues = new GroupTreeQueuesSectionProvider(data.GroupTree, userProvider, usermenuhandler, langconfig.EntryString(LanguageIdentifiers.groupdisplay_queue, "Queues"));
        data.GroupTree.Register(queues);
      }

      if (moduleMap.HasModule(FeatureModule.Operator_Huntgroups)) {
        var huntgroups = new GroupTreeHuntGroupsSectionProvider(data.GroupTree, userProvider, usermenuhandler, langconfig.EntryString(LanguageIdentifiers.groupdisplay_huntgroups, "Hunt Groups"));
        data.GroupTree.Register(huntgroups);
      }

      // The private section is always registered, both with the tree and with the user menu
      // handler.
      privatesectionprovider = new GroupTreePrivateSectionProvider(data.GroupTree, groupProvider, groupHandler, userProvider, usermenuhandler, langconfig.EntryString(LanguageIdentifiers.groupdisplay_private));

      privatesectionprovider.TextGroupCreate = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_privategroupcreate);
      privatesectionprovider.TextGroupRemove = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_privategroupremove);
      privatesectionprovider.TextGroupRename = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_privategrouprename);
      privatesectionprovider.TextMemberRemove = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_privatememberremove);
      privatesectionprovider.TextGroupNewname = langconfig.EntryString(LanguageIdentifiers.groupdisplay_contextmenu_privatenewgroup);
      privatesectionprovider.TextWarning = langconfig.EntryString(LanguageIdentifiers.warning);
      privatesectionprovider.TextCannotAddGroupAlreadyContained = langconfig.EntryString(LanguageIdentifiers.groupdisplay_warning_cannot_add_group_already_contained);

      privatesectionprovider.PrivateGroupCreated += privatesectionprovider_PrivateGroupCreated;

      data.GroupTree.Register(privatesectionprovider);

      usermenuhandler.Register(privatesectionprovider);

      data.GroupTree.BuildStateActive = true;

      data.Text = langconfig.EntryString(LanguageIdentifiers.groupdisplay);
      // The tool strip item returned here is what the MDI layout handler below uses to save and
      // restore the window.
      ToolStripItemProvider childform = iZydeskForm.RegisterMdiChildForm(data, "user_group_display");

      // Three layout entries are registered: the window's placement, the tree's own layout, and
      // the list of hidden sections (ToolStripLayoutItem).
      layoutHandler.Register(new MdiChildLayoutHandler(childform, data, (MdiMainForm)iZydeskForm, "mdichildformgroupdisplay"));
      layoutHandler.Register(new GroupDisplayLayoutHandler(data.GroupTree));
      layoutHandler.Register(new ToolStripLayoutItem(data.GroupTree));

      GetArgument<SkinProvider>()
        .Register((MdiChildForm)data)
        .Register(data);

      data.GroupSelected += data_GroupSelected;
      // Both a change in the set of providers and a change in their visibility rebuild the Sources
      // menu.
      data.GroupTree.ProvidersChanged += GroupTree_ProvidersChanged;
      data.GroupTree.ProviderVisibleChanged += GroupTree_ProviderVisibleChanged;

      usermenuhandler.CustomUserCreated += usermenuhandler_CustomUserCreated;

      groupDisplay = data;
    }

    /// <summary>
    /// May be raised off the UI thread. Invoke waits while the same method runs again on the UI
    /// thread, and the return then stops the first call from touching the controls.
    /// </summary>
    private void usermenuhandler_CustomUserCreated(object sender, EventArgs e) {
      if (groupDisplay.InvokeRequired) {
        groupDisplay.Invoke((MethodInvoker)(() => { usermenuhandler_CustomUserCreated(sender, e); }));
        return;
      }

      groupDisplay.GroupTreeCustomSectionProvider.RebuildCustomTree(true);
      groupDisplay.UpdateTree();
    }

    /// <summary>
    /// Appends rather than replaces. It runs only if the owned users can be read and the user picks
    /// a file. For example, 3 owned users plus a file yielding 2 users sends 5 to SetUsrs. Any
    /// exception from reading, parsing or saving is shown in a message box, and the user reload is
    /// then skipped.
    /// </summary>
    private void custom_ImportAdditionalUsers(object sender, EventArgs e) {
      List<ZydeskUsr> users;
      string filepath;
      if (customimporter.GetUsrsOwned(out users) && OpenReadFile(out filepath)) {
        try {
          var txt = File.ReadAllLines(filepath);
          users.AddRange(customimporter.ImportFromLines(txt));
          customimporter.SetUsrs(users);
          this.userbaseprovider.RequestUserReload();
        } catch (Exception ex) {
          MdiMessageBox.Show("Could not import users: " + ex.Message,
                              "Import error", MessageBoxButtons.OK);
        }
      }
    }

    /// <summary>
    /// Unlike the additional import, the owned users are not read first. The list parsed from the
    /// file alone is passed to SetUsrs.
    /// </summary>
    private void custom_ImportReplaceUsers(object sender, EventArgs e) {
      string filepath;
      if (OpenReadFile(out filepath)) {
        try {
          var txt = File.ReadAllLines(filepath);
          var users = customimporter.ImportFromLines(txt);
          customimporter.SetUsrs(users);
          this.userbaseprovider.RequestUserReload();
        } catch (Exception ex) {
          MdiMessageBox.Show("Could not import users: " + ex.Message,
                              "Import error", MessageBoxButtons.OK);
        }
      }
    }

    /// <summary>
    /// Returns false with an empty path for any dialog result other than OK, so callers must check
    /// the result before using the path.
    /// </summary>
    private bool OpenReadFile(out string filepath) {
      OpenFileDialog fileDialog = new OpenFileDialog();
      fileDialog.Filter = "All files (*.*)|*.*";
      fileDialog.RestoreDirectory = true;
      if (fileDialog.ShowDialog().Equals(DialogResult.OK)) {
        filepath = fileDialog.FileName;
        return true;
      }
      filepath = string.Empty;
      return false;
    }

    /// <summary>
    /// Works only when it is raised by a custom section provider; any other sender makes it return
    /// silently.
    /// </summary>
    private void custom_ExportUsers(object sender, EventArgs e) {
      Brivevan.Cs.Mod.User.GroupTreeCustomSectionProvider custom = sender as Brivevan.Cs.Mod.User.GroupTreeCustomSectionProvider;
      if (custom == null)
        return;

      SaveFileDialog fileDialog = new SaveFileDialog();
      fileDialog.Filter = "All files (*.*)|*.*";
      fileDialog.RestoreDirectory = true;
      if (fileDialog.ShowDialog().Equals(DialogResult.OK)) {
        try {
          var export = customimporter.ExportUsrsToString();
          // Encoding.Unicode writes UTF-16 little-endian with a byte order mark.
          File.WriteAllText(fileDialog.FileName, export, Encoding.Unicode);
        } catch (Exception ex) {
          MdiMessageBox.Show("Could not export users: " + ex.Message,
                              "Export error", MessageBoxButtons.OK);
        }
      }

    }

    /// <summary>
    /// A new private group changes group membership, so the users are reloaded.
    /// </summary>
    void privatesectionprovider_PrivateGroupCreated(object sender, GroupTreePrivateSectionProvider.GroupEventArgs e) {
      userbaseprovider.RequestUserReload();
    }

    void refresh_RefreshPressed(object sender, EventArgs e) {
      TData.UpdateTree();
    }

    /// <summary>
    /// Only checks the database connection and warns when it is closed. An open connection does
    /// nothing here.
    /// </summary>
    void data_GroupSelected(object sender, GroupTreeEventArgs e) {

      if (!sqlHandler.IsOpen) {
        MdiMessageBox.Show(this.langconfig.EntryString(LanguageIdentifiers.groupdisplay_error_no_connection_to_database_cannot_display_group),
          this.langconfig.EntryString(LanguageIdentifiers.error));
        return;
      }
    }

    private void cZGroupDisplay_BeforeApply(object sender, EventArgs e) {
			TData.GroupTree.IDataTree.UpdateTree();
		}

		void usermenuhandler_NodeChanged(object sender, DataTreeNodeEventArgs e) {
      TData.GroupTree.IDataTree.UpdateTree();
    }

    void GroupTree_ProviderVisibleChanged(object sender, EventArgs e) {
      BeginBuildProviderMenu();
    }

    void GroupTree_ProvidersChanged(object sender, EventArgs e) {
      BeginBuildProviderMenu();
    }

    /// <summary>
    /// Can be called from any thread. BeginInvoke queues the rebuild on the UI thread without
    /// waiting, and each rebuild clears the menu first, so repeated calls don't stack items.
    /// </summary>
    void BeginBuildProviderMenu() {
      if (TData.InvokeRequired) {
        TData.BeginInvoke((MethodInvoker)BeginBuildProviderMenu);
        return;
      }

      providermenu.DropDownItems.Clear();

      var dataprovider = TData.GroupTree.Providers;
      // The providers are sorted by their own ordering. The loop then starts at index 1, so the
      // first provider after sorting never gets a menu item; for example, 5 providers give 4
      // entries.
      Array.Sort(dataprovider);
      for(int i = 1; i < dataprovider.Length; i++) {
        ToolStripMenuItem item = new ToolStripMenuItem();
        item.Text = dataprovider[i].Desc;
        item.Tag = dataprovider[i];
        // Checked is set before the handler is attached, so the starting state doesn't fire
        // item_CheckedChanged.
        item.Checked = dataprovider[i].Visible;
        item.CheckedChanged += item_CheckedChanged;
        item.CheckOnClick = true;
        providermenu.DropDownItems.Add(item);
      }
    }

    /// <summary>
    /// The Tag holds the provider that BeginBuildProviderMenu stored. The provider is changed only
    /// when its state actually differs from the check mark.
    /// </summary>
    void item_CheckedChanged(object sender, EventArgs e) {
      ToolStripMenuItem item = sender as ToolStripMenuItem;
      DataTreeSectionProvider<Brivevan.Cs.Mod.User.User> dataprovider = item.Tag as DataTreeSectionProvider<Brivevan.Cs.Mod.User.User>;

      if (dataprovider.Visible != item.Checked)
        dataprovider.Visible = item.Checked;
    }

    /// <summary>
    /// All three permissions repeat the module check that decides whether the custom section is
    /// registered.
    /// </summary>
    bool IEnvironment.CanCreateUser {
      get { return moduleMap.HasModule(FeatureModule.Time_Custom_User); }
    }

    bool IEnvironment.CanEditUser {
      get { return moduleMap.HasModule(FeatureModule.Time_Custom_User); }
    }

    bool IEnvironment.CanDeleteUser {
      get { return moduleMap.HasModule(FeatureModule.Time_Custom_User); }
    }

    string IEnvironment.RootText {
      get { return langconfig.EntryString(LanguageIdentifiers.groupdisplay_custom_users); }
    }

    /// <summary>
    /// Stores the hidden section ids as one delimited string in the layout, and applies them to the
    /// tree when Update is called.
    /// </summary>
    class ToolStripLayoutItem : ILayoutItem, IComparable<ILayoutItem> {

      private GroupTree tree;

      public ToolStripLayoutItem(GroupTree tree) {
        this.tree = tree;
      }

      /// <summary>
      /// Filled by the LayoutParam setter and read by Update.
      /// </summary>
      private List<string> hiddenproviders = new List<string>();
      // a delimiter string used to split the different parameters / values
      private string delimiter = ":-:";

      public string LayoutIdentifier {
        get { return "grouptreewindow_dropdownmenu"; }
      }

      /// <summary>
      /// A delimiter is added before every later provider only once something has been written, so
      /// visible providers may leave empty pieces. For example, with A hidden, B visible and C
      /// hidden the result is "A:-::-:C". With only B and C hidden it is "B:-:C".
      /// </summary>
      public string LayoutParam {
        get {
          StringBuilder sb = new StringBuilder();
          foreach (DataTreeSectionProvider<Brivevan.Cs.Mod.User.User> provider in this.tree.Providers) {
            if (sb.Length > 0) sb.Append(delimiter);
            if (!provider.Visible)
              sb.Append(provider.ProviderId);
          }
          return sb.ToString();
        }
        // Empty pieces are dropped both by RemoveEmptyEntries and by the trim check, and
        // "provider_all" is ignored. "A:-::-:C" therefore restores A and C as hidden.
        set {
          hiddenproviders.Clear();
          foreach (string visible in value.Split(new string[] { delimiter }, StringSplitOptions.RemoveEmptyEntries)) {
            string trimmed = visible.Trim();
            if (string.IsNullOrEmpty(trimmed) || trimmed.Equals("provider_all"))
              continue;
            this.hiddenproviders.Add(trimmed);
          }
        }
      }

      public LayoutFamily LayoutFamily {
        get { return LayoutFamily.GROUPTREE_SIZE; }
      }

      public void SetDefaultValues() {
        // nothing to do - can remain default
      }

      /// <summary>
      /// Every provider whose id is not in the hidden list is made visible, so providers that are
      /// missing from a saved layout are shown.
      /// </summary>
      public void Update() {
        foreach (DataTreeSectionProvider<Brivevan.Cs.Mod.User.User> provider in this.tree.Providers) {
          provider.SetVisible(!this.hiddenproviders.Contains(provider.ProviderId));
        }
        this.tree.IDataTree.UpdateTree();
      }

      /// <summary>
      /// Orders layout items only by their LayoutFamily.
      /// </summary>
      public int CompareTo(ILayoutItem other) {
        return this.LayoutFamily.CompareTo(other.LayoutFamily);
      }

    }

  }

  /// <summary>
  /// Builds the GroupProvider for the current user from the SQL handler, the group parser and the
  /// hidden client groups setting.
  /// </summary>
  public class cZGroupProvider : LoginComponent<GroupProvider> {
    public cZGroupProvider()
      : base() {
      RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
      RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
      RequireLoginComponent<GroupParser, cGroupParser>();
      RequirePreComponent<Controller.Controller, Controller.Components.cController>();
      RequireBackendComponent<Lib.Configuration.ConfReader, cConfReader>();
    }

    protected override void Init(out GroupProvider data) {
      ZydeskUserIdentifier zydeskusr = GetArgument<ZydeskUserIdentifier>();
      GroupParser groupparser = GetArgument<GroupParser>();
      MsSqlHandler sql = GetArgument<MsSqlHandler>();

      // reading the config file
      var confReader = GetArgument<ConfReader>();
      // Falls back to an empty string when the security config has no entry for the hidden client
      // groups.
      string clientgroups = confReader.GetSecurityConfig().Read<string>(ConfSecurity.hiddenClientGroups, "");

      // The logged-in user's ID is passed as a string, and the user's Dn is set after
      // construction.
      string OMSUser = zydeskusr.ZydeskUser.ID.ToString();
      data = new GroupProvider(sql, OMSUser, groupparser, clientgroups);
      data.SetUsrDn(zydeskusr.ZydeskUser.Dn);
    }

  }
}
