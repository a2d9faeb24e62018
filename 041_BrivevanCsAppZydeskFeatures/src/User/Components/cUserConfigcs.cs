/*
 * Builds the UserConfig object for the user feature under FeatureLicense.Time. The constructor
 * declares every component the build depends on, split into backend, login, pre and feature
 * requirements. Init then fetches them with GetArgument and passes them positionally into the
 * UserConfig constructor. The only values it derives are the custom Gant column caption and a flag
 * saying whether the managed-by column module is licensed.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Config;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    public class cUserConfigcs:FeatureComponent<UserConfig>
    {
        public cUserConfigcs()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            // Every type that Init fetches through GetArgument is declared in this list, each
            // paired with the component class that supplies it.
            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>,cConfiguration>();
            this.RequireBackendComponent<UserProvider,cZUserProvider>();
            this.RequireBackendComponent<LanguageConfig,cLanguageConfig>(); 
            this.RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();           
            this.RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            this.RequireLoginComponent<GroupParser, cGroupParser>();
            this.RequireBackendComponent<LicenseModuleMapProvider,cLicenseModuleMapProvider>();
            this.RequireLoginComponent<ConfigurationStructure,cConfigurationStructure>();
            this.RequireFeatureComponent<TimeConfig,cTimeConfig>();
            this.RequireFeatureComponent<GantConfig, cGantColumnConfig>();
            
        }

        protected override void Init(out UserConfig data)
        {
            LanguageConfig lang = this.GetArgument<LanguageConfig>();
            var gantconfig = this.GetArgument<GantConfig>();
            // Only the custom column caption string is passed on, not the Gant config object
            // itself.
            string customtext = gantconfig.GantColumnConfig.CustomColumnText;
            
            ConfiguratorController<ConfigEndpoint,ConfigIDs> c = this.GetArgument<ConfiguratorController<ConfigEndpoint,ConfigIDs>>();
            UserProvider p = this.GetArgument<UserProvider>();
            MsSqlHandler mssqlhandler = this.GetArgument<MsSqlHandler>();
            GroupParser parser = this.GetArgument<GroupParser>();
            // True only when the license map contains Time_ManagedByColumn. cUserDetailsDisplay
            // computes the same flag on its own.
            bool enablemanagedby = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Time_ManagedByColumn);
            // The arguments are positional, so their order must match the UserConfig constructor.
            // The user provider contributes only its Parser, not itself.
            data = new UserConfig(
                c, 
                p.Parser,
                parser,                
                lang,
                mssqlhandler,
                enablemanagedby,
                customtext
                
                );
        }
    }
}
