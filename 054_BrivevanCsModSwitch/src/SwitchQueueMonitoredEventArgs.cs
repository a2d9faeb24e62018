/*
 * Event data that pairs a SwitchQueue with a Monitored flag. Both are fixed in the constructor,
 * and the private setter keeps Monitored from being changed by other classes.
 */
using System;

namespace Brivevan.Cs.Mod.Switch
{
    public class SwitchQueueMonitoredEventArgs : EventArgs
    {
        private SwitchQueue switchqueue;

        public SwitchQueue SwitchQueue
        {
            get { return switchqueue; }
        }

        public bool Monitored
        {
            get;
            private set;
        }

        public SwitchQueueMonitoredEventArgs(SwitchQueue switchqueue, bool monitored)
        {
            this.switchqueue = switchqueue;
            Monitored = monitored;
        }
    }
}
