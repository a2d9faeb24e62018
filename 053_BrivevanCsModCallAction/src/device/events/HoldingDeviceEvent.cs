namespace Brivevan.Cs.Mod.CallAction.device.events {
    /// <summary>
    /// Holding device event.
    /// </summary>
    public class HoldingDeviceEvent : DeviceEventMessage {
        /// <summary>
        /// Constructs a new object.
        /// </summary>
        /// <param name="callId">the call id</param>
        /// <param name="ownUserId">the owner user id</param>
        /// <param name="ownPhoneNumber">the owner's phonenumber</param> 
        /// <param name="incoming">if the event is incoming to the owner</param> 
        /// <param name="fromPhoneNumber">the from phone number</param> 
        /// <param name="toPhoneNumber">the to phone number</param> 
        public HoldingDeviceEvent(string callId, string ownUserId,
            string ownPhoneNumber, bool incoming, string fromPhoneNumber,
            string toPhoneNumber, string originalToPhoneNumber) : base(EventID.HOLDING) {
            this.CallID = callId;
            this.OwnUserID = ownUserId;
            this.OwnPhoneNumber = ownPhoneNumber;
            this.IsIncoming = incoming;
            this.FromPhoneNumber = fromPhoneNumber;
            this.ToPhoneNumber = toPhoneNumber;
            this.OriginalToPhoneNumber = originalToPhoneNumber;
        }
        /// <summary>
        /// Sets only CallID, so the other strings stay null and Equals and GetHashCode throw on
        /// this object.
        /// </summary>
        public HoldingDeviceEvent(string callID) : base(EventID.HOLDING) {
            this.CallID = callID;
        }
    }
}
