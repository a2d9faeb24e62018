using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.User.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// The PBX this client works against and the phone type that goes with it, as resolved once at
    /// start by cUserPbxProvider.
    /// </summary>
    public class UserPbxProvider
    {
        public UserPbxProvider(Pbx pbx, PhoneType phoneType)
        {
            Pbx = pbx;
            PhoneType = phoneType;
        }

        public Pbx Pbx { get; private set; }

        public PhoneType PhoneType { get; private set; }
    }
}
