/*
 * Two start-up components of the location feature. cLocationConfig builds the workstation's login
 * settings from the configurator, the configuration structure, the language, the user identifier
 * and the local store. cLocationStatus writes the active authentication level into a status label
 * of the main form. Each constructor declares its dependencies with the Require calls, and Init
 * reads them back with GetArgument by the same data type, so the type arguments in both places
 * must match. Init hands its result out through its out parameter.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Location.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Location.Components
{
    public class cLocationConfig : LoginComponent<LocationConfig>
    {
        public cLocationConfig()
        {
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequirePreComponent<MiscData, cMiscData>();
        }

        protected override void Init(out LocationConfig data)
        {
            // The arguments follow the LocationConfig constructor's order: configurator,
            // structure, language, user identifier, local store. Building the object also
            // registers the Startup / Login settings page.
            data = new LocationConfig(GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>(), GetArgument<ConfigurationStructure>(),
                GetArgument<LanguageConfig>(), GetArgument<ZydeskUserIdentifier>(), GetArgument<MiscData>());
        }
    }

    /// <summary>
    /// Shows the authentication level the user works with in the status bar when it is above the
    /// plain user level (e.g. "Authentication level: Administrator").
    /// </summary>
    public class cLocationStatus : FeatureComponent<cLocationStatus>
    {
        public cLocationStatus()
        {
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        protected override void Init(out cLocationStatus data)
        {
            LanguageConfig lang = GetArgument<LanguageConfig>();
            // The level is read once here, and nothing in this class sets the label again.
            AuthLevel level = GetArgument<ZydeskUserIdentifier>().ZydeskUser.ActiveAuthLevel;
            LabelWrapper label = GetArgument<IZydeskForm>().RegisterStatusLabel(this);
            string name;
            // The levels are tested from the highest down. A level at or above Administrator reads
            // Administrator, one at or above Supervisor reads Supervisor, and any lower level
            // leaves the name empty.
            if (level >= AuthLevel.Administrator)
                name = lang.EntryString(LanguageIdentifiers.auth_level_administrator, "Administrator");
            else if (level >= AuthLevel.Supervisor)
                name = lang.EntryString(LanguageIdentifiers.auth_level_supervisor, "Supervisor");
            else
                name = "";
            // An empty name clears the label; otherwise it reads, with the texts given here,
            // "Authentication level: Supervisor".
            label.Text = name.Length == 0 ? "" : lang.EntryString(LanguageIdentifiers.location_authentication_level, "Authentication level") + ": " + name;
            data = this;
        }
    }
}
