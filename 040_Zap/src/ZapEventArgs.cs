/*
 * Immutable event-argument holders: each constructor stores its value or values in a private
 * field, and a read-only property returns that value unchanged. There is no validation, so a null
 * string stays null for the handler. ChannelErrorEventArgs derives from ZyTagEventArgs, so it
 * carries the tag through the base constructor and adds its own reason. ZapClientAdmin holds no
 * state of its own.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Event arguments of the ZapClient events that carry one or two plain values.
    /// </summary>
    public class FailedEventArgs : System.EventArgs
    {
        private string mStrReason;
        public FailedEventArgs(string reason) { mStrReason = reason; }
        public string Reason { get { return mStrReason; } }
    }

    public class ZyTagEventArgs : System.EventArgs
    {
        private string mStrZyTag;
        public ZyTagEventArgs(string zyTag) { mStrZyTag = zyTag; }
        public string ZyTag { get { return mStrZyTag; } }
    }

    /// <summary>
    /// Passes zyTag to the base constructor, so ZyTag comes from ZyTagEventArgs and only Reason is
    /// stored here; a handler written for ZyTagEventArgs also accepts this type.
    /// </summary>
    public class ChannelErrorEventArgs : ZyTagEventArgs
    {
        private string mStrReason;
        public ChannelErrorEventArgs(string zyTag, string reason) : base(zyTag) { mStrReason = reason; }
        public string Reason { get { return mStrReason; } }
    }

    public class InternalErrorEventArgs : System.EventArgs
    {
        private string mStrErrorMsg;
        public InternalErrorEventArgs(string msg) { mStrErrorMsg = msg; }
        public string ErrorMsg { get { return mStrErrorMsg; } }
    }

    public class DebugEventArgs : System.EventArgs
    {
        private string mStrMsg;
        public DebugEventArgs(string msg) { mStrMsg = msg; }
        public string Msg { get { return mStrMsg; } }
    }

    public class ZapclientOutdatedEventArgs : System.EventArgs
    {
        private string mStrRequiredVersion;
        public ZapclientOutdatedEventArgs(string requiredVersion) { mStrRequiredVersion = requiredVersion; }
        public string RequiredVersion { get { return mStrRequiredVersion; } }
    }

    public class ZapUserIDEventArgs : System.EventArgs
    {
        /// <summary>
        /// An int, unlike the other holders, so it defaults to 0 rather than null.
        /// </summary>
        private int mIntZapUserID;
        public ZapUserIDEventArgs(int zapUserID) { mIntZapUserID = zapUserID; }
        public int ZapUserID { get { return mIntZapUserID; } }
    }

    public class QueuenameEventArgs : System.EventArgs
    {
        private string mStrQueuename;
        public QueuenameEventArgs(string queuename) { mStrQueuename = queuename; }
        public string Queuename { get { return mStrQueuename; } }
    }

    public class LinkEventArgs : System.EventArgs
    {
        private Link mObjLink;
        public LinkEventArgs(Link link) { mObjLink = link; }
        public Link Link { get { return mObjLink; } }
    }

    /// <summary>
    /// Held by ZapClient while the logged in user has the Admin access level; the Admin* requests
    /// themselves go through ZapClient's methods with a ZapUserID.
    /// </summary>
    public class ZapClientAdmin
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create one; the client argument is
        /// accepted but not stored.
        /// </summary>
        internal ZapClientAdmin(ZapClient client) { }
    }
}
