/*
 * Pairs a user with the leg they ride on. Guests sort by the user's display name only, so
 * direction does not affect the order.
 */
using System;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public struct TripGuest : IComparable<TripGuest>
    {
        public UserBase user;
        public TripDrive.Direction direction;

        #region IComparable<TripGuest> Members

        int IComparable<TripGuest>.CompareTo(TripGuest other)
        {
            return user.DisplayName.CompareTo(other.user.DisplayName);
        }

        #endregion
    }
}
