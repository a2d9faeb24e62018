/*
 * Wraps one DeviceEventMessage in an EventArgs so it can be passed to .NET event handlers; the
 * message is set once in the constructor and is exposed read-only.
 */
using System;
using Brivevan.Cs.Mod.CallAction.device.events;

namespace Brivevan.Cs.Mod.CallAction.device {
    public class DeviceMessageEventArgs : System.EventArgs {
        #region Fields and Properties
        private DeviceEventMessage deviceEventMessage;

        public DeviceEventMessage DeviceEventMessage {
            get { return deviceEventMessage; }
        }
        #endregion


        #region Constructor

        public DeviceMessageEventArgs(DeviceEventMessage deviceEventMessage) {
            this.deviceEventMessage = deviceEventMessage;
        }
        #endregion
    }
}
