/*
 * Defines the call-control request bodies. Each class passes its request type to the ZyBWRequest
 * base constructor and returns a fixed BaseUrl under /CallControl. Its public properties become
 * the XML body that the base serializes and posts.
 */
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
    /// <summary>
    /// The class name differs from its request type and path: it sends PickupOtherUsersCall to
    /// /CallControl/PickupOtherUsersCall.
    /// </summary>
    public class DirectOtherUsersCallRequest : ZyBWRequest
    {
        public DirectOtherUsersCallRequest() : 
            base(ZyBWRequestType.PickupOtherUsersCall)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallControl/PickupOtherUsersCall"; }
        }

        public string UserID { get; set; }
        public string AddressOfRingingCall { get; set; }
    }

    /// <summary>
    /// Abstract base for requests that act on one call of one user. Subclasses inherit UserID and
    /// CallID, and the serializer writes these together with the subclass's own properties.
    /// </summary>
    public abstract class UserCallIDBaseRequest : ZyBWRequest
    {
        protected UserCallIDBaseRequest(ZyBWRequestType type)
            : base(type)
        {
        }

        public string UserID { get; set; }
        public string CallID { get; set; }
    }

    public class TransmitDTMFRequest : UserCallIDBaseRequest
    {
        public TransmitDTMFRequest()
            : base(ZyBWRequestType.TransmitDTMF)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallControl/TransmitDtmf"; }
        }

        public string DTMFTones { get; set; }
    }

    public class ConsultTransferRequest : UserCallIDBaseRequest
    {
        public ConsultTransferRequest()
            : base(ZyBWRequestType.ConsultTransfer)
        {
        }

        public override string BaseUrl
        {
            get { return "/CallControl/ConsultTransfer"; }
        }

        /// <summary>
        /// Sent next to the inherited CallID, so a consult-transfer body carries two call
        /// identifiers.
        /// </summary>
        public string TransferCallID { get; set; }
    }
}
