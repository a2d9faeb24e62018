/*
 * Builds the GroupHandler at login time from the SQL handler, the group parser, and the current
 * user's ID taken from the user identifier as a string. Unlike the feature components, it passes
 * no license list to its base.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    public class cZGroupHandler:LoginComponent<GroupHandler>
    {
        public cZGroupHandler()
        {
            this.RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            this.RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            this.RequireLoginComponent<GroupParser,cGroupParser>();
        }

        protected override void Init(out GroupHandler data)
        {
            MsSqlHandler mssqlhandler = this.GetArgument<MsSqlHandler>();
            ZydeskUserIdentifier ui = this.GetArgument<ZydeskUserIdentifier>();
            GroupParser parser= GetArgument<GroupParser>();
            string userid = ui.ZydeskUser.ID.ToString();
            data=new GroupHandler(mssqlhandler,userid,parser);
        }
    }
}
