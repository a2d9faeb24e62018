using System;

namespace Brivevan.Cs.Mod.CallAction.device.events {
    /// <summary>
    /// Device event message (abstract class).
    /// 
    /// Subclasses exist for each EventId type.
    /// 
    /// </summary>
    public abstract class DeviceEventMessage {
        #region Properties

        public enum EventID { INCOMING, ACTIVATION, OFFHOOK, OUTGOING,
                              RESUME, HOLDING, ENDING, EMLOGIN,
                              EMLOGOUT, USERCHANGE, FORWARDCHANGE,
                              MULTILOGOUT, UNKNOWN,
                              // names ZyDesk's call actions use
                              Incoming = INCOMING,
                              Activation = ACTIVATION,
                              Outgoing = OUTGOING,
                              Resume = RESUME,
                              Holding = HOLDING,
                              Ending = ENDING,
        };

        public virtual EventID ID { get; } // This is readonly for outside. Only within constructor it can be set.
        public String CallID { get; protected set; }
        public Boolean IsIncoming { get; set; }

        public String OwnUserID { get; protected set; }
        public String OwnPhoneNumber { get; protected set; }
        public String FromPhoneNumber { get; protected set; }
        public String ToPhoneNumber { get; protected set; }
        public String OriginalToPhoneNumber { get; protected set; }

        #endregion

        #region Constructor

        public DeviceEventMessage(EventID eventID) {
            this.ID = eventID;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Two messages are equal only when their event type, call, direction, user and all numbers
        /// are the same.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) { return true; }

            DeviceEventMessage other = obj as DeviceEventMessage; // cast the object as this mandatory class
            if (other != null) { // check if we can successfully uncast the object
                // CallID or OwnUserID may be null, as with objects built by the callID-only
                // constructors; two nulls compare equal.
                return this.ID.Equals(other.ID) && this.CallID == other.CallID && this.IsIncoming == other.IsIncoming &&
                       this.OwnUserID == other.OwnUserID && this.OwnPhoneNumber == other.OwnPhoneNumber &&
                       this.FromPhoneNumber == other.FromPhoneNumber && this.ToPhoneNumber == other.ToPhoneNumber && this.OriginalToPhoneNumber == other.OriginalToPhoneNumber;
            }

            return false;
        }

        public override int GetHashCode() {
            // A null CallID, user or number, as with messages built with the callID-only
            // constructors, hashes as zero. Overflow wraps in the default unchecked context.
            return (((((((unchecked(13 * 7) + this.ID.GetHashCode()) * 7 + (this.CallID?.GetHashCode() ?? 0)) *
                       7 + this.IsIncoming.GetHashCode()) * 7 + (this.OwnUserID?.GetHashCode() ?? 0)) *
                       7 + (this.OwnPhoneNumber?.GetHashCode() ?? 0)) * 7 + (this.FromPhoneNumber?.GetHashCode() ?? 0)) *
                       7 + (this.ToPhoneNumber?.GetHashCode() ?? 0)) * 7 + (this.OriginalToPhoneNumber?.GetHashCode() ?? 0);
        }
        #endregion
    }
}
