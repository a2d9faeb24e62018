/*
 * Builds the StartupExit settings object for the layout feature. The constructor declares four
 * dependencies: the configuration controller (needed at login), the startup/exit control, the user
 * identifier and the profile provider. Init then fetches each resolved instance by type and passes
 * them, together with the currently active profile, to the StartupExit constructor.
 */
using System.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Layout.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Layout.Components
{
    using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;
    /// <summary>
    /// Configurator for startup and exit settings.
    /// </summary>
    public class cStartupExit : FeatureComponent<StartupExit>
    {        
        /// <summary>
        /// The four types requested here are the same four types that Init fetches with
        /// GetArgument.
        /// </summary>
        public cStartupExit()
        {
            // This dependency is registered as a login component, while the control is a feature
            // component and the other two are backend components.
            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            this.RequireFeatureComponent<StartupExitControl, cStartupExitControl>();
            this.RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            this.RequireBackendComponent<ProfileProvider, cProfileProvider>();
        }

        /// <summary>
        /// Store collected components into data container.
        /// </summary>
        /// <param name="data">data container</param>
        protected override void Init( out StartupExit data)
        {
            ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration =
                this.GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            StartupExitControl control = this.GetArgument<StartupExitControl>();
            ZydeskUserIdentifier zydeskuseridentifier = this.GetArgument<ZydeskUserIdentifier>();
            ProfileProvider profileProvider = this.GetArgument<ProfileProvider>();
            // StartupExit keeps this Profile object and uses its ProfileId to pick its own entry
            // in the stored per-profile layout record.
            data = new StartupExit(configuration, control, zydeskuseridentifier,profileProvider.ActiveProfile);
        }
    }
}
