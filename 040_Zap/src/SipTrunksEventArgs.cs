/*
 * Carries a list of SIP trunks and replaces null with an empty list, so SipTrunks and ToString
 * never dereference null.
 */
using System;
using System.Collections.Generic;

namespace Zap
{
    /// <summary>
    /// Provides data for the SipTrunksUpdated event.
    /// </summary>
    public class SipTrunksEventArgs : EventArgs
    {
        //-------------- constructors --------------//
        #region "Constructors"
        public SipTrunksEventArgs(List<SipTrunk> sipTrunks)
        {
            // The given list is stored by reference and not copied.
            mLstSipTrunks = (sipTrunks != null) ? sipTrunks : new List<SipTrunk>();
        }
        #endregion
        protected List<SipTrunk> mLstSipTrunks;

        //-------------- properties --------------//
        #region "Properties"
        public List<SipTrunk> SipTrunks
        {
            get { return mLstSipTrunks; }
        }
        /// <summary>
        /// Reports only the count. For example, a null argument leads to an empty list and produces
        /// "0 trunks".
        /// </summary>
        public override string ToString()
        {
            return mLstSipTrunks.Count.ToString() + " trunks";
        }
        #endregion
    }
}
