/*
 * Builds the event-intent configuration. The constructor names the Time license and the two
 * components it depends on, and Init fetches their instances with GetArgument to construct the
 * EventIntentConfig that hooks the intent editor into the configuration.
 */
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.EventIntent.Config;

namespace Brivevan.Cs.App.Zydesk.Features.EventIntent.Components
{
	public class cEventIntentConfig : FeatureComponent<EventIntentConfig>
	{
		public cEventIntentConfig()
			: base(FeatureLicense.Time)
		{
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
			RequireFeatureComponent<IntentManager, cIntentManager>();
		}

		protected override void Init(out EventIntentConfig data)
		{
			ConfiguratorController<ConfigEndpoint, ConfigIDs> configctrl = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
			IntentManager intentmanager = GetArgument<IntentManager>();
			data = new EventIntentConfig(configctrl, intentmanager);
		}
	}
}
