/*
 * Component that creates a new IntentManager under the Time license and declares no dependencies
 * on other components.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.EventIntent.Components
{
	public class cIntentManager : FeatureComponent<IntentManager>
	{
		public cIntentManager()
			: base(FeatureLicense.Time)
		{
		}

		protected override void Init(out IntentManager data)
		{
			data = new IntentManager();
		}
	}
}
