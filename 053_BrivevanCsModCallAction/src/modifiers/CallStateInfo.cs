/*
 * Holds the state of one call: its type, start and end times, the last device event and the last
 * pair of numbers seen. UpdateCallState and SetEventType both record the newest event and report
 * whether it repeats the previous one, letting callers skip duplicate events. GetCallDuration
 * needs both CallStarted and CallEnded to have been called.
 */
using System;
using Brivevan.Cs.Mod.CallAction.device.events;

namespace Brivevan.Cs.Mod.CallAction.modifiers
{
    public class CallStateInfo
    {
        public enum CallTypeInfo { Unknown = 0, IncommingCall = 1, OutgoingCall = 2 };
        private DateTime callStartDateTime;
        private DateTime callEndDateTime;
        private CallTypeInfo callType;

        private String fromNumber;
        private String toNumber;
        
        public CallStateInfo(CallTypeInfo callType)
        {
            this.callType = callType;
        }

        public void CallStarted()
        {
            callStartDateTime = System.DateTime.Now;
        }

        public void CallEnded()
        {
            callEndDateTime = System.DateTime.Now;
        }

        public bool UpdateCallState(DeviceEventMessage.EventID eventID, String callFromNumber, String callToNumber)
        {
            // Returns true only when the event and both numbers all match the previous call. The
            // stored values are overwritten either way, so the first call compares against UNKNOWN
            // and null numbers.
            bool sameEventFromSamePermutation = false;
            if (lastEventType == eventID && String.Equals(fromNumber, callFromNumber) && String.Equals(toNumber, callToNumber))
            {
                sameEventFromSamePermutation = true;
            }

            lastEventType = eventID;
            
            fromNumber = callFromNumber;
            toNumber = callToNumber;
            return sameEventFromSamePermutation;
        }

        /// <summary>
        /// Reports in the opposite sense to UpdateCallState: false for a repeated event and true
        /// when the event changed. Numbers are not compared.
        /// </summary>
        public bool SetEventType(DeviceEventMessage.EventID eventID)
        {
            if (lastEventType == eventID)
            {
                return false;
            }

            lastEventType = eventID;
            return true;
        }

        public int GetCallDuration() 
        {
            
            // An unset DateTime marks a time not yet recorded, so the result is 0 until both ends
            // exist.
            DateTime defaultDateTime = new DateTime();
            if (callStartDateTime != defaultDateTime && callEndDateTime != defaultDateTime)
            {
                TimeSpan timeDiff = callEndDateTime.Subtract(callStartDateTime);
                // Rounds half up to whole seconds: 12.5 s gives 13 and 12.4 s gives 12.
                if (timeDiff.TotalSeconds >= ((int)timeDiff.TotalSeconds + 0.5))
                {
                    return (int)(timeDiff.TotalSeconds + 1);
                }
                else 
                {
                    return (int)timeDiff.TotalSeconds;
                }
            }
            return 0;
        }

        public DateTime CallEndDateTime 
        {
            get { return callEndDateTime; }
        }

        public DateTime CallStartDateTime
        {
            get { return callStartDateTime; }
        }

        public CallTypeInfo CallType
        {
            get { return callType; }
        }

        private DeviceEventMessage.EventID lastEventType = DeviceEventMessage.EventID.UNKNOWN;
        public DeviceEventMessage.EventID LastEventType
        {
            get { return lastEventType; }
            set { lastEventType = value; }
        }
    }
}
