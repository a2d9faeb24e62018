/*
 * Wires the search window into the main form. The constructor declares the components it depends
 * on, and Init resolves them, builds the Search object and hooks handlers onto configuration,
 * layout, group tree, toolstrip and input events. Typing in the search box or changing the search
 * options leads to performSearch. That method copies the checked options into the search handler
 * as identifiers and runs the search, unless the layouthandleractive flag shows that Init or a
 * layout load is still in progress. The same component also answers the Search object's identifier
 * autocompletion requests through GetIdentifierResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Mod.Form.DockStripPainters;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Components
{
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
	/// <summary>
	/// Controlls the search form of zydesk.
	/// </summary>
	public class cSearchForm : FeatureComponent<Brivevan.Cs.App.Zydesk.Features.Search.Search>, Brivevan.Cs.App.Zydesk.Features.Search.Search.IIdentifersAutocompletionResult
	{
		/// <summary>
		/// Parameterless delegate used only to marshal FocusSoundexBox onto the main form's thread
		/// through Invoke.
		/// </summary>
		private delegate void voidDelegate();
		private SearchHandler searchHandler;
		private LanguageConfig langconf;
		private FilterNotifier filterNotifier;
		private ToolStripItemProvider clear;
		private ToolStripItemProvider searchfocus;
		private ZGroupDisplay groupDisplay;
		private SearchConfig searchconfig;
		private Lib.Data.Sql.MsSqlHandler sqlHandler;
		private LicenseModuleMapProvider moduleMap;
		/// <summary>
		/// Read once in Init from the license module map. It decides whether the Search object
		/// shows the managed-by option and whether autocompletion offers a ManagedBy entry.
		/// </summary>
		private bool showManagedBy;
		private Features.Search.Search search;
		private KeyActionProvider keyActionProvider;
		/// <summary>
		/// Starts at MinValue, so the first LabelEditBegin always passes the 2000 ms check in
		/// GroupTree_LabelEditBegin.
		/// </summary>
		private DateTime lastlabeleditevent = DateTime.MinValue;
		/// <summary>
		/// True while Init is registering with the layout handler and between BeforeLoadItems and
		/// ItemsLoaded. While it is true, performSearch does nothing, so option changes fired by
		/// layout restoring do not run searches.
		/// </summary>
		private bool layouthandleractive = false;

		private Admin admin;


		
		

		/// <summary>
		/// Only declares dependencies, and passes FeatureLicense.Time to the base. Each Require
		/// call names an interface and the component that supplies it, and Init later resolves each
		/// one with GetArgument, except the Controller, which is reached through its static
		/// MainForm.
		/// </summary>
		public cSearchForm() : base(FeatureLicense.Time)
		{
			RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
			RequireFeatureComponent<SearchConfig, cSearchConfig>();
			RequireFeatureComponent<SkinProvider, cSkinProvider>();
			RequireFeatureComponent<SearchHandler, cSearchHandler>();
			RequireBackendComponent<FilterNotifier, cFilterNotifier>();
			RequireFeatureComponent<ZGroupDisplay, cZGroupDisplay>();
			RequireBackendComponent<Lib.Data.Sql.MsSqlHandler, cMsSqlHandler>();
			RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
			RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
			RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Search.Config.SearchAliasConfig, cSearchAliasConfig>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
			RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Time.Config.TimeConfig, cTimeConfig>();
		}

		/// <summary>
		/// Runs with layouthandleractive set to true for its first part, so that registering the
		/// search options and the MDI child layout cannot trigger a search. The flag is reset once
		/// all layout and skin registration is done.
		/// </summary>
		protected override void Init(out Brivevan.Cs.App.Zydesk.Features.Search.Search data)
		{
			layouthandleractive = true;

			//get the time admin config
			admin = GetArgument<TimeConfig>().Admin;

			// Register for form miscellaneous handling
			IZydeskForm zydeskform = GetArgument<IZydeskForm>();

			// Register for mainLayout handling
			// Add this search form
			LayoutHandler mainLayout = GetArgument<LayoutHandler>();
			// Register for configuration handling
			searchconfig = GetArgument<SearchConfig>();
			// The configuration asks before using soundex, and the handler cancels that request
			// when the dialog has soundex turned off.
			searchconfig.BeforeUseSoundex += new System.ComponentModel.CancelEventHandler(searchconfig_BeforeUseSoundex);
			// Get Groups into memory, and refresh
			filterNotifier = GetArgument<FilterNotifier>();
			// Get sql handler
			sqlHandler = GetArgument<Lib.Data.Sql.MsSqlHandler>();
			// Get language configuration
			langconf = GetArgument<LanguageConfig>();
			// Create a new search component and register events
			searchHandler = GetArgument<SearchHandler>();
			// Get more information about modules being enabled or not
			moduleMap = GetArgument<LicenseModuleMapProvider>();
			// Checked once here, so a module change after Init does not affect this component.
			showManagedBy = moduleMap.HasModule(FeatureModule.Time_ManagedByColumn);
			string shortcutgroup = langconf.EntryString(LanguageIdentifiers.shortcutgroup_search);

			// Passed with this component, which implements Search.IIdentifersAutocompletionResult,
			// so the Search object can call back into GetIdentifierResult for suggestions.
			Brivevan.Cs.App.Zydesk.Features.Search.Config.SearchAliasConfig aliasConfig=GetArgument<Brivevan.Cs.App.Zydesk.Features.Search.Config.SearchAliasConfig>();
			// Create search form and register
			data = new Brivevan.Cs.App.Zydesk.Features.Search.Search(searchHandler, langconf, this, showManagedBy,aliasConfig,zydeskform.Form);
			// Every change of the soundex input goes through data_SoundexInputChanged, which
			// searches and adds or removes the search filter.
			data.SoundexInputChanged += new System.EventHandler(data_SoundexInputChanged);
            data.BeforeShowAutoCompletionResult += new System.ComponentModel.CancelEventHandler(data_BeforeShowAutoCompletionResult);
			data.Dialog.VisibleChanged += new EventHandler(Dialog_VisibleChanged);
			search = data;

			// The search options are registered with the main layout, so their checked state is
			// saved and restored with the layout. Restoring them fires
			// SearchOptions_CheckedChanged, which the layouthandleractive flag keeps from
			// searching.
			mainLayout.Register(data.SearchOptions);
			// Register for saving the mainlayout with or without a search
			mainLayout.BeforeSave += new System.EventHandler<LayoutHandler.LayoutSetEventsArgs>(mainLayout_BeforeSave);

			// Register Clear-button for the mainform
			clear = new ToolStripItemProvider("search_clear", langconf.EntryString(LanguageIdentifiers.shortcutgroup_search),
				langconf.EntryString(LanguageIdentifiers.search_clear));
			// The clear and focus items are used as momentary buttons: their CheckedChanged
			// handlers act when Checked turns true and then set it back to false.
			clear.KeyShortcut = searchconfig.Shortcuts.SearchClear;
			clear.CheckedChanged += new EventHandler(clear_Click);
			// After each configuration Apply, the shortcut keys and tooltips are reread, because
			// the user may have changed the key bindings.
			GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new EventHandler(clear_Apply);

			// Register Search focus-button
			searchfocus = new ToolStripItemProvider("search_focus", langconf.EntryString(LanguageIdentifiers.shortcutgroup_search),
				langconf.EntryString(LanguageIdentifiers.search_focus));
			searchfocus.KeyShortcut = searchconfig.Shortcuts.Search;
			searchfocus.CheckedChanged += new EventHandler(searchfocus_CheckedChanged);
			GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new EventHandler(searchfocus_Apply);
			
			keyActionProvider = new KeyActionProvider();
			// Registers the previous and next search shortcuts now. searchchanged_Apply repeats it
			// after each configuration Apply.
			UpdateShortcuts();
			GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += new EventHandler(searchchanged_Apply);

			// Register search for MDI forms
			ToolStripItemProvider menu;
			menu = zydeskform.RegisterMdiChildForm(data, "search_searchform");
			// The search form is registered as an MDI child and its layout is stored under
			// "mdichildformsearch". The menu item from RegisterMdiChildForm is handed to the
			// layout handler together with the form.
			mainLayout.Register(new MdiChildLayoutHandler(menu, data, (MdiMainForm)zydeskform, "mdichildformsearch"));
			mainLayout.BeforeLoadItems += new TagEventHandler<Brivevan.Cs.Lib.Windows.Forms.LayoutHandler, Layoutset>(mainLayout_BeforeLoadItems);
			mainLayout.ItemsLoaded += new TagEventHandler<Brivevan.Cs.Lib.Windows.Forms.LayoutHandler, Layoutset>(mainLayout_ItemsLoaded);
			data.SearchOptions.CheckedChanged += new EventHandler(SearchOptions_CheckedChanged);
			// Registers the form as an MDI child form, then as the search data, then its dock
			// strip painter with the skin provider, using the chained return value.
			GetArgument<SkinProvider>().Register((MdiChildForm)data).Register(data).Register(data.DockStripPainter);
			// From here on, searches can run, except while a layout load brackets them through
			// BeforeLoadItems and ItemsLoaded.
			layouthandleractive = false;

			// register for group changes
			groupDisplay = GetArgument<ZGroupDisplay>();
			// Selecting a group can clear the search and sets the current group shown by the
			// search form.
			groupDisplay.GroupSelected += new GroupTreeEventHandler(cSearchForm_GroupSelected);
			groupDisplay.GroupTree.LabelEditBegin += new EventHandler(GroupTree_LabelEditBegin);
			groupDisplay.GroupTree.LabelEditEnd += new EventHandler(GroupTree_LabelEditEnd);

			// Keeps the search box's keyboard redirect in step with the configuration value. The
			// next line sets its starting state.
			searchconfig.Shortcuts.KeyboardRedirectLetterDigit.ValueChanged += new EventHandler(KeyboardRedirectLetterDigit_ValueChanged);
			data.SoundexInputBox.KeyboardRedirectEnabled = searchconfig.Shortcuts.KeyboardRedirectLetterDigit.Value;
		}

		/// <summary>
		/// Rereads the clear shortcut from the configuration and updates the tooltip so it shows
		/// the new key.
		/// </summary>
		private void clear_Apply(object sender, EventArgs e)
		{
			clear.KeyShortcut = searchconfig.Shortcuts.SearchClear;
			clear.UpdateTooltipShortcut(clear.KeyShortcut);
		}

		/// <summary>
		/// Same as clear_Apply, but for the focus shortcut.
		/// </summary>
		private void searchfocus_Apply(object sender, EventArgs e)
		{
			searchfocus.KeyShortcut = searchconfig.Shortcuts.Search;
			searchfocus.UpdateTooltipShortcut(searchfocus.KeyShortcut);
		}

		private void searchchanged_Apply(object sender, EventArgs e)
		{
			UpdateShortcuts();
		}

		/// <summary>
		/// Binds the configured SearchPrevious and SearchNext keys to the Search object's back and
		/// forward handlers, under the search shortcut group, with English fallback texts if the
		/// language has no entry.
		/// </summary>
		private void UpdateShortcuts()
		{
			keyActionProvider.RegisterShortCut(searchconfig.Shortcuts.SearchPrevious, new ShortcutHandler(search.SearchHandler_SearchBack),
				langconf.EntryString(LanguageIdentifiers.shortcutgroup_search), langconf.EntryString(LanguageIdentifiers.search_previous, "Get previous search"));
			keyActionProvider.RegisterShortCut(searchconfig.Shortcuts.SearchNext, new ShortcutHandler(search.SearchHandler_SearchForward),
				langconf.EntryString(LanguageIdentifiers.shortcutgroup_search), langconf.EntryString(LanguageIdentifiers.search_next, "Get next search"));
		}

		/// <summary>
		/// Clears the search text whenever the main layout is about to be saved.
		/// </summary>
		private void mainLayout_BeforeSave(object sender, LayoutHandler.LayoutSetEventsArgs e)
		{
			search.ClearSearch();
			Log.LogOkLowLevel("cSearchForm","mainLayout_BeforeSave: Search field cleared");
		}

		/// <summary>
		/// Runs on both show and hide, and copies the configured UseSoundex value into the dialog
		/// each time.
		/// </summary>
		private void Dialog_VisibleChanged(object sender, EventArgs e)
		{
			TData.Dialog.SoundexEnabled = searchconfig.Soundex.UseSoundex;
		}

		/// <summary>
		/// Cancels showing autocompletion results whenever the dialog's UseAutoCompletion is false.
		/// </summary>
		private void data_BeforeShowAutoCompletionResult(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !TData.Dialog.UseAutoCompletion;
		}

		private void searchconfig_BeforeUseSoundex(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !TData.Dialog.UseSoundex;
		}

		/// <summary>
		/// Turns off keyboard redirect to the search box while a group label is being edited.
		/// LabelEditEnd restores it from the configuration. A begin that comes within 2000 ms of
		/// the last begin or end is ignored. For example, if an end comes at time t and a begin at
		/// t plus 500 ms, redirect stays as the end set it.
		/// </summary>
		private void GroupTree_LabelEditBegin(object sender, System.EventArgs e)
		{
			//When pressing shift Rename the group temporarliy and then releaseing shift will call both ShiftKeyGroupRename and group label edit end, causing the group to be updated sloppy
			//this is a work around as a temporary fix. 
			if ((DateTime.Now - lastlabeleditevent).TotalMilliseconds > 2000)
			{
				TData.SoundexInputBox.KeyboardRedirectEnabled = false;
				lastlabeleditevent = DateTime.Now;
			}
		}

		/// <summary>
		/// Restores redirect from the configuration rather than to a fixed true, and stamps the
		/// time so a begin that follows right after is ignored.
		/// </summary>
		private void GroupTree_LabelEditEnd(object sender, System.EventArgs e)
		{
			TData.SoundexInputBox.KeyboardRedirectEnabled = searchconfig.Shortcuts.KeyboardRedirectLetterDigit.Value;
			lastlabeleditevent = DateTime.Now;
		}

		private void KeyboardRedirectLetterDigit_ValueChanged(object sender, EventArgs e)
		{
			TData.SoundexInputBox.KeyboardRedirectEnabled = searchconfig.Shortcuts.KeyboardRedirectLetterDigit.Value;
		}

		/// <summary>
		/// Uses the group tree's SelectedNode, so a node must be selected when this event fires.
		/// </summary>
		private void cSearchForm_GroupSelected(object sender, GroupTreeEventArgs e)
		{
			// If this is a normal click on a group, clear any current search results from the search bar.
			if (!e.IsPowerUp && e.IsUserRequest)
			{
				TData.ClearSearch();
				Log.LogOkLowLevel("cSearchForm","cSearchForm_GroupSelected: Search field cleared");
			}

			// The first root node (index 0, no parent) sets an empty current group. Any other node
			// sets its text.
			if (groupDisplay.GroupTree.SelectedNode.Parent == null && groupDisplay.GroupTree.SelectedNode.Index == 0)
			{
				TData.CurrentGroup = "";
			}
			else
			{
				// powerup. replace search and focus box with selected group
				if (groupDisplay.GroupTree.RestoredAfterPowerup)
				{
					TData.CurrentGroup = groupDisplay.GroupTree.SelectedNode.Text;
				}
				else
				{
					TData.CurrentGroup = groupDisplay.GroupTree.CurrentNodeText;
				}
			}
		}

		/// <summary>
		/// Clears the search text first, then searches with the new identifier set. During a layout
		/// load the search is skipped, and only the clear takes effect.
		/// </summary>
		private void SearchOptions_CheckedChanged(object sender, EventArgs e)
		{
			// Perform another search when changing what to search
			TData.ClearSearch();
			Log.LogOkLowLevel("cSearchForm","SearchOptions_CheckedChanged: Search field cleared");
			performSearch();
		}

		private void searchfocus_CheckedChanged(object sender, EventArgs e)
		{
			// Acts only on the transition to checked. Setting Checked back to false raises this
			// event again, but that second call does nothing.
			if (searchfocus.Checked)
			{
				FocusSoundexBox();
				searchfocus.Checked = false;
			}
		}

		/// <summary>
		/// Does nothing before the main form exists. From another thread it calls itself again
		/// through Invoke, which waits, and on the UI thread it activates the search form and
		/// focuses the input box.
		/// </summary>
		private void FocusSoundexBox()
		{
			if (Brivevan.Cs.App.Zydesk.Controller.Controller.MainForm == null) return;
			// Make sure on mainform thread
			if (Brivevan.Cs.App.Zydesk.Controller.Controller.MainForm.InvokeRequired)
				Brivevan.Cs.App.Zydesk.Controller.Controller.MainForm.Invoke(new voidDelegate(FocusSoundexBox));
			else
			{
				TData.Activate();
				TData.SoundexInputBox.Focus();
			}
		}

		/// <summary>
		/// Uses BeginInvoke, which does not wait, to repost itself to the main form's thread with
		/// the same sender and arguments. The clear and focus steps then run on that thread.
		/// </summary>
		private void clear_Click(object sender, EventArgs e)
		{
			if (Brivevan.Cs.App.Zydesk.Controller.Controller.MainForm == null) return;

			if (Brivevan.Cs.App.Zydesk.Controller.Controller.MainForm.InvokeRequired)
				Brivevan.Cs.App.Zydesk.Controller.Controller.MainForm.BeginInvoke(new EventHandler(clear_Click), sender, e);
			else
			{
				if (clear.Checked)
				{
					TData.ClearSearch();
					Log.LogOkLowLevel("cSearchForm","clear_Click: Search field cleared");
					FocusSoundexBox();
					clear.Checked = false;
				}
			}
		}

		/// <summary>
		/// Lazy iterator: the options, including allChecked, are read when the result is
		/// enumerated, not when the method is called. Because performSearch stores the enumerable
		/// in the search handler, the options are read again each time the handler enumerates it.
		/// Identifiers come in this fixed order. For example, if only Email is checked, only
		/// Usr_Smtp is yielded.
		/// </summary>
		public IEnumerable<SearchIdentifiers> CurrentSearchIdentifiers()
		{
			bool allChecked = TData.SearchOptions.AllChecked;


			//now yield the identifiers in this order
			if (TData.SearchOptions.DisplayNameChecked || allChecked)
				yield return SearchIdentifiers.Usr_DisplayName;

			if (TData.SearchOptions.AliasChecked || allChecked)
				yield return SearchIdentifiers.Usr_Alias;

			if (TData.SearchOptions.NameChecked || allChecked)
				yield return SearchIdentifiers.Usr_Name;

			if (TData.SearchOptions.SurnameChecked || allChecked)
				yield return SearchIdentifiers.Usr_Surname;

			if (TData.SearchOptions.EmailChecked || allChecked)
				yield return SearchIdentifiers.Usr_Smtp;

			if (TData.SearchOptions.OfficePhonenumberChecked || allChecked)
				yield return SearchIdentifiers.Usr_OfficePhonenumber;

			if (TData.SearchOptions.MobilePhonenumberChecked || allChecked)
				yield return SearchIdentifiers.Usr_MobilePhonenumber;

			if (TData.SearchOptions.OfficeShortPhonenumberChecked || allChecked)
				yield return SearchIdentifiers.Usr_OfficeShortPhonenumber;

			if (TData.SearchOptions.DepartmentChecked || allChecked)
				yield return SearchIdentifiers.Usr_Department;

			if (TData.SearchOptions.StateChecked || allChecked)
				yield return SearchIdentifiers.Usr_StateProvince;

			if (TData.SearchOptions.CountryChecked || allChecked)
				yield return SearchIdentifiers.Usr_Country;

			if (TData.SearchOptions.StreetAddressChecked || allChecked)
				yield return SearchIdentifiers.Usr_Address;

			if (TData.SearchOptions.CityChecked || allChecked)
				yield return SearchIdentifiers.Usr_City;

			if (TData.SearchOptions.GroupsChecked || allChecked)
				yield return SearchIdentifiers.Usr_Groups;

			// Subject is left out whenever the time admin configuration hides it, even when all
			// options are checked.
			if (!admin.HideSubject && (TData.SearchOptions.SubjectChecked || allChecked))
				yield return SearchIdentifiers.Entry_Subject;

			if (TData.SearchOptions.KeywordsChecked || allChecked)
				yield return SearchIdentifiers.Usr_Keywords;

			if (TData.SearchOptions.OfficeChecked || allChecked)
				yield return SearchIdentifiers.Usr_Office;

			if (TData.SearchOptions.CompanyChecked || allChecked)
				yield return SearchIdentifiers.Usr_Company;

			if (TData.SearchOptions.TitleChecked || allChecked)
				yield return SearchIdentifiers.Usr_Title;

			if (TData.SearchOptions.ManagedByChecked || allChecked)
				yield return SearchIdentifiers.Usr_ManagedBy;

			if (TData.SearchOptions.PagerPhonenumberChecked || allChecked)
				yield return SearchIdentifiers.Usr_PagerPhonenumber;

			if (TData.SearchOptions.FaxPhonenumberChecked || allChecked)
				yield return SearchIdentifiers.Usr_FaxPhonenumber;

			if (TData.SearchOptions.HomePhonenumberChecked || allChecked)
				yield return SearchIdentifiers.Usr_HomePhonenumber;

			if (TData.SearchOptions.LyncPhonenumberChecked || allChecked)
				yield return SearchIdentifiers.Usr_LyncPhonenumber;
		}

		/// <summary>
		/// If the database connection is closed, no search runs and only an error box appears.
		/// Otherwise, after the search, an empty box removes the filter named by the localized
		/// "search" text and any other text adds it.
		/// </summary>
		private void data_SoundexInputChanged(object sender, EventArgs e)
		{
            if (sqlHandler.IsOpen)
            {
                performSearch();

                if (String.IsNullOrEmpty(TData.SoundexInputBox.Text))
                {
                    filterNotifier.RemoveFilter(langconf.EntryString(LanguageIdentifiers.search));
                }
                else
                {
                    filterNotifier.AddFilter(langconf.EntryString(LanguageIdentifiers.search));
                }
            }
            else
            {
                MdiMessageBox.Show(
                    langconf.EntryString(LanguageIdentifiers.search_error_not_connected_cannot_search),
                    langconf.EntryString(LanguageIdentifiers.error));
            }
		}

		/// <summary>
		/// Blocks performSearch while the layout handler loads items. ItemsLoaded unblocks it.
		/// </summary>
		private void mainLayout_BeforeLoadItems(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
		{
			layouthandleractive = true;
		}

		private void mainLayout_ItemsLoaded(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
		{
			layouthandleractive = false;
		}

		/// <summary>
		/// Assigns the identifiers before searching, so the search uses the options checked at that
		/// moment.
		/// </summary>
		private void performSearch()
		{
			// No searching while the layout is being loaded
			if (!layouthandleractive)
			{
				searchHandler.CurrentIdentifiers = CurrentSearchIdentifiers();
				TData.PerformSearch();
			}
		}

		#region IIdentifersAutocompletionResult Members

		/// <summary>
		/// Gets the identifiers auto completion result sorted alphabetically.
		/// </summary>
		/// <param name="searchstring"></param>
		/// <returns></returns>
		System.Collections.Generic.IEnumerable<AutoCompleteResult> Brivevan.Cs.App.Zydesk.Features.Search.Search.IIdentifersAutocompletionResult.GetIdentifierResult(string searchstring)
		{
			// Builds 16 fixed entries, plus ManagedBy when the module is licensed, so 17 at most.
			// Each pairs a localized label with the search string followed by the identifier's
			// number. Phone numbers are offered as the single Usr_Phonenumber entry, and Subject
			// is not offered.
			List<AutoCompleteResult> identifieachinglist = new List<AutoCompleteResult>();
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.search_options_alias), Concat(searchstring, SearchIdentifiers.Usr_Alias)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_directory_displayname), Concat(searchstring, SearchIdentifiers.Usr_DisplayName)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.search_options_smtp_address), Concat(searchstring, SearchIdentifiers.Usr_Smtp)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_name), Concat(searchstring, SearchIdentifiers.Usr_Name)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_surname), Concat(searchstring, SearchIdentifiers.Usr_Surname)));
            identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.search_options_phonenumber), Concat(searchstring, SearchIdentifiers.Usr_Phonenumber)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_contactii_department), Concat(searchstring, SearchIdentifiers.Usr_Department)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_contactii_stateprovince), Concat(searchstring, SearchIdentifiers.Usr_StateProvince)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_contactii_country), Concat(searchstring, SearchIdentifiers.Usr_Country)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_contactii_streetaddress), Concat(searchstring, SearchIdentifiers.Usr_Address)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_contactii_city), Concat(searchstring, SearchIdentifiers.Usr_City)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.search_options_groups), Concat(searchstring, SearchIdentifiers.Usr_Groups)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.search_options_userkeywords), Concat(searchstring, SearchIdentifiers.Usr_Keywords)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_contacti_office), Concat(searchstring, SearchIdentifiers.Usr_Office)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_company), Concat(searchstring, SearchIdentifiers.Usr_Company)));
			identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_title), Concat(searchstring, SearchIdentifiers.Usr_Title)));

			//here we have critea. Since this module is not necessarily avaliable, the lookup should happen here
			if (showManagedBy)
			{
				identifieachinglist.Add(new AutoCompleteResult(langconf.EntryString(LanguageIdentifiers.user_gantt_column_managedby), Concat(searchstring, SearchIdentifiers.Usr_ManagedBy)));
			}

			// Orders the entries by their SearchIdentifier through CompareTo.
			identifieachinglist.Sort(delegate(AutoCompleteResult a1, AutoCompleteResult a2) { return a1.SearchIdentifier.CompareTo(a2.SearchIdentifier); });
			return identifieachinglist;
		}

		/// <summary>
		/// Appends the enum's numeric value and a trailing space to the search string. For example,
		/// if the identifier's value were 5, "abc" would become "abc5 ".
		/// </summary>
		private string Concat(string searchstring, SearchIdentifiers identifier)
		{
			return searchstring + (int)identifier + " ";
		}

		#endregion
	}
}
