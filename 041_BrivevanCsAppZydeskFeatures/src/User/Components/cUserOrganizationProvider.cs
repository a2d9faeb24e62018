/*
 * Wires a UserOrganizationProvider to the MS SQL handler and the user base provider, both obtained
 * as backend components. Unlike the Time-licensed components, its constructor passes no
 * FeatureLicense to the base.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cUserOrganizationProvider : FeatureComponent<UserOrganizationProvider>
	{
		public cUserOrganizationProvider()
		{
			RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
			RequireBackendComponent<MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();
		}
		protected override void Init(out UserOrganizationProvider data)
		{
			var database = GetArgument<MsSqlHandler>();
			var userBaseProvider = GetArgument<UserBaseProvider>();

			// Both dependencies are passed to the constructor, which fixes the database and user
			// base source for this provider's lifetime.
			data = new UserOrganizationProvider(database, userBaseProvider);
		}
	}
}
