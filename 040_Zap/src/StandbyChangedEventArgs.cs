/*
 * Reports that standby has been turned on or off for a queue. ToString joins the queue name and
 * the new state into one readable line.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the StandbyChanged event.
    /// </summary>
    public class StandbyChangedEventArgs : EventArgs
    {
	//-------------- constructors --------------//
        #region "Constructors"

        public StandbyChangedEventArgs(string queuename, bool standbyActive)
        {
            mStrQueuename = queuename;
            mBolStandbyActive = standbyActive;
        }

        #endregion

        private string mStrQueuename;
        private bool mBolStandbyActive;

	//-------------- properties --------------//
        #region "Properties"

        public string Queuename
        {
            get { return mStrQueuename; }
        }
        public bool StandbyActive
        {
            get { return mBolStandbyActive; }
        }

        #endregion

        public override string ToString()
        {
            // For example, queue "Support" with standbyActive false produces "Support: Standby
            // Disabled". A null queue name gives just the suffix.
            string suffix = mBolStandbyActive ? ": Standby Enabled" : ": Standby Disabled";
            return mStrQueuename + suffix;
        }
    }
}
