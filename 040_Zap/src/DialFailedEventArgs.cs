/*
 * Reports a failed dial. It builds on TransferFailedEventArgs, which receives the target
 * destination, user, result and SIP response, and it adds an origination destination and a reason.
 * The public constructor takes ready-made Destination objects, while the internal one takes trunk
 * and extension strings and builds the origin Destination itself. Both constructors fix the
 * transfer type to TransferType.Unknown. The overridden properties mostly read through the
 * inherited mObjTransferArg, with Result and SipResponse taken straight from inherited fields.
 */
using System.Linq;

namespace Zap
{
    /// <summary>
    /// Provides data for the DialFailed event.
    /// </summary>
    public class DialFailedEventArgs : TransferFailedEventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public DialFailedEventArgs(
            Channel objChannel,
            Destination fromDestination,
            Destination toDestination,
            int zapuserid,
            string username,
            ChannelTransferResult result,
            string sipResponse,
            int recvZapUser,
            string reason)
            : base(objChannel, toDestination, zapuserid, username, result, TransferType.Unknown, sipResponse, "", recvZapUser)
        {
            // The origin is kept here because the base constructor only receives the target
            // destination.
            mObjFromDestination = fromDestination;
            mStrReason = reason;
        }

        internal DialFailedEventArgs(
            Channel objChannel,
            string toTrunk,
            string toExtension,
            int zapuserid,
            string username,
            string fromtrunk,
            string fromExten,
            ChannelTransferResult result,
            string sipResponse,
            int recvZapUser,
            string reason)
            : base(objChannel, toTrunk, toExtension, zapuserid, username, result, TransferType.Unknown, sipResponse, "", recvZapUser)
        {
            // Builds the origin from the raw trunk and extension strings. The target strings go to
            // the matching base overload instead.
            mObjFromDestination = new Destination(fromtrunk, fromExten);
            mStrReason = reason;
        }

        #endregion

        protected Destination mObjFromDestination;
        protected string mStrReason;

	//-------------- properties --------------//
        #region "Properties"

        public override Channel Channel
        {
            // Reads through the inherited mObjTransferArg instead of a field in this class, so the
            // value depends on how the base constructor filled that object.
            get { return mObjTransferArg.Channel; }
        }

        public override string ZyTag
        {
            get { return mObjTransferArg.ZyTag; }
        }

        /// <summary>
        /// The dial's starting point. Destination, inherited from TransferFailedEventArgs, is the
        /// target.
        /// </summary>
        public Destination Origination
        {
            get { return mObjFromDestination; }
        }

        public string Reason
        {
            get { return mStrReason; }
        }

        // from TransferFailedEventArgs
        public override Destination Destination
        {
            get { return mObjTransferArg.Destination; }
        }

        public override int ZapUserID
        {
            get { return mObjTransferArg.ZapUserID; }
        }

        public override string Username
        {
            get { return mObjTransferArg.Username; }
        }

        /// <summary>
        /// Comes from the inherited mEnumResult field, while Channel, ZapUserID and Username come
        /// from mObjTransferArg.
        /// </summary>
        public override ChannelTransferResult Result
        {
            get { return mEnumResult; }
        }

        public override string SipResponse
        {
            get { return mStrSipResponse; }
        }

        /// <summary>
        /// Returns the base getter's value unchanged. It holds the recvZapUser argument passed to
        /// the base constructor.
        /// </summary>
        public override int ReceivingUser
        {
            get { return base.ReceivingUser; }
        }

        #endregion
    }
}
