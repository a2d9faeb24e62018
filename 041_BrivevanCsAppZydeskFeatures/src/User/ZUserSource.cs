using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// The directory entry of the user who logged in, and the user provider it was read from.
    /// </summary>
    public class ZUserSource
    {
        public ZUserSource(UserProvider userProvider, ZydeskUser zydeskUser)
        {
            UserProvider = userProvider;
            if (zydeskUser != null && !string.IsNullOrEmpty(zydeskUser.Dn))
            {
                LoggedIn = userProvider.GetUserFromDn(zydeskUser.Dn);
                userProvider.SetUsrDnAndIsAdmin(zydeskUser.Dn, zydeskUser.ActiveAuthLevel >= Brivevan.Cs.Lib.Configuration.AuthLevel.Administrator);
            }
        }

        public UserProvider UserProvider { get; private set; }

        public Brivevan.Cs.Mod.User.User LoggedIn { get; private set; }

        public bool IsLoggedIn
        {
            get { return LoggedIn != null; }
        }
    }
}
