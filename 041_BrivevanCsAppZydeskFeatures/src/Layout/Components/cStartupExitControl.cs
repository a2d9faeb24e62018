/*
 * Builds the StartupExitControl settings panel. The constructor requests the language
 * configuration, and Init passes the resolved instance to the control, which uses it to localize
 * its captions.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.SwitchMail;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Layout;
using Brivevan.Cs.App.Zydesk.Components;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Layout.Components
{
    /// <summary>
    /// Configurator for configcontrol.
    /// </summary>
    public class cStartupExitControl : FeatureComponent<StartupExitControl>
    {
        public cStartupExitControl()
        {
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>(); 
        }
        /// <summary>
        /// Store components in data container.
        /// </summary>
        /// <param name="data"></param>
        protected override void Init(out StartupExitControl data)
        {
            // The control needs the language configuration during construction, because its
            // constructor sets every caption right away.
            LanguageConfig langconf = this.GetArgument<LanguageConfig>();

            data = new StartupExitControl(langconf);        
        }
    }
}
