/*
 * Reports that a queue's monitored flag has changed, holding the queue name and its new state.
 * ToString joins the two into one readable line.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the MonitoredChanged event.
    /// </summary>
    public class MonitoredChangedEventArgs : EventArgs
    {
        //-------------- constructors --------------//
        #region "Constructors"
        public MonitoredChangedEventArgs(string queuename, bool isMonitored)
        {
            mStrQueuename = queuename;
            mBolIsMonitored = isMonitored;
        }
        #endregion

        private string mStrQueuename;
        private bool mBolIsMonitored;

        //-------------- properties --------------//
        #region "Properties"
        public string Queuename
        {
            get { return mStrQueuename; }
        }
        public bool IsMonitored
        {
            get { return mBolIsMonitored; }
        }
        #endregion

        public override string ToString()
        {
            // For example, queue "Sales" with isMonitored true produces "Sales: Monitored". A null
            // queue name is treated as empty by string concatenation, which gives ": Monitored".
            string suffix = mBolIsMonitored ? ": Monitored" : ": Unmonitored";
            return mStrQueuename + suffix;
        }
    }
}
