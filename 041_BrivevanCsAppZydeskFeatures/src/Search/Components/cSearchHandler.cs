/*
 * Creates the SearchHandler from the SearchConfig and connects it to three events. A group
 * selection in ZGroupDisplay sets TData's group DN and owner ids and then starts an empty search.
 * A gantt selection change starts a user search for the last selected user. The configurator's
 * Apply event clears the search history.
 */
using System;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Mod.Presence;
using Brivevan.Cs.Lib.ZyCrypt;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Components
{
	/// <summary>
	/// Factoryclass for the search handler
	/// </summary>
	public class cSearchHandler : FeatureComponent<SearchHandler>
	{
		/// <summary>
		/// Kept so gant_SelectedChanged can read LastSelected.
		/// </summary>
		private IGant<Brivevan.Cs.Mod.User.User> gant;
		/// <summary>
		/// Kept so the Apply handler can reach the same SearchHandler that Init returned.
		/// </summary>
		private SearchHandler searchHandler;
		public cSearchHandler() : base(FeatureLicense.Time)
		{
			RequireFeatureComponent<SearchConfig, cSearchConfig>();
			RequireFeatureComponent<ZGroupDisplay, User.Components.cZGroupDisplay>();
			RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Gant.Components.cGant>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Configuration.Components.cConfiguration>();
		}
		
		protected override void Init (out SearchHandler data)
		{
			SearchConfig searchconfig = GetArgument<SearchConfig>();
			data = new SearchHandler(searchconfig);
			GetArgument<ZGroupDisplay>().GroupSelected += new GroupTreeEventHandler(cSearchHandler_GroupSelected);
			gant = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
			gant.SelectedChanged += new EventHandler(gant_SelectedChanged);
			searchHandler = data;
			
			GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += 
				new EventHandler(cSearchHandler_Apply);
		}

		private void cSearchHandler_Apply(object sender, EventArgs e)
		{
			searchHandler.ClearSearchHistory();
		}

		private void gant_SelectedChanged(object sender, EventArgs e)
		{
			// No search starts when nothing is selected, because LastSelected is checked for null.
			Brivevan.Cs.Mod.User.User user = gant.LastSelected;
			if(user != null)
			{
				TData.BeginUserSearch(user.Dn);
			}
		}
		
		private void cSearchHandler_GroupSelected(object sender, GroupTreeEventArgs e)
		{
			// GroupDN and CurrentOwnerIds are assigned before BeginSearch is called.
			TData.GroupDN = e.NodeDn;
			TData.CurrentOwnerIds = e.UserDNs;
			TData.BeginSearch(String.Empty, false);
		}
	}
}
