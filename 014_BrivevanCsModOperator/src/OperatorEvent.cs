/*
 * Abstract base for events tied to an OperatorUser: subclasses must supply EventType, UserID and
 * HandleEvent, while the other members default to no-ops, empty strings, false or a thrown
 * NotImplementedException until overridden.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
    public abstract class OperatorEvent : IEquatable<OperatorEvent>
    {
        public abstract EventType EventType { get; }
        public virtual OperatorUser OperatorUser { get { throw new NotImplementedException("Property not available"); } }

        public abstract string UserID { get; }
        public virtual string From { get { return string.Empty; } }
        public virtual string To { get { return string.Empty; } }

        internal abstract void HandleEvent(OperatorUser oUser);

        public virtual void SetOperatorUser(OperatorUser oUser) { }

        /// <summary>
        /// Throws unless a subclass overrides it, so equality checks through IEquatable fail at
        /// runtime for such events.
        /// </summary>
        public virtual bool Equals(OperatorEvent other) { throw new NotImplementedException("This method must be implemented in inheriting type"); }

        internal virtual bool SetUserID(string userid) { return false; }

        internal virtual void MaskTo(string mask) { }

        internal virtual void MaskFrom(string mask) { }
    }
}
