/*
 * Creates the session's GroupParser, keyed by the id of the active profile, which it reads from
 * the required profile provider when the login component is initialized.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    public class cGroupParser : LoginComponent<GroupParser>
    {
        public cGroupParser()
        {
            RequireBackendComponent<ProfileProvider, License.Components.cProfileProvider>();
        }
        protected override void Init(out GroupParser data)
        {
            var profileProvider = GetArgument<ProfileProvider>();
            // ProfileId is read through .Value, so an active profile that has an id must exist
            // when Init runs.
            data = new GroupParser(profileProvider.ActiveProfile.ProfileId.Value);
        }
    }
}
