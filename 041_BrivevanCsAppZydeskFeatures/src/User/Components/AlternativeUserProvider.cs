/*
 * Supplies a grid column with the UserBase of a user's alternate account, looked up by the
 * alternate's ADn through the injected UserBaseProvider, or UserBase.Empty when no ADn is set.
 */
using System;

using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    class AlternativeUserProvider : IGridColumnDataProvider<User, UserBase>
    {
        private UserBaseProvider userbaseprovider;

        public AlternativeUserProvider(UserBaseProvider userbaseprovider)
        {
            this.userbaseprovider = userbaseprovider;
        }

        public IGridColumnDataProvider<User, UserBase> Clone()
        {
            throw new NotImplementedException();
        }

        public UserBase Request(User t)
        {
            if (t.UserAlt.HasADn) { return userbaseprovider.GetUserBaseFromDn(t.UserAlt.ADn); }
            else return UserBase.Empty;
        }


        public UserBase RequestPeriodsShown(User t)
        {
            throw new NotImplementedException("Method not implemented");
        }

        /// <summary>
        /// Updates reuse the same lookup as Request; the request arguments are ignored.
        /// </summary>
        public UserBase RequestForUpdate(User t, GridDataRequestArgs<User> e) => Request(t);


        /// <summary>
        /// Reports a length of one for every user, whatever its data.
        /// </summary>
        public int ExpandedLength(User t) => 1;
    }
}
