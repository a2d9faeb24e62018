using System;
using Brivevan.Cs.Lib.Data.Device;
using StateMachine;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// An eventargs class attached to the CampOn button
    /// </summary>
    public class CampOnHoldEventArgs : EventArgs
    {
        /// <summary>
        /// Field that holds the targetdevicetype enum type
        /// </summary>
        private TargetDeviceType targetdevicetype;
        /// <summary>
        /// The targetdevicetype enum. Used to track the destination device type for the call
        /// </summary>
        public TargetDeviceType TargetDeviceType { get { return targetdevicetype; } set { targetdevicetype = value; } }
        /// <summary>
        /// The siptrunk attached to the call. Needed for dial
        /// </summary>
        public string SipTrunk { get { return siptrunk; } set { siptrunk = value; } }
        /// <summary>
        /// The extension the call needs to originate from
        /// </summary>
        public string Extension { get { return extension; } set { extension = value; } }
        /// <summary>
        /// The deviceuri extension for the call
        /// </summary>
        public string TargetUriExtension { get { return targeturiextension; } set { targeturiextension = value; } }
        /// <summary>
        /// Field that stores the extension
        /// </summary>
        private string extension, targeturiextension;
        /// <summary>
        /// Fields that stores the siptrunk. Defaults to an empty string
        /// </summary>
        private string siptrunk = string.Empty;

        /// <summary>
        /// Constructor of the eventargs
        /// </summary>
        /// <param name="targetdevicetype">The targetdevicetype used for the call</param>
        /// <param name="extension">The extension used by the call</param>
        public CampOnHoldEventArgs(TargetDeviceType targetdevicetype, string extension)
        {
            // The device type and extension come from the constructor, and the setters may change
            // them later before the event is handled.
            this.targetdevicetype = targetdevicetype;
            this.extension = extension;
            // The target URI extension starts out equal to the originating extension, so a handler
            // only has to set it when the dialled URI differs.
            targeturiextension = extension;
        }
    }
}
