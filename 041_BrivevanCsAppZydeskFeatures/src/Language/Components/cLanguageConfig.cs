/*
 * Builds the backend LanguageConfig on top of the LanguageProvider component. It then replaces the
 * controller's restart-required message with its translation.
 */
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Language.Components
{
	public class cLanguageConfig : BackendComponent<Config.LanguageConfig>
	{
		public cLanguageConfig() : base()
		{
			this.RequireBackendComponent<LanguageProvider, cLanguageProvider>();
			this.RequirePreComponent<Controller.Controller, Controller.Components.cController>();
		}

		protected override void Init(out Config.LanguageConfig data)
		{
			LanguageProvider langprovider = this.GetArgument<LanguageProvider>();
			data = new Config.LanguageConfig(langprovider);
			Controller.Controller ctrl = this.GetArgument<Controller.Controller>();
            // Passing the current message as the default means a missing translation leaves it
            // unchanged.
            ctrl.RestartRequiredString = data.EntryString(LanguageIdentifiers.manual_restart_required, ctrl.RestartRequiredString);
		}
	}
}
