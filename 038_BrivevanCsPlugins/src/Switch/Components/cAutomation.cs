/*
 * Creates the Automation object from the state machine and the switch config, under the Switch
 * Call Center license.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Switch.Components
{
	public class cAutomation : FeatureComponent<Automation>
	{
        /// <summary>
        /// Also declares a backend dependency on the license module map provider, which Init does
        /// not fetch.
        /// </summary>
        public cAutomation() : base(App.Zydesk.FeatureLicense.SwitchCallCenter)
        {
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cSwitchConfig>();
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider, Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
        }

		/// <summary>
		/// Both arguments are fetched and handed straight to the Automation constructor, and no
		/// other setup is done.
		/// </summary>
		protected override void Init (out Automation data)
		{
			var stateMachine = GetArgument<StateMachine.StateMachine>();
			var config = GetArgument<SwitchConfig>();

			data = new Automation(stateMachine, config);
		}
	}
}
