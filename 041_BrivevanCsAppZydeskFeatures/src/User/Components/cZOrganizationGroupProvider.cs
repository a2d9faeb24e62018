/*
 * Creates the OrganizationGroupProvider as a login component from the SQL handler, the
 * organization group parser and the current Zydesk user's ID converted to a string.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cZOrganizationGroupProvider : LoginComponent<OrganizationGroupProvider>
	{
		public cZOrganizationGroupProvider()
		{
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireBackendComponent<ZydeskUserIdentifier,cZydeskUserIdentifier>();
			RequireLoginComponent<OrganizationGroupParser, cOrganizationGroupParser>();
			RequirePreComponent<Controller.Controller, cController>();
        }

		protected override void Init(out OrganizationGroupProvider data)
		{
			ZydeskUserIdentifier zydeskuserid = GetArgument<ZydeskUserIdentifier>();
			OrganizationGroupParser parser = GetArgument<OrganizationGroupParser>();
			MsSqlHandler mssql = GetArgument<MsSqlHandler>();

			// ZydeskUser must be set on the identifier at this point, otherwise reading ID throws.
			// The ID is passed in its string form, so 42 becomes "42".
			string userid = zydeskuserid.ZydeskUser.ID.ToString();
			data = new OrganizationGroupProvider(mssql, userid, parser);
		}
	}
}
