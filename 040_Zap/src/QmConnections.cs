using System;

namespace Zap
{
    /// <summary>
    /// A set of flags for ZAP's connections to other components.
    /// </summary>
    public class QmConnections
    {
        /// <summary>
        /// Each flag is false unless set through the internal constructor; the type has no setters,
        /// so a value is fixed once built.
        /// </summary>
        private Boolean mBolAsterisk;
        private Boolean mBolLync;
        private Boolean mBolBroadworks;
        private Boolean mBolChat;
        private Boolean mBolMail;
        private Boolean mBolXmpp;
        private Boolean mBolZygo;
        private Boolean mBolServiceMgr;
        private Boolean mBolSocial;

        /// <summary>
        /// A default instance reports every connection as down.
        /// </summary>
        public QmConnections() { }

        /// <summary>
        /// All nine flags are positional Booleans of one type, so swapping two arguments compiles
        /// silently; keep caller order matched to this list.
        /// </summary>
        internal QmConnections(Boolean asterisk,
                                Boolean lync,
                                Boolean broadworks,
                                Boolean chat,
                                Boolean mail,
                                Boolean xmpp,
                                Boolean zygo,
                                Boolean sm,
                                Boolean social)
        {
            mBolAsterisk = asterisk;
            mBolLync = lync;
            mBolBroadworks = broadworks;
            mBolChat = chat;
            mBolMail = mail;
            mBolXmpp = xmpp;
            mBolZygo = zygo;
            // The parameter sm feeds ServiceMgr.
            mBolServiceMgr = sm;
            mBolSocial = social;
        }

        ///<summary>Connection to the Asterisk MCG</summary>
        public Boolean Asterisk { get { return mBolAsterisk; } }

        ///<summary>Connection to Microsoft Lync</summary>
        public Boolean Lync { get { return mBolLync; } }

		///<summary>Connection to Broadworks</summary>
		public Boolean Broadworks { get { return mBolBroadworks; } }

        ///<summary>Connection to the Unified chat server</summary>
        public Boolean Chat { get { return mBolChat; } }

        ///<summary>Connection to the Unified mail server</summary>
        public Boolean Mail { get { return mBolMail; } }

        ///<summary>Connection to the Unified XMPP server</summary>
        public Boolean Xmpp { get { return mBolXmpp; } }

        ///<summary>Internal use only.</summary>
        public Boolean Zygo { get {return mBolZygo; } }

        ///<summary>Internal use only.</summary>
        public Boolean ServiceMgr { get { return mBolServiceMgr; } }

        ///<summary>Connection to the social media component</summary>
        public Boolean Social { get { return mBolSocial; } }
    }
}
