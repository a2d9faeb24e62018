/*
 * Builds the ConfReader backend component around the SQL handler from the required cMsSqlHandler
 * component, and prepares it with the extension's section names before anything uses it.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration.Components
{
    public class cConfReader : BackendComponent<ConfReader>
    {
        protected override void Init(out ConfReader data)
        {
            data = new ConfReader(GetArgument<MsSqlHandler>());
            data.Prepare(Extension.SectionNames);
        }

        public cConfReader()
        {
            RequireBackendComponent<MsSqlHandler, Zydesk.Components.cMsSqlHandler>();
        }
    }
}
