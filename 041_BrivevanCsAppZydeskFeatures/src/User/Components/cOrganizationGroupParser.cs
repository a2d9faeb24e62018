/*
 * Creates the session's OrganizationGroupParser from the active profile's id, which it takes from
 * the required profile provider when the login component is initialized.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	public class cOrganizationGroupParser : LoginComponent<OrganizationGroupParser>
	{
		public cOrganizationGroupParser()
		{
			RequireBackendComponent<ProfileProvider, License.Components.cProfileProvider>();
		}
		protected override void Init(out OrganizationGroupParser data)
		{
			var profileProvider = GetArgument<ProfileProvider>();
			// ProfileId is read through .Value, so an active profile that has an id must exist at
			// this point.
			data = new OrganizationGroupParser(profileProvider.ActiveProfile.ProfileId.Value);
		}
	}
}
