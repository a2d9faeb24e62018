/*
 * Describes a toggle, hold or resume action for a user. It records the action type, the user id, a
 * reason and whether a line is active. ToString prefers the reason text and falls back to a label
 * for the action type.
 */
using System;

namespace Zap
{
    /// <summary>
    /// Provides data for the ToggleEventArgs event.
    /// </summary>
    public class ToggleEventArgs : EventArgs
    {
        //-------------- constructors --------------//
        #region "Constructors"
        public ToggleEventArgs(ToggleType toggleType, int zapUserID, string reason, bool hasActiveLine)
        {
            // The values are stored without checks. ToggleType.Unknown and a zero or negative user
            // id are accepted as given.
            mEnumToggleType = toggleType;
            mIntZapUserID = zapUserID;
            mStrReason = reason;
            mBolHasActiveLine = hasActiveLine;
        }
        #endregion

        private ToggleType mEnumToggleType;
        private int mIntZapUserID;
        private string mStrReason;
        private bool mBolHasActiveLine;

        //-------------- properties --------------//
        #region "Properties"
        public ToggleType ToggleType
        {
            get { return mEnumToggleType; }
        }
        public int ZapUserID
        {
            get { return mIntZapUserID; }
        }
        public string Reason
        {
            get { return mStrReason; }
        }
        public bool HasActiveLine
        {
            get { return mBolHasActiveLine; }
        }
        #endregion
        public override string ToString()
        {
            // A reason that is null or empty falls back to Dictionaries.ToggleTypeToString. Any
            // other reason is returned unchanged.
            return (string.IsNullOrEmpty(mStrReason)) ? Dictionaries.ToggleTypeToString(mEnumToggleType) : mStrReason;
        }
    }
}
