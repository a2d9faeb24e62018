/*
 * Pairs a Zygo key with an optional callback that receives ZygoData. The type-only constructor
 * passes "*" as the id. Two settings are equal only when the key matches and the callbacks are
 * equal delegates, and the hash combines both parts.
 */
using System;

namespace Brivevan.Common.Multitenancy.Zygo
{
    public class SubscriptionSettings : ZygoKey
    {
        public readonly Action<ZygoData> ZygoCallback;

        public SubscriptionSettings(string type, string id, Action<ZygoData> zygoCallback = null)
            : base(type, id)
        {
            this.ZygoCallback = zygoCallback;
        }

        public SubscriptionSettings(string type, Action<ZygoData> zygoCallback = null)
            : base(type, "*")
        {
            this.ZygoCallback = zygoCallback;
        }

        protected bool Equals(SubscriptionSettings other)
        {
            // Delegate equality compares target and method, so two separately created delegates to
            // the same method on the same object are equal.
            return base.Equals(other) && Equals(ZygoCallback, other.ZygoCallback);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((SubscriptionSettings)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null callback contributes 0, so it hashes the same as the key alone, scaled by
                // 397.
                return (base.GetHashCode() * 397) ^ (ZygoCallback != null ? ZygoCallback.GetHashCode() : 0);
            }
        }
    }
}
