using System;

namespace Zap
{
    /// <summary>
    /// Contains data for event ChannelDetail
    /// </summary>
    public class ChannelDetailEventArgs : System.EventArgs
    {
        /// <summary>
        /// Stored as given; null is not checked, so ToString and the subclasses' ToString would
        /// throw on a null detail.
        /// </summary>
        private ChannelDetail mObjChannel;

        /// <summary>
        /// Create a new instance of ChannelDetailEventArgs.
        /// </summary>
        /// <param name="objChannel">Channel detail.</param>
        public ChannelDetailEventArgs(ChannelDetail objChannel)
        {
            // The same detail object is shared by every subclass through the Channel property.
            mObjChannel = objChannel;
        }

        /// <summary>
        /// Channel detail.
        /// </summary>
        public ChannelDetail Channel
        {
            get
            {
                return mObjChannel;
            }
        }

        /// <summary>
        /// Gets a string contatining SipTrunk and ZyTag.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text comes entirely from the channel detail's own ToString.
            return Channel.ToString();
        }
    }

    /// <summary>
    /// Contains data for event Offer
    /// </summary>
    public class OfferEventArgs : ChannelDetailEventArgs
    {
        /// <summary>
        /// Set once and never changed afterwards.
        /// </summary>
        private bool mBolPreviouslyOwned;

        /// <summary>
        /// Create a new instance of OfferEventArgs.
        /// </summary>
        /// <param name="objChannel">Channel detail.</param>
        /// <param name="previouslyOwned">Whether channel is available.</param>
        public OfferEventArgs(ChannelDetail objChannel, bool previouslyOwned)
            : base(objChannel)
        {
            // The parameter text says "available", but the stored value is only the caller's flag,
            // returned unchanged by PreviouslyOwned.
            mBolPreviouslyOwned = previouslyOwned;
        }

        /// <summary>
        /// True if channel has already been transferred.
        /// </summary>
        public bool PreviouslyOwned
        {
            get
            {
                return mBolPreviouslyOwned;
            }
        }

        /// <summary>
        /// Gets a string contatining SipTrunk and ZyTag.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Channel.ToString();
        }
    }

    /// <summary>
    /// Contains data for event Spy
    /// </summary>
    public class SpyEventArgs : ChannelDetailEventArgs
    {
        /// <summary>
        /// Protected so that SpySuccessEventArgs and SpyFailedEventArgs, which build on this class,
        /// share the same requester field.
        /// </summary>
        protected Destination mObjFromDestination;

        /// <summary>
        /// Create a new instance of SpyEventArgs.
        /// </summary>
        /// <param name="objChannel">Channel detail.</param>
        /// <param name="fromDestination">Entity that requested the spy.</param>
        public SpyEventArgs(ChannelDetail objChannel, Destination fromDestination)
            : base(objChannel)
        {
            // Stored as given; null is allowed and passed through.
            mObjFromDestination = fromDestination;
        }

        /// <summary>
        /// Entity that is requesting the spy.
        /// </summary>
        public Destination FromDestination
        {
            get
            {
                return mObjFromDestination;
            }
        }

        /// <summary>
        /// Gets a string contatining SipTrunk and ZyTag.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Same text as the base class; the requester and the spy mode do not appear in it.
            return Channel.ToString();
        }
    }

    /// <summary>
    /// Contains data for event SpySuccess
    /// </summary>
    public class SpySuccessEventArgs : SpyEventArgs
    {
        /// <summary>
        /// Fixed at construction; it tells handlers what the spying side may do on this channel.
        /// </summary>
        private SpyMode mEnumSpyMode;

        /// <summary>
        /// Create a new instance of SpySuccessEventArgs.
        /// </summary>
        /// <param name="objChannel">Channel detail.</param>
        /// <param name="fromDestination">Entity that requested the spy.</param>
        /// <param name="spyMode">Whatthe user can do with the spy.</param>
        public SpySuccessEventArgs(ChannelDetail objChannel, Destination fromDestination, SpyMode spyMode)
            : base(objChannel, fromDestination)
        {
            // The channel detail and the requester are kept by the base constructors before this
            // runs.
            mEnumSpyMode = spyMode;
        }

        /// <summary>
        /// Whatthe user can do with the spy.
        /// </summary>
        public SpyMode SpyMode
        {
            get
            {
                return mEnumSpyMode;
            }
        }

        /// <summary>
        /// Gets a string contatining SipTrunk and ZyTag.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Channel.ToString();
        }
    }

    /// <summary>
    /// Contains data for event SpyFailed
    /// </summary>
    public class SpyFailedEventArgs : SpyEventArgs
    {
        /// <summary>
        /// The four failure details are stored as given, with no check or range limit.
        /// </summary>
        private string mStrSpyTag;
        private int mIntSpyClientID;
        private string mStrReason;
        private ChannelTransferResult mEnumResult;

        /// <summary>
        /// Creat a new instance of SpyFailedEventArgs
        /// </summary>
        /// <param name="objChannel">Channel detail.</param>
        /// <param name="fromDestination">Entity that requested the spy.</param>
        /// <param name="spyTag">ZyTag of user or queue to spy upon.</param>
        /// <param name="spyClientID">ID of ZapClient which owns the ZyTag.</param>
        /// <param name="reason">Reason that the spy could not take place.</param>
        /// <param name="result">Transfer result that the spy could not take place.</param>
        public SpyFailedEventArgs(ChannelDetail objChannel, Destination fromDestination, string spyTag, int spyClientID, string reason, ChannelTransferResult result)
            : base(objChannel, fromDestination)
        {
            // The spy client ID is taken as given; zero and negative values are not rejected.
            mStrSpyTag = spyTag;
            mIntSpyClientID = spyClientID;
            mStrReason = reason;
            // The failure is expressed with the transfer result type, so handlers can test it in
            // the same way as transfer results.
            mEnumResult = result;
        }

        /// <summary>
        /// ZyTag of user or queue to spy upon.
        /// </summary>
        public string SpyTag
        {
            get
            {
                return mStrSpyTag;
            }
        }
        /// <summary>
        /// ID of ZapClient to spy upon.
        /// </summary>
        public int SpyClientID
        {
            get
            {
                return mIntSpyClientID;
            }
        }

        /// <summary>
        /// Reason that the spy could not take place.
        /// </summary>
        public string Reason
        {
            get
            {
                return mStrReason;
            }
        }

        /// <summary>
        /// Transfer result that the spy could not take place.
        /// </summary>
        public ChannelTransferResult Result
        {
            get
            {
                return mEnumResult;
            }
        }

        /// <summary>
        /// Gets a string contatining SipTrunk and ZyTag.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the channel appears in the text; the tag, the reason and the result are left
            // out.
            return Channel.ToString();
        }
    }

    /// <summary>
    /// Contains data for ChannelTransfer event.
    /// </summary>
    public class ChannelTransferEventArgs : System.EventArgs
    {
        /// <summary>
        /// Protected so ChannelDialEventArgs can read the fields directly in its overrides.
        /// </summary>
        protected Channel mObjChannel;
        protected Destination mObjDestination;
        protected int mIntZapUserID;
        protected string mStrUsername;
        protected TransferType mEnumTransfertype;
        /// <summary>
        /// Empty, not null, when constructed from ChannelDialEventArgs, which always passes "".
        /// </summary>
        protected string mStrTargetUri;
        protected int mIntReceivingZapUser;

        /// <summary>
        /// Creates a new instance of ChannelTransferEventArgs
        /// </summary>
        /// <param name="objChannel">Channel.</param>
        /// <param name="destination">Destination to transfer to.</param>
        /// <param name="zapuserid">User transferring the call.</param>
        /// <param name="username">Friendly name of the user transferring the call.</param>
        /// <param name="transfertype">Type of transfer command.</param>
        /// <param name="targetUri">URI of device to transfer call to.</param>
        /// <param name="recvZapUser">ID of user channel is transferring to.</param>
        public ChannelTransferEventArgs(Channel objChannel, Destination destination, int zapuserid, string username, TransferType transfertype, string targetUri, int recvZapUser)
        {
            // Every argument is stored as given, with no null or range check.
            mObjChannel = objChannel;
            mObjDestination = destination;
            mIntZapUserID = zapuserid;
            mStrUsername = username;
            mEnumTransfertype = transfertype;
            mStrTargetUri = targetUri;
            mIntReceivingZapUser = recvZapUser;
        }
        /// <summary>
        /// Internal form that builds the Destination from a trunk and an extension, so the wire
        /// fields can be passed without making a Destination first.
        /// </summary>
        internal ChannelTransferEventArgs(Channel objChannel, string siptrunk, string extension, int zapuserid, string username, TransferType transfertype, string targetUri, int recvZapUser)
        {
            mObjChannel = objChannel;
            // A new Destination is always made, even when both strings are null or empty.
            mObjDestination = new Destination(siptrunk, extension);
            mIntZapUserID = zapuserid;
            mStrUsername = username;
            mEnumTransfertype = transfertype;
            mStrTargetUri = targetUri;
            mIntReceivingZapUser = recvZapUser;
        }
        /// <summary>
        /// Channel.
        /// </summary>
        public virtual Channel Channel
        {
            get
            {
                return mObjChannel;
            }
        }


        /// <summary>
        /// ZyTag of the channel.
        /// </summary>
        public virtual string ZyTag
        {
            // Throws if the channel was null, because it reads ZyTag through the channel without
            // checking.
            get
            {
                return mObjChannel.ZyTag;
            }
        }

        /// <summary>
        /// Destination to transfer to.
        /// </summary>
        public virtual Destination Destination
        {
            get
            {
                return mObjDestination;
            }
        }

        /// <summary>
        /// ID of user transferring the call.
        /// </summary>
        public virtual int ZapUserID
        {
            get
            {
                return mIntZapUserID;
            }
        }

        /// <summary>
        /// Friendly name of the user transferring the call.
        /// </summary>
        public virtual string Username
        {
            get
            {
                return mStrUsername;
            }
        }

        /// <summary>
        /// Type of transfer command
        /// </summary>
        public virtual TransferType TransferType
        {
            get
            {
                return mEnumTransfertype;
            }
        }
        /// <summary>
        /// URI of device to transfer call to.
        /// </summary>
        public virtual string TargetUri
        {
            get
            {
                return mStrTargetUri;
            }
        }
        /// <summary>
        /// ID of user channel is transferring to
        /// </summary>
        public virtual int ReceivingUser
        {
            get
            {
                return mIntReceivingZapUser;
            }
        }
    }
    /// <summary>
    /// Contains data for TransferFailed event.
    /// </summary>
    public class TransferFailedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds a ChannelTransferEventArgs so that the shared transfer fields are stored, and read
        /// back, in one place.
        /// </summary>
        protected ChannelTransferEventArgs mObjTransferArg;
        protected ChannelTransferResult mEnumResult;
        protected string mStrSipResponse;

        /// <summary>
        /// Creates a new instance of TransferFailedEventArgs.
        /// </summary>
        /// <param name="objChannel">Channel.</param>
        /// <param name="destination">Destination channel was trying to transfer to.</param>
        /// <param name="zapuserid">ID of user who was trying to transfer.</param>
        /// <param name="username">Friendly name of user who was trying to transfer.</param>
        /// <param name="result">Whether transfer was successful, if not, why not.</param>
        /// <param name="transfertype">Type of transfer attempted.</param>
        /// <param name="sipResponse">Sip response from client if applicable.</param>
        /// <param name="targetUri">URI of client to transfer call to.</param>
        /// <param name="recvZapUser">ID of user channel is transferring to.</param>
        public TransferFailedEventArgs(Channel objChannel, Destination destination, int zapuserid, string username, ChannelTransferResult result, TransferType transfertype, string sipResponse, string targetUri, int recvZapUser)
        {
            // Only the result and the SIP response are kept apart from the wrapped transfer
            // arguments.
            mObjTransferArg = new ChannelTransferEventArgs(objChannel, destination, zapuserid,username, transfertype, targetUri, recvZapUser);
            mEnumResult = result;
            mStrSipResponse = sipResponse;
        }
        /// <summary>
        /// Internal form matching ChannelTransferEventArgs: the Destination is built from the trunk
        /// and extension strings.
        /// </summary>
        internal TransferFailedEventArgs(Channel objChannel, string siptrunk, string extension, int zapuserid, string username, ChannelTransferResult result, TransferType transfertype, string sipResponse, string targetUri, int recvZapUser)
        {
            // The Destination is built here and passed to the public transfer constructor, so both
            // forms end up with the same stored data.
            mObjTransferArg = new ChannelTransferEventArgs(objChannel, new Destination(siptrunk, extension), zapuserid, username, transfertype, targetUri, recvZapUser);
            mEnumResult = result;
            mStrSipResponse = sipResponse;
        }
        /// <summary>
        /// Channel that transfer failed.
        /// </summary>
        public virtual Channel Channel
        {
            get
            {
                return mObjTransferArg.Channel;
            }
        }


        /// <summary>
        /// ZyTag of the channel that transfer failed.
        /// </summary>
        public virtual string ZyTag
        {
            // Forwards to the wrapped arguments, so it throws in the same way when the channel is
            // null.
            get
            {
                return mObjTransferArg.ZyTag;
            }
        }

        /// <summary>
        /// Destination channel was trying to transfer to.
        /// </summary>
        public virtual Destination Destination
        {
            get
            {
                return mObjTransferArg.Destination;
            }
        }

        /// <summary>
        /// ID of user who was trying to transfer.
        /// </summary>
        public virtual int ZapUserID
        {
            get
            {
                return mObjTransferArg.ZapUserID;
            }
        }

        /// <summary>
        /// Friendly name of user who was trying to transfer.
        /// </summary>
        public virtual string Username
        {
            get
            {
                return mObjTransferArg.Username;
            }
        }

        /// <summary>
        /// Result of the transfer attempt. Shows why failure occured.
        /// </summary>
        public virtual ChannelTransferResult Result
        {
            get
            {
                return mEnumResult;
            }
        }

        /// <summary>
        /// SIP result probably associated with ZapClient-caused EndpointInUse error 
        /// </summary>
        public virtual string SipResponse
        {
            // Stored as given and may be null when no SIP response applies to the failure.
            get
            {
                return mStrSipResponse;
            }
        }

        /// <summary>
        /// Type of transfer attempted.
        /// </summary>
        public virtual TransferType TransferType
        {
            get
            {
                return mObjTransferArg.TransferType;
            }
        }

        /// <summary>
        /// URI of client tp transfer call to, in the case of ClientToClient
        /// </summary>
        public virtual string TargetUri
        {
            // Read from the wrapped transfer arguments, not stored on this class.
            get
            {
                return mObjTransferArg.TargetUri;
            }
        }

        /// <summary>
        /// ID of user channel is transferring to
        /// </summary>
        public virtual int ReceivingUser
        {
            get
            {
                return mObjTransferArg.ReceivingUser;
            }
        }
    }

    /// <summary>
    /// Contains data for CallOfferFailed event.
    /// </summary>
    public class CallOfferFailedEventArgs : ChannelDetailEventArgs
    {
        /// <summary>
        /// Both values are stored as given; the result and the reason are not checked against each
        /// other.
        /// </summary>
        private ChannelTransferResult mEnumResult;
        private string mStrReason;


        /// <summary>
        /// Creates a new instance of CallOfferfailedEventArgs
        /// </summary>
        /// <param name="objChannel">Channel that could not be monitiored.</param>
        /// <param name="result">Reason that call offer failed in terms of transfer results</param>
        /// <param name="reason">Written reason that call offer failed</param>
        public CallOfferFailedEventArgs(ChannelDetail objChannel, ChannelTransferResult result, string reason)
            : base(objChannel)
        {
            // The channel detail is held by the base class, which supplies Channel and ToString.
            mEnumResult = result;
            mStrReason = reason;
        }

        /// <summary>
        /// Reason that call offer failed in terms of transfer results
        /// </summary>
        public ChannelTransferResult Result
        {
            get
            {
                return mEnumResult;
            }
        }

        /// <summary>
        /// Written reason that call offer failed
        /// </summary>
        public string Reason
        {
            get
            {
                return mStrReason;
            }
        }


        /// <summary>
        /// Contatins the channel description.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the channel text appears; the failure result and reason are left out.
            return Channel.ToString();
        }
    }

    /// <summary>
    /// Contains data for ChannelDial event.
    /// </summary>
    public class ChannelDialEventArgs : ChannelTransferEventArgs
    {
        /// <summary>
        /// Holds the side that asked for the dial; the dialled destination is kept in the base
        /// class's mObjDestination.
        /// </summary>
        protected Destination mObjFromDestination;
       
        /// <summary>
        /// Create a new instance of ChannelDialEventArgs.
        /// </summary>
        /// <param name="objChannel">Channel dialing;</param>
        /// <param name="fromDestination">User or queue that initiated dial request</param>
        /// <param name="toDestination">Destination dialed</param>
        /// <param name="zapuserid">Zap user dialing</param>
        /// <param name="username">Friendly name of user dialing.</param>
        /// <param name="recvZapUser">ID of user channel is transferring to.</param>
        public ChannelDialEventArgs(Channel objChannel, Destination fromDestination, Destination toDestination, int zapuserid, string username, int recvZapUser) :
            base(objChannel, toDestination, zapuserid, username, TransferType.Unknown, "", recvZapUser)
        {
            mObjFromDestination = fromDestination;
        }

        /// <summary>
        /// Internal form that builds both Destinations from wire strings: the to side in the base
        /// class and the from side here.
        /// </summary>
        internal ChannelDialEventArgs(Channel objChannel, string siptrunk, string extension, int zapuserid, string username,
            string fromTrunk, string fromExten, int recvZapUser)
            : base(objChannel, siptrunk, extension, zapuserid, username, TransferType.Unknown, "", recvZapUser)
        {
            // A new Destination is always made, even from null or empty strings, so Origination is
            // never null on this path.
            mObjFromDestination = new Destination(fromTrunk, fromExten);
        }

        /// <summary>
        /// Channel that is being dialed.
        /// </summary>
        public override Channel Channel
        {
            // These overrides return the same fields the base class does; only the summaries
            // differ.
            get
            {
                return mObjChannel;
            }
        }


        /// <summary>
        /// ZyTag of the channel being dialed.
        /// </summary>
        public override string ZyTag
        {
            get
            {
                // Throws when the channel is null, as in the base class.
                return mObjChannel.ZyTag;
            }
        }

        /// <summary>
        /// Extension of user or queue that initiated dial request
        /// </summary>
        public Destination Origination
        {
            get
            {
                // When built through the public constructor this can be null if fromDestination
                // was null.
                return this.mObjFromDestination;
            }
        }
        /// <summary>
        /// Extension that user dialled.
        /// </summary>
        public override Destination Destination
        {
            get
            {
                return mObjDestination;
            }
        }

        /// <summary>
        /// ID of user sending dial request.
        /// </summary>
        public override int ZapUserID
        {
            get
            {
                return mIntZapUserID;
            }
        }

        /// <summary>
        /// Name of user sending dial request.
        /// </summary>
        public override string Username
        {
            get
            {
                return mStrUsername;
            }
        }

        /// <summary>
        /// ID of user channel is transferring to
        /// </summary>
        public override int ReceivingUser
        {
            get
            {
                // Calls the base getter and gives the same value as the stored receiving user.
                return base.ReceivingUser;
            }
        }
    }
}
