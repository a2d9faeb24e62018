/*
 * Connects the group display and the search handler to the gantt grid through a GanttGroupBinder,
 * which this component exposes as its data. After the binder is created, the search configuration
 * decides two behaviours. If empty results are to be hidden, binds that the user did not request
 * are cancelled. The binder's HideFavorites flag is also copied from the configuration setting for
 * hiding favorites during a search.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;
using Brivevan.Cs.App.Zydesk.Controller.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Components
{
	using Brivevan.Cs.Mod.User;

	public class cGanttGroupBinder : FeatureComponent<GanttGroupBinder>
	{
		IGant<User> gantt;

		protected override void Init(out GanttGroupBinder data)
		{
			gantt = GetArgument<IGant<User>>();
			ZGroupDisplay grpDisplay = GetArgument<ZGroupDisplay>();
			SearchHandler search = GetArgument<SearchHandler>();
			SearchConfig searchConfig = GetArgument<SearchConfig>();

			data = new GanttGroupBinder(gantt.Grid, grpDisplay, search);
			// Both helpers work on TData, so they are called only after data has been assigned.
			ClearIfEmptySearch(searchConfig);
			HideFavoritesWhenSearch(searchConfig);
		}

		private void ClearIfEmptySearch(SearchConfig searchConfig)
		{
			// The handler is attached only when HideWhenEmpty is set. Otherwise every bind goes
			// ahead unchanged.
			if (searchConfig.EmptyHide.HideWhenEmpty)
			this.TData.BeforeBind += new GanttGroupBinder.BindEventHandler(ganttbinder_BeforeBind);
		}

		private void HideFavoritesWhenSearch(SearchConfig searchConfig)
		{
			this.TData.HideFavorites = searchConfig.EmptyHide.HideFavoritesWhenSearch;
		}

		void userrep_AfterUsersReplicated(object sender, EventArgs e)
		{
			this.gantt.Grid.GridSource.Mode = default(Brivevan.Cs.Lib.Windows.Forms.GridSourceCollectionMode);
			this.TData.UpdateGanttEnabled = true;
		}

		private void ganttbinder_BeforeBind(object sender, GanttGroupBinder.BindEventArgs e)
		{
			// Setting Cancel stops binds that the program starts by itself, so the grid only fills
			// when the user explicitly asks for a group.
			if (!e.GroupTreeEventArgs.IsUserRequest)
				e.Cancel = true;
		}

		public cGanttGroupBinder():
			base
			(
				FeatureLicense.Time
			)
		{
			this.RequireFeatureComponent<SearchHandler, Search.Components.cSearchHandler>();
			this.RequireFeatureComponent<IGant<User>, cGant>();
			this.RequireFeatureComponent<ZGroupDisplay, Features.User.Components.cZGroupDisplay>();
			this.RequireFeatureComponent<SearchConfig, Search.Components.cSearchConfig>();
		}
	}
}
