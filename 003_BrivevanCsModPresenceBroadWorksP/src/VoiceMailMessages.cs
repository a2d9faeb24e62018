/*
 * Carries voice mail counts, split into new and old messages, each with a separate urgent count,
 * and compares instances by those four numbers.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    [Serializable]
    public class VoiceMailMessages
    {
        private int newMessages;
        private int oldMessages;
        private int newUrgentMessages;
        private int oldUrgentMessages;

        public int NewMessages
        {
            get { return newMessages; }
            set { newMessages = value; }
        }

        public int OldMessages
        {
            get { return oldMessages; }
            set { oldMessages = value; }
        }

        public int NewUrgentMessages
        {
            get { return newUrgentMessages; }
            set { newUrgentMessages = value; }
        }

        public int OldUrgentMessages
        {
            get { return oldUrgentMessages; }
            set { oldUrgentMessages = value; }
        }

        /// <summary>
        /// This chains to the four-argument constructor with zeros, so a new instance means no
        /// messages of any kind.
        /// </summary>
        public VoiceMailMessages() : this(0, 0, 0, 0) {}
        public VoiceMailMessages(int newMessages, int oldMessages, int newUrgentMessages, int oldUrgentMessages)
        {
            this.newMessages = newMessages;
            this.oldMessages = oldMessages;
            this.newUrgentMessages = newUrgentMessages;
            this.oldUrgentMessages = oldUrgentMessages;
        }

        public override bool Equals(object obj)
        {
            // A null obj, or one of another type, stops at the is test, so the casts that follow
            // never see null. All four counts must match for the result to be true.
            return
                obj is VoiceMailMessages &&
                this.newMessages.Equals((obj as VoiceMailMessages).newMessages) &&
                this.oldMessages.Equals((obj as VoiceMailMessages).oldMessages) &&
                this.newUrgentMessages.Equals((obj as VoiceMailMessages).newUrgentMessages) &&
                this.oldUrgentMessages.Equals((obj as VoiceMailMessages).oldUrgentMessages);
        }

        public override int GetHashCode()
        {
            // Int32.GetHashCode returns the number itself, so counts 3, 5, 1 and 7 give 3 & 5 & 1
            // & 7 = 1. Equal instances always get equal codes, as Equals requires.
            return this.newMessages.GetHashCode() & this.oldMessages.GetHashCode() & this.newUrgentMessages.GetHashCode() & this.oldUrgentMessages.GetHashCode();
        }
    }
}
