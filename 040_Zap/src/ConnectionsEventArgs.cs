/*
 * Takes a snapshot of which connection kinds are available, copying nine boolean flags out of a
 * QmConnections object at construction. Since bools are copied by value, later changes to the
 * source object do not show up in an existing instance. ToString returns a fixed label instead of
 * listing the flags.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the ConnectionsChanged event.
    /// </summary>
    public class ConnectionsEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public ConnectionsEventArgs(QmConnections connections)
        {
            // Every flag is read from connections right away, so a null argument throws
            // NullReferenceException before any field is set. After this the object no longer
            // holds a reference to the QmConnections instance.
            mBolAsterisk = connections.Asterisk;
            mBolLync = connections.Lync;
            mBolBroadworks = connections.Broadworks;
            mBolChat = connections.Chat;
            mBolMail = connections.Mail;
            mBolXmpp = connections.Xmpp;
            mBolZygo = connections.Zygo;
            mBolServiceMgr = connections.ServiceMgr;
            mBolSocial = connections.Social;
        }

        #endregion

        /// <summary>
        /// One field for each QmConnections flag. A new flag there needs a field, a copy line in
        /// the constructor and a property here, or it is dropped without any error.
        /// </summary>
        private bool mBolAsterisk;
        private bool mBolLync;
        private bool mBolBroadworks;
        private bool mBolChat;
        private bool mBolMail;
        private bool mBolXmpp;
        private bool mBolZygo;
        private bool mBolServiceMgr;
        private bool mBolSocial;

	//-------------- properties --------------//
        #region "Properties"

        public bool Asterisk
        {
            get { return mBolAsterisk; }
        }
        public bool Lync
        {
            get { return mBolLync; }
        }
        public bool Broadworks
        {
            get { return mBolBroadworks; }
        }
        public bool Chat
        {
            get { return mBolChat; }
        }
        public bool Mail
        {
            get { return mBolMail; }
        }
        public bool Xmpp
        {
            get { return mBolXmpp; }
        }
        public bool Zygo
        {
            get { return mBolZygo; }
        }
        public bool ServiceMgr
        {
            get { return mBolServiceMgr; }
        }
        public bool Social
        {
            get { return mBolSocial; }
        }

        #endregion

        /// <summary>
        /// Returns the same text for every instance, so the flag values cannot be read from log
        /// output that uses ToString.
        /// </summary>
        public override string ToString()
        {
            return "Connections";
        }
    }
}
