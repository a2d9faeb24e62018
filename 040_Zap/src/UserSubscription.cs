using System;

namespace Zap
{
    /// <summary>
    /// Connects a zapuser with its specific subscription type to a queue.
    /// </summary>
    public class UserSubscription
    {
        private ZapUser mObjUser;
        private SubscriptionType mEnumType;
        private int mIntSkill;

        /// <summary>Create a new user subscription object.</summary>
        public UserSubscription(ZapUser user, SubscriptionType type, int skill)
        {
            // Stored as given; a null user makes Equals throw and ToString print an empty user
            // part.
            mObjUser = user;
            mEnumType = type;
            mIntSkill = skill;
        }

        /// <summary>The subscribing zap-user.</summary>
        public ZapUser User { get { return mObjUser; } }

        /// <summary>Owned or Opportunity.</summary>
        public SubscriptionType Type { get { return mEnumType; } }

        ///  <summary>The skill level (0-999).</summary>
        public int Skill { get { return mIntSkill; } }

        #region Overrides
        /// <summary>Compares fields.</summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            UserSubscription c = (UserSubscription)obj;
            // User equality is by ZapUser ID, so a changed snapshot of the same user still matches
            // if type and skill match.
            return mObjUser.Equals(c.mObjUser) && mEnumType.Equals(c.mEnumType) && mIntSkill.Equals(c.mIntSkill);
        }
        /// <summary>Returns hash code based on ToString()</summary>
        public override int GetHashCode()
        {
            // The hash includes the user's ToString, which carries state, while Equals compares
            // only the ID. A user whose state changes between calls can hash differently while
            // still comparing equal.
            return ToString().GetHashCode();
        }
        /// <summary>Returns string representing the user subscription.</summary>
        public override string ToString()
        {
            return string.Format("{0}({1}), {2}", Dictionaries.SubscriptionTypeToString(mEnumType), mIntSkill, mObjUser);
        }
        #endregion
    }
}
