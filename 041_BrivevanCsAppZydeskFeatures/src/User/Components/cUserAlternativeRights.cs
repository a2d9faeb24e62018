/*
 * Supplies a default-constructed UserAlternativeRights object under the Time license, with no
 * prerequisites, for the rights switch to adjust.
 */
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cUserAlternativeRights : FeatureComponent<UserAlternativeRights>
	{
		public cUserAlternativeRights()
			: base(FeatureLicense.Time)
		{
		}

		protected override void Init(out UserAlternativeRights data)
		{
			data = new UserAlternativeRights();
		}
	}
}
