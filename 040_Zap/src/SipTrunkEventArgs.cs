/*
 * Reports the status of one SIP trunk. A null trunk is replaced by a new SipTrunk, so Name,
 * StatusPrimary and StatusSecondary can always read through mSipTrunk without a null check.
 * ToString formats the name and both statuses on one line.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the SipTrunksUpdated event.
    /// </summary>
    public class SipTrunkEventArgs : EventArgs
    {
        //-------------- constructors --------------//
        #region "Constructors"
        public SipTrunkEventArgs(SipTrunk sipTrunk)
        {
            // Swapping in a new SipTrunk for null means the derived properties return that
            // object's values instead of throwing.
            mSipTrunk = (sipTrunk != null) ? sipTrunk : new SipTrunk();
        }
        #endregion
        protected SipTrunk mSipTrunk;

        //-------------- properties --------------//
        #region "Properties"
        public SipTrunk SipTrunk
        {
            get { return mSipTrunk; }
        }
        public string Name
        {
            get { return mSipTrunk.Name; }
        }
        public SipTrunkStatus StatusPrimary
        {
            get { return mSipTrunk.StatusPrimary; }
        }
        public SipTrunkStatus StatusSecondary
        {
            get { return mSipTrunk.StatusSecondary; }
        }
        public override string ToString()
        {
            // For example, a trunk named "T1" is shown as "T1: pri=<primary status>,
            // sec=<secondary status>", with each status written through its ToString.
            return string.Format("{0}: pri={1}, sec={2}", Name, StatusPrimary.ToString(), StatusSecondary.ToString());
        }
        #endregion
    }
}
