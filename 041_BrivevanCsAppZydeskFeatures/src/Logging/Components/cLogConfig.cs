/*
 * Backend component that builds LogConfig from the central configuration reader. Building it reads
 * both log settings and applies the positive ones to the program's logger.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Logging.Components
{
    public class cLogConfig : BackendComponent<LogConfig>
    {
        public cLogConfig()
        {
            RequireBackendComponent<ConfReader, cConfReader>();
        }

        protected override void Init(out LogConfig data)
        {
            data = new LogConfig(GetArgument<ConfReader>());
        }
    }
}
