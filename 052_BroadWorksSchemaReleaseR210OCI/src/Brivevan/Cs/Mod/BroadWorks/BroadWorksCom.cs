/*
 * Holds the BroadWorks version and protocol enumerations and static factory methods, each of which
 * returns a client for one release (R14, R17, R20 or R21). Callers choose a release by the method
 * they call.
 */
using System.Xml.Serialization;
using BroadWorksSchema.Release.R14;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.BroadWorks.Com.R14;
using Brivevan.Cs.Mod.BroadWorks.Com.R17;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;

namespace Brivevan.Cs.Mod.BroadWorks
{
    public class BroadWorksCom
    {
        public enum BroadWorksVersion
        {
            R14,
            R17,
            R17Sp2,
            R17Sp4,
            R20,
            R21
        }

        /// <summary>
        /// Transport choice between plain HTTP and CTI.
        /// </summary>
        public enum BroadWorksProtocol
        {
            HTTP,
            CTI
        }

        /// <summary>
        /// Builds a new instance on every call, so callers must keep their own reference if they
        /// want to reuse one client.
        /// </summary>
        public static R14BroadWorksCom GetBroadWorksR14Interface()
        {
            return new R14BroadWorksCom();
        }

        public static R17BroadWorksCom GetBroadWorksR17Interface()
        {
            return new R17BroadWorksCom();
        }

        public static R20BroadWorksCom GetBroadWorksR20Interface()
        {
            return new R20BroadWorksCom();
        }

        public static R21BroadWorksCom GetBroadWorksR21Interface()
        {
            return new R21BroadWorksCom();
        }
    }
}
