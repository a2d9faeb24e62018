using System;

namespace Zap
{
    /// <summary>
    /// Represents a user of any client (Zap or Parlay(Click-to-take))
    /// </summary>
    public class ZapUser
    {
        private int mIntZapUserID;
        private string mStrUsername;
        private string mStrDisplayname;
        private AccessLevel mEnumAccessLevel;
        private Destination mObjDestination;
        private VoiceType mEnumVoiceType;
        private UserState mEnumState;
        private UserMode mEnumMode;
        private bool mBolAllowTransfer;
        private string mStrIP;
        private int mIntPort;
        private ClientType mClientType;
        private string mZapVersion;
        private string mClientVersion;
        private WorkState mObjWorkState;
        private UserChatState mEnumChatState;
        private UserMailState mEnumMailState;
        private UserSocialState mEnumSocialState;
        private string mStrChatUri;
        private bool mBolAllowCallback;
        private string mStrBroadworksExtension;
        private string mStrLyncVoiceExtension;
        private string mStrXmppExtension;


        /// <summary>Don't use. This is only meant for xml serialization.</summary>
        public ZapUser()
        {
            // -1 marks a user not loaded from the database; every default-built instance shares
            // it, so all of them compare equal under Equals and hash alike.
            mIntZapUserID = -1;
            mStrUsername = "";
            mStrDisplayname = "";
            mEnumAccessLevel = AccessLevel.Closed;
            // Destination and WorkState start as empty objects rather than null, so ToString and
            // callers can read State or Extension without a null check.
            mObjDestination = new Destination();
            mEnumVoiceType = VoiceType.Unknown;
            mEnumState = UserState.Unknown;
            mObjWorkState = new WorkState();
            mEnumMode = UserMode.Unknown;
            mBolAllowTransfer = false;
            mStrIP = "";
            mIntPort = -1;
            // Switch is the default client type for an instance built without data, not the type
            // of a real client.
            mClientType = ClientType.Switch;
            // "???" is what ZapVersion and ClientVersion show until real version strings are
            // supplied.
            mZapVersion = "???";
            mClientVersion = "???";
            mEnumChatState = UserChatState.Unknown;
            mEnumMailState = UserMailState.Unknown;
            mEnumSocialState = UserSocialState.Unknown;
            mStrChatUri = "";
            // Callback is allowed by default, unlike transfer, which starts off.
            mBolAllowCallback = true;
            mStrBroadworksExtension = "";
            mStrLyncVoiceExtension = "";
            mStrXmppExtension = "";
        }

        /// <summary>Use SwitchDataHelper.GetZapUser* instead</summary>
        internal ZapUser(int zapuserid, string username, string displayname, AccessLevel access, string siptrunk, string extension, UserState state, UserWorkState workState, string causeText, UserMode mode, bool allowTransfer, string ip, int port, ClientType clientType, UserChatState chatState, string chatUri, bool allowCallback, UserMailState mailState, VoiceType voiceType, UserSocialState socialState, string broadworksExtension, string lyncVoiceExtension, string xmppExtension, string zapVersion, string clientVersion)
        {
            // Every value is stored as given; no argument is checked for null, so a null string
            // here passes through to the getters.
            mIntZapUserID = zapuserid;
            mStrUsername = username;
            mStrDisplayname = displayname;
            mEnumAccessLevel = access;
            // Trunk and extension are wrapped into a new Destination, so the user holds its own
            // Destination object.
            mObjDestination = new Destination(siptrunk, extension);
            mEnumVoiceType = voiceType;
            mEnumState = state;
            // Work state and its cause text are stored together; WorkState is only meaningful
            // while State is Offered or Busy.
            mObjWorkState = new WorkState(workState, causeText);
            mEnumMode = mode;
            mBolAllowTransfer = allowTransfer;
            mStrIP = ip;
            // A port of -1 means the client uses the regular answer and command pages instead of a
            // socket.
            mIntPort = port;
            mClientType = clientType;
            mZapVersion = zapVersion;
            mClientVersion = clientVersion;
            mEnumChatState = chatState;
            mStrChatUri = chatUri;
            mBolAllowCallback = allowCallback;
            mEnumMailState = mailState;
            mEnumSocialState = socialState;
            mStrBroadworksExtension = broadworksExtension;
            mStrLyncVoiceExtension = lyncVoiceExtension;
            mStrXmppExtension = xmppExtension;
        }
        
        /// <summary>Zapuser ID in the database.</summary>
        public int ZapUserID
        {
            get { return mIntZapUserID; }
        }

