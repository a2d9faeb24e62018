using System;

namespace Zap
{
    /// <summary>
    /// Specification of spy mode for a user-zap pair.
    /// </summary>
    public class Spy
    {
        private string mStrZyTag;
        private int mIntZapID;
        private SpyMode mEnumSpyMode;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Spy(string zyTag, int zapId, SpyMode spyMode)
        {
            mStrZyTag = zyTag;
            mIntZapID = zapId;
            mEnumSpyMode = spyMode;
        }

        /// <summary>
        /// The ZyTag to spy.
        /// </summary>
        public string ZyTag { get { return mStrZyTag; } }

        /// <summary>
        /// The Zap On which to spy. Zero indicates that there is no specific Zap.
        /// </summary>
        public int ZapID { get { return mIntZapID; } }

        /// <summary>
        /// The kind of spy mode.
        /// </summary>
        public SpyMode SpyMode { get { return mEnumSpyMode; } }

        /// <summary>
        /// Equality covers tag, Zap and mode together, so the same tag under another mode or Zap is
        /// a separate entry.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            Spy spy = (Spy)obj;
            // Throws when this instance has a null ZyTag.
            return (mStrZyTag.Equals(spy.mStrZyTag)) &&
                    (mIntZapID.Equals(spy.mIntZapID)) &&
                    (mEnumSpyMode.Equals(spy.mEnumSpyMode));
        }

        public override int GetHashCode()
        {
            // Hash comes from the tag and mode text only; instances differing only in ZapID share
            // a hash but still compare unequal.
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            // ZapID is left out of the text, e.g. a tag with ZapID 0 and one with ZapID 5 print
            // alike.
            return mStrZyTag + "(" + Dictionaries.SpyModeToString(mEnumSpyMode) + ")";
        }
    }
}
