/*
 * Supplies grid column values for user rows by handing back each row's user object unchanged, both
 * on first request and on update. The clone is a fresh instance because the provider keeps no
 * state. The same namespace also declares a minimal exception type that carries only a message.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    class ZUserColumnDataProvider : IGridColumnDataProvider<Brivevan.Cs.Mod.User.User, Brivevan.Cs.Mod.User.User>
    {
        /// <summary>
        /// The cell value is the row object itself, so the column painter receives the full user
        /// and reads whatever fields it needs.
        /// </summary>
        public Brivevan.Cs.Mod.User.User Request(Brivevan.Cs.Mod.User.User user)
        {
            return user;
        }

        public Brivevan.Cs.Mod.User.User RequestPeriodsShown(Brivevan.Cs.Mod.User.User user)
        {
            throw new NotImplementedException("Method not implemented");
        }

        public Brivevan.Cs.Mod.User.User RequestForUpdate(Brivevan.Cs.Mod.User.User user, GridDataRequestArgs<Brivevan.Cs.Mod.User.User> args)
        {
            return user;
        }

        /// <summary>
        /// Every user reports an expanded length of one.
        /// </summary>
        public int ExpandedLength(Brivevan.Cs.Mod.User.User user)
        {
            return 1;
        }

        /// <summary>
        /// No fields exist to copy, so a new instance is equivalent to the original.
        /// </summary>
        public IGridColumnDataProvider<Brivevan.Cs.Mod.User.User, Brivevan.Cs.Mod.User.User> Clone()
        {
            return new ZUserColumnDataProvider();
        }
    }

    class InitialException : Exception
    {
        public InitialException(String message) : base(message)
        {

        }
    }
}
