/*
 * Extends ConfReader to read the sametime.presence section on the first call and cache it in a
 * static field; later calls return that cached section whatever reader is passed.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Zydesk.Sametime
{
    public static class Extension
    {
        #region Sametime config
        static ConfSection<ConfSametime> sametimeconfsection;


        public static ConfSection<ConfSametime> GetSametimeConfig(this ConfReader reader)
        {
            if (sametimeconfsection == null)
                sametimeconfsection = reader.Read<ConfSametime>("sametime.presence", true);

            return sametimeconfsection;
        }
        #endregion
    }
}
