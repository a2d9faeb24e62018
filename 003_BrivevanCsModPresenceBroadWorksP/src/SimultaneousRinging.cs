/*
 * Holds simultaneous ringing settings: an on/off flag, whether to ring when busy, and the list of
 * extra numbers to ring. Each number carries its own answer-confirmation flag in the nested
 * SimultaneousRingingAddress type. Both classes are plain data holders with parameterless
 * constructors, and neither overrides Equals, so their instances compare by reference, unlike
 * HotelingGuest and VoiceMailMessages.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    [Serializable]
    public class SimultaneousRinging
    {
        private bool active;
        private bool ringIfBusy;
        /// <summary>
        /// The setter and the constructor both store the array by reference, so later changes to
        /// the caller's array show up here. After the parameterless constructor the array is null,
        /// not empty.
        /// </summary>
        private SimultaneousRingingAddress[] simultaneousRingingAddresses;

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        public bool RingIfBusy
        {
            get { return ringIfBusy; }
            set { ringIfBusy = value; }
        }
        public SimultaneousRingingAddress[] SimultaneousRingingAddresses
        {
            get { return simultaneousRingingAddresses; }
            set { simultaneousRingingAddresses = value; }
        }

        public SimultaneousRinging(bool active, bool ringIfBusy, SimultaneousRingingAddress[] simultaneousRingingAddresses)
        {
            this.active = active;
            this.ringIfBusy = ringIfBusy;
            this.simultaneousRingingAddresses = simultaneousRingingAddresses;
        }

        public SimultaneousRinging() { }

        [Serializable]
        public class SimultaneousRingingAddress
        {
            private bool confirmAnswer;
            public bool ConfirmAnswer
            {
                get { return confirmAnswer; }
                set { confirmAnswer = value; }
            }
            private string phoneAddress;
            public string PhoneAddress
            {
                get { return phoneAddress; }
                set { phoneAddress = value; }
            }

            public SimultaneousRingingAddress() { }
            public SimultaneousRingingAddress(bool confirmAnswer, string phoneAddress)
            {
                this.confirmAnswer = confirmAnswer;
                this.phoneAddress = phoneAddress;
            }
        }
    }
}
