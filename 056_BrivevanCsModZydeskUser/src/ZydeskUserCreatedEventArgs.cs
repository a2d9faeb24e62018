using System;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    /// <summary>
    /// Provides access to additional infomation of the <see cref="ZydeskUserHandler.Created"/> event of the <see cref="ZydeskUserHandler"/>.
    /// </summary>
    public class ZydeskUserCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the <see cref="ZydeskUser"/> that has recetly been created.
        /// </summary>
        public ZydeskUser ZydeskUser
        {
            // Returns the instance passed to the constructor, so listeners share that object, and
            // may get null.
            get { return this.zydeskUser; }
        }

        // The ZydeskUser that has been recently created.
        private ZydeskUser zydeskUser;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZydeskUserCreatedEventArgs"/> class.
        /// </summary>
        public ZydeskUserCreatedEventArgs(ZydeskUser zydeskUser)
        {
            // The user is stored as given, without a null check.
            this.zydeskUser = zydeskUser;
        }
    }
}
