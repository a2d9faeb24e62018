/*
 * Declares what a LocationSettings component depends on before it provides its value through
 * Init's out parameter. The constructor registers six requirements: four pre-components (MiscData,
 * Controller, cAutoupdateRun and IniData) and two backend components (LanguageProvider and
 * ConfReader).
 */
namespace Brivevan.Cs.App.Zydesk.Features.Location.Components
{
    using Controller = Brivevan.Cs.App.Zydesk.Controller.Controller;
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.App.Zydesk.Features.Location;
    using Brivevan.Cs.App.Zydesk.Features.Language;
    using Brivevan.Cs.App.Zydesk.Features.Language.Components;
    using Brivevan.Cs.App.Zydesk.Components;
    using Brivevan.Cs.App.Zydesk.Controller.Components;
    using Brivevan.Cs.App.Zydesk.Ini;
    using Brivevan.Cs.App.Zydesk.Ini.Components;
    using Brivevan.Cs.App.Zydesk.Misc;
    using Brivevan.Cs.App.Zydesk.Misc.Component;
    using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;

    using Brivevan.Cs.Lib.Controller;
    using Brivevan.Cs.Lib.Configuration;

	/// <summary>
	/// Component that creates a LocationSettings.
	/// </summary>
	internal class cLocationSettings : BackendComponent<LocationSettings>
    {
		/// <summary>
		/// Constructor.
		/// </summary>
        public cLocationSettings()
		{
			RequirePreComponent<MiscData, cMiscData>();
            RequireBackendComponent<LanguageProvider, cLanguageProvider>();
            // Controller resolves through the alias at the top of the file to the Zydesk
            // Controller class, which keeps it apart from the Lib controller namespace that is
            // also imported.
            RequirePreComponent<Controller, cController>();
            // cAutoupdateRun is given as both the provided type and the component type.
            RequirePreComponent<cAutoupdateRun, cAutoupdateRun>();
            RequirePreComponent<IniData, cIniData>();
            RequireBackendComponent<ConfReader, cConfReader>();
        }

		/// <summary>
		/// Provides the LocationSettings.
		/// </summary>
		/// <param name="data">The LocationSettings to be provided</param>
		protected override void Init(out LocationSettings data)
		{
            data = null;
        }
	}
}
