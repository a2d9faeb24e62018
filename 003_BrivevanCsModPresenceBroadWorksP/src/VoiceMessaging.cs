/*
 * Wraps a single voice messaging on/off flag, with Equals and GetHashCode based on that flag
 * alone.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    [Serializable]
    public class VoiceMessaging
    {
        private bool active;

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

		public override bool Equals(object obj)
		{
			// Instances with the same flag are equal. Null or any other type returns false.
			return obj is VoiceMessaging && this.active.Equals((obj as VoiceMessaging).active);
		}

		public override int GetHashCode()
		{
			return this.active.GetHashCode();
		}
    }
}
