/*
 * Raises the shared UserAlternativeRights object to CanReadWrite when this Switch-licensed
 * component initialises; the constructor requires the rights component first, so GetArgument
 * returns the built instance that is changed.
 */
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cUserAlternativeRightsSwitch : FeatureComponent<cUserAlternativeRightsSwitch>
	{
		public cUserAlternativeRightsSwitch()
			: base(FeatureLicense.Switch)
		{
			RequireFeatureComponent<UserAlternativeRights, cUserAlternativeRights>();
		}

		protected override void Init(out cUserAlternativeRightsSwitch data)
		{
			data = this;
			UserAlternativeRights alternativerights = GetArgument<UserAlternativeRights>();
			alternativerights.UserRights = UserAlternativeRights.Rights.CanReadWrite;
		}
	}
}
