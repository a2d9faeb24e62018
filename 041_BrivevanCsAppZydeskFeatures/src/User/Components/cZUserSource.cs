using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    /// <summary>
    /// Looks up the logged-in user in the directory. Without that entry the start cannot go on,
    /// so the component then aborts.
    /// </summary>
    public class cZUserSource : BackendComponent<ZUserSource>
    {
        public cZUserSource()
        {
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
        }

        protected override void Init(out ZUserSource data)
        {
            ZydeskUserIdentifier identifier = GetArgument<ZydeskUserIdentifier>();
            data = new ZUserSource(GetArgument<UserProvider>(), identifier.ZydeskUser);
            if (!data.IsLoggedIn)
            {
                Log.LogErrorTopLevel("cZUserSource", "The logged-in user " + identifier.ZydeskUser?.Dn + " is not in the user directory");
                data = null;
            }
        }
    }
}
