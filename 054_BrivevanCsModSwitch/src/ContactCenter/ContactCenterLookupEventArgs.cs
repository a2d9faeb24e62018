/*
 * Carries a SwitchChannel and a LookupGroup tag for a lookup event, plus a ForceLookup flag that
 * handlers can set.
 */
namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    using System;

    public class ContactCenterLookupEventArgs : EventArgs
    {
        /// <summary>
        /// Tags which call situation raised the lookup; nothing in this class acts on the value.
        /// </summary>
        public enum LookupGroup
        {
            Default,
            CallEnded,
            CallAnswered,
            CallOutgoing,
            Offered,
        }

        /// <summary>
        /// The only settable member; the channel and group are fixed at construction.
        /// </summary>
        private bool forcelookup = false;
        private SwitchChannel switchchannel;
        private LookupGroup group;

        public bool ForceLookup
        {
            get { return this.forcelookup; }
            set { this.forcelookup = value; }
        }

        public SwitchChannel SwitchChannel
        {
            get { return this.switchchannel; }
        }

        public LookupGroup LookupType
        {
            get { return this.group; }
        }

        /// <summary>
        /// Uses LookupGroup.Default when no group is given.
        /// </summary>
        public ContactCenterLookupEventArgs(SwitchChannel switchchannel)
            : this(switchchannel, LookupGroup.Default)
        {
 
        }

        public ContactCenterLookupEventArgs(SwitchChannel switchchannel, LookupGroup group)
        {
            this.switchchannel = switchchannel;
            this.group = group;
        }
    }
}
