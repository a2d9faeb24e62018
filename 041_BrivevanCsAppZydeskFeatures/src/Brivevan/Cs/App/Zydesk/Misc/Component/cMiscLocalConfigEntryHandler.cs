/*
 * Creates the MiscLocalConfigEntryHandler once its one required component, the misc data, is
 * available. Init fetches that data with GetArgument and passes it to the handler, whose
 * constructor does not keep it.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Misc.Component
{
    class cMiscLocalConfigEntryHandler : LoginComponent<MiscLocalConfigEntryHandler>
    {
        public cMiscLocalConfigEntryHandler()
        {
            RequirePreComponent<MiscData, cMiscData>();
        }

        protected override void Init(out MiscLocalConfigEntryHandler data)
        {
            MiscData miscdata = GetArgument<MiscData>();

            data = new MiscLocalConfigEntryHandler(miscdata);
        }
    }
}
