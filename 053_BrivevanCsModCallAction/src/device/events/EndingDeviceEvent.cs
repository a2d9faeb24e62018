/*
 * Builds messages whose ID is ENDING: one constructor fills the call id, owner, direction and all
 * three numbers, and the other sets only the call id, leaving the rest null and IsIncoming false.
 */
namespace Brivevan.Cs.Mod.CallAction.device.events {
    public class EndingDeviceEvent : DeviceEventMessage {
        public EndingDeviceEvent(string callId, string ownUserId, string ownPhoneNumber, bool incoming, string fromPhoneNumber, string toPhoneNumber, string originalToPhoneNumber) : base(EventID.ENDING) {
            this.CallID = callId;
            this.OwnUserID = ownUserId;
            this.OwnPhoneNumber = ownPhoneNumber;
            this.IsIncoming = incoming;
            this.FromPhoneNumber = fromPhoneNumber;
            this.ToPhoneNumber = toPhoneNumber;
            this.OriginalToPhoneNumber = originalToPhoneNumber;
        }
        public EndingDeviceEvent(string callID) : base(EventID.ENDING) {
            this.CallID = callID;
        }

    }
}
