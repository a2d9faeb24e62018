/*
 * Creates the UserGroupSelector from the group provider, main form and language configuration, and
 * turns a group selection into a search. When the selector raises GroupSelected, the handler
 * builds an exact-match search string on the user groups identifier from the selected group's
 * name, with its characters escaped. It then starts that search through the search accessor's
 * BeginAllSearch.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cUserGroupSelector : FeatureComponent<UserGroupSelector>
	{
		private GroupProvider groupprovider;
		private SearchAccessor searchaccessor;

		public cUserGroupSelector()
			: base(FeatureLicense.Time)
		{
			RequireLoginComponent<GroupProvider, cZGroupProvider>();
			RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			RequireFeatureComponent<SearchAccessor, cSearchAccessor>();
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
		}

		protected override void Init(out UserGroupSelector data)
		{
			groupprovider = GetArgument<GroupProvider>();
			// The as cast passes null to the selector when the form is not a ZydeskForm.
			ZydeskForm zydeskform = GetArgument<IZydeskForm>() as ZydeskForm;
			searchaccessor = GetArgument<SearchAccessor>();
			LanguageConfig langconfig = GetArgument<LanguageConfig>();
			data = new UserGroupSelector(groupprovider, zydeskform, langconfig);
			data.GroupSelected += new EventHandler(data_GroupSelected);
		}

		void data_GroupSelected(object sender, EventArgs e)
		{
            // TData.SelectedGroup must be set when GroupSelected fires; if it is null, reading its
            // Name throws a NullReferenceException in this handler.
            string searchstring = searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Groups, SearchFlags.IsExact, SearchHandler<SearchIdentifiers, string>.EscapeChars(TData.SelectedGroup.Name));
            searchaccessor.BeginAllSearch(searchstring);
        }
	}
}
