/*
 * Empty event payload for device status updates that carries no data of its own.
 */
using System;

namespace Brivevan.Cs.Mod.Devices {
    public class StatusEventArgs : EventArgs {
        public StatusEventArgs() {
            
        }
    }
}
