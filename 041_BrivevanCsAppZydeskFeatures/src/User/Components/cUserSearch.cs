/*
 * Creates the UserSearch and registers it with the search handler, passing the SQL handler, the
 * string formatter's phone number grid formatter, the calendar and the current AND/OR setting. It
 * also subscribes to the configuration control's Apply event, so each apply copies the latest
 * UseAndOr value from the search configuration onto the existing UserSearch. The search
 * configuration and the created search are kept in fields for that handler.
 */
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using cMsSqlHandler = Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler;
    using Config = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config;
	public class cUserSearch : FeatureComponent<UserSearch>
	{
		SearchConfig config;
		UserSearch userSearch;

		public cUserSearch()
			: base(FeatureLicense.Time)
		{
			RequireFeatureComponent<SearchHandler, cSearchHandler>();
			RequireFeatureComponent<SearchConfig, cSearchConfig>();
			RequireFeatureComponent<Config, cConfig>();
			RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
			RequireFeatureComponent<Calendar.Calendar, cCalendar>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
		}

		protected override void Init(out UserSearch data)
		{
			MsSqlHandler mssqlhandler = GetArgument<MsSqlHandler>();
			// This local Config hides the SearchConfig field named config; the field is written
			// through this.config below.
			Config config = GetArgument<Config>();
			Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar cal = GetArgument<Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar>();

			this.config = GetArgument<SearchConfig>();
			bool andorsearch = this.config.AndOr.UseAndOr;

			((ConfiguratorControl)GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>()).Apply += new EventHandler(cUserSearch_Apply);

			SearchHandler searchhandler = GetArgument<SearchHandler>();
			data = new UserSearch(mssqlhandler, searchhandler, config.PhonenumberGridFormatter, cal, andorsearch);
			// Kept so that the Apply handler can reach the same UserSearch instance that was
			// registered with the search handler.
			userSearch = data;
			searchhandler.Register(data);
		}

		void cUserSearch_Apply(object sender, EventArgs e)
		{
			var useand = config.AndOr.UseAndOr;
			userSearch.UseAndOr = useand;
		}
	}
}
