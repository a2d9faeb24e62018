/*
 * Runs an HTTP listener for R14 Xsi events: it pairs R14EventProtocolManager for parsing incoming
 * bodies with an EventSubscriber whose contact URL uses the same listening endpoint.
 */
using System.Net;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event.v1_0
{
    public class R14BwhttpEventManager : BaseBwhttpEventManager<BroadWorksSchema.Release.R14.Event, BroadWorksSchema.Release.R14.EventPackage >
    {
        public R14BwhttpEventManager(BroadWorksConnectConfig connectConfig, IPEndPoint listningAddress, bool allwaysCloseConnection)
            : base(listningAddress.Port, new R14EventProtocolManager(), new EventSubscriber(connectConfig, listningAddress), allwaysCloseConnection)
        {
        }
    }
}
