/*
 * Creates the UserManagedByProvider from the SQL handler and the user base provider, both declared
 * as backend components in the constructor; no license argument is passed to the base constructor.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cUserManagedByProvider : FeatureComponent<UserManagedByProvider>
	{
		public cUserManagedByProvider()
			:  base ()
		{
			RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
			RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
		}

		protected override void Init(out UserManagedByProvider data)
		{
			MsSqlHandler mssql = GetArgument<MsSqlHandler>();
			UserBaseProvider userbaseprovider = GetArgument<UserBaseProvider>();
			data = new UserManagedByProvider(mssql, userbaseprovider);
		}
	}
}
