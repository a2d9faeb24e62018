using System;

namespace Zap
{
    /// <summary>
    /// A queue subscription. Connects the target queue's name with its SubscriptionType and
    /// skill level.
    /// </summary>
    public class QueueSubscription
    {
        private string mStrQueuename;
        private SubscriptionType mEnumType;
        private int mIntSkill;

        /// <summary>Create a new queue subscription object.</summary>
        public QueueSubscription(string queuename, SubscriptionType type, int skill)
        {
            // Skill is stored as given; the 0-999 range is not enforced here.
            mStrQueuename = queuename;
            mEnumType = type;
            mIntSkill = skill;
        }

        /// <summary>The queue's name.</summary>
        public string Queuename { get { return mStrQueuename; } }

        /// <summary>Owned or Opportunity.</summary>
        public SubscriptionType Type { get { return mEnumType; } }

        ///  <summary>The skill level (0-999).</summary>
        public int Skill { get { return mIntSkill; } }

        #region Overrides
        /// <summary>Compares queues.</summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;
            QueueSubscription c = (QueueSubscription)obj;
            // All three fields must match, so the same queue at another skill or type is a
            // different subscription.
            return mStrQueuename.Equals(c.mStrQueuename) && mEnumType.Equals(c.mEnumType) && mIntSkill.Equals(c.mIntSkill);
        }
        /// <summary>Returns hash code based on ToString()</summary>
        public override int GetHashCode()
        {
            // ToString prints all three compared fields, so equal subscriptions give the same
            // hash.
            return ToString().GetHashCode();
        }
        /// <summary>Returns string representing the queue subscription.</summary>
        public override string ToString()
        {
            // For example "Sales(Owned-500)", using the dictionary text of the type.
            return string.Format("{0}({1}-{2})", mStrQueuename, Dictionaries.SubscriptionTypeToString(mEnumType), mIntSkill);
        }
        /// <summary>
        /// Key=value form for socket messages, for example "qn=Sales, zst=Owned, zss=500"; the keys
        /// are part of the wire format.
        /// </summary>
        internal string ToSocketString()
        {
            return string.Format("qn={0}, zst={1}, zss={2}", mStrQueuename, Dictionaries.SubscriptionTypeToString(mEnumType), mIntSkill);
        }
        #endregion
    }
}
