/*
 * Holds a single read or read-write right setting, which can be changed through UserRights.
 */
namespace Brivevan.Cs.App.Zydesk.Features.User
{
    public class UserAlternativeRights
    {
        public enum Rights
        {
            CanRead,
            CanReadWrite
        }

        public UserAlternativeRights()
        {
        }

        /// <summary>
        /// New instances start with read-only access until UserRights is set.
        /// </summary>
        Rights rights = Rights.CanRead;

        public Rights UserRights
        {
            get
            {
                return rights;
            }
            set
            {
                rights = value;
            }
        }
    }

}
