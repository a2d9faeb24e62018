/*
 * Identifies a notification or subscription by type and id, with equality, hashing and ToString
 * all based on the combined "type:id" string.
 */
using System;

namespace Brivevan.Common.Multitenancy.Zygo
{
    public class ZygoKey
    {
        /// <summary>
        /// Gets the type of the notification
        /// </summary>
        public readonly string Type;

        /// <summary>
        /// Gets the id/resource for the notification
        /// </summary>
        public readonly string Id;

        /// <summary>
        /// Built once as Type + ":" + Id; for type "A" and id "1" it is "A:1".
        /// </summary>
        public readonly string Target;

        /// <summary>
        /// Rejects a null type or id, so Target is always set.
        /// </summary>
        internal ZygoKey(string type, string id)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (id == null) throw new ArgumentNullException(nameof(id));

            Type = type;
            Id = id;
            Target = Type + ":" + Id;
        }

        /// <summary>
        /// Returns a new key with the same Type and Id that compares equal to this one.
        /// </summary>
        internal ZygoKey CreateKey()
        {
            return new ZygoKey(Type, Id);
        }

        protected bool Equals(ZygoKey other)
        {
            return string.Equals(Target, other.Target);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check, so a subclass instance never equals a base ZygoKey.
            if (obj.GetType() != GetType()) return false;
            return Equals((ZygoKey)obj);
        }

        public override int GetHashCode()
        {
            if (Target == null)
                return 0;
            return Target.GetHashCode();
        }

        public override string ToString()
        {
            return Target;
        }
    }
}