        /// <summary>Sip username. Always third part of sip address: sip:[user]@server:port</summary>
        public string Username
        {
            get { return mStrUsername; }
        }

        /// <summary>Human readable displayname</summary>
        public string Displayname
        {
            get { return mStrDisplayname; }
        }

        /// <summary>Level of ZapUser access</summary>
        public AccessLevel Access
        {
            get { return mEnumAccessLevel; }
        }

        /// <summary>Current work destination of zapuser. Consists of sip-trunk and extension</summary>
        public Destination Destination
        {
            get { return mObjDestination; }
        }

        /// <summary>Type of voice ZapUser uses to receive calls</summary>
        public VoiceType VoiceType
        {
            get { return mEnumVoiceType; }
        }

        /// <summary>ZapUser State</summary>
        public UserState State
        {
            get { return mEnumState; }
        }
        
        /// <summary>Work State. Only valid when State is Offered or Busy.</summary>
        public WorkState WorkState
        {
            get { return mObjWorkState; }
        }

        /// <summary>ZapUser mode</summary>
        public UserMode Mode
        {
            get { return mEnumMode; }
        }

        /// <summary>Returns true if ZapUser allows not-accept-->transfer</summary>
        public bool AllowTransfer
        {
            get { return mBolAllowTransfer; }
        }

        /// <summary>IP Address of connected client</summary>
        public string IP
        {
            get { return mStrIP; }
        }

        /// <summary>Network port to use for events and commands when communicating. If -1, use regular answer.aspx and commands.aspx</summary>
        public int Port
        {
            get { return mIntPort; }
        }

        /// <summary>Client type. Parlay is for ClickToTake-application as well as a gateway for text chat-interface with ClickToTake</summary>
        public ClientType ClientType
        {
            get { return mClientType; }
        }

        /// <summary>Chat State</summary>
        public UserChatState ChatState
        {
            get { return mEnumChatState; }
        }

        /// <summary>Chat Uri</summary>
        public string ChatUri
        {
            get { return mStrChatUri; }
        }

        /// <summary>Calc availability for callback exceptions</summary>
        public bool AllowCallback
        {
            get { return mBolAllowCallback; }
        }

        /// <summary>Flag for mail notifications</summary>
        public UserMailState MailState
        {
            get { return mEnumMailState; }
        }

        /// <summary>Social media state on zapuser (No,Some)</summary>
        public UserSocialState SocialState
        {
            get { return mEnumSocialState; }
        }

        /// <summary>Extension if zap user is broadworks anywhere</summary>
        public string BroadworksExtension
        {
            get { return mStrBroadworksExtension; }
        }

        /// <summary>Extension if zap user is lync voice enabled</summary>
        public string LyncVoiceExtension
        {
            get { return mStrLyncVoiceExtension; }
        }

        /// <summary>Extension if zap user is xmpp enabled</summary>
        public string XmppExtension
        {
            get { return mStrXmppExtension; }
        }

        /// <summary>Version string of the zap SERVER the client is connected to, as will be returned by Switch.ServerVersion.</summary>
        public string ZapVersion
        {
            get { return mZapVersion; }
        }

        /// <summary>Zap Application client version</summary>
        public string ClientVersion
        {
            get { return mClientVersion; }
        }

        #region Overrides
        /// <summary>Compares ZapUserIDs</summary>
        public override bool Equals(object obj)
        {
            // The exact runtime type must match, so a subclass instance never equals a ZapUser
            // even with the same ID.
            if (obj == null || GetType() != obj.GetType()) return false;
            ZapUser c = (ZapUser)obj;
            // Identity is the database ID alone; two snapshots of one user with different states
            // or names are equal.
            return mIntZapUserID.Equals(c.mIntZapUserID);
        }

        /// <summary>Returns hashcode based on ZapUserID</summary>
        public override int GetHashCode()
        {
            // Hashes on the same ID that Equals compares, so changed state keeps the user in the
            // same hash bucket.
            return mIntZapUserID.GetHashCode();
        }

        /// <summary>Return ID:Displayname(State-WorkState)</summary>
        public override string ToString()
        {
            // Builds "State-WorkState", for example "Busy-Talking", and adds "-admin" for Admin
            // access; the final form is "12:Jane(Busy-Talking-admin)".
            string stateText = mEnumState.ToString() + "-" + mObjWorkState.State.ToString();
            if (mEnumAccessLevel == AccessLevel.Admin) stateText += "-admin";
            return string.Format("{0}:{1}({2})", mIntZapUserID, mStrDisplayname, stateText);
        }
        #endregion
    }
}
