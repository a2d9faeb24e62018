/*
 * Call records for a device. DeviceCall holds the call id, caller number, state and client session
 * info in readonly fields. DeviceCall<TTag> adds a tag chosen by the caller, which code holding a
 * base reference gets back through As<TTag>. Equality and hashing use the call id alone.
 */
using System;
using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Common.Domain.Model.Infrastructure.Device
{
    public class DeviceCall<TTag> : DeviceCall
    {   
        public readonly TTag Tag;

        public DeviceCall(TTag tag, string cid, string callernumber, DeviceState state, string clientSessionInfo = "")
            : base(cid, callernumber, state, clientSessionInfo)
        {
            Tag = tag;
        }   
    }

    public class DeviceCall : IEquatable<DeviceCall>
    {      
        public readonly string CallID;
        public readonly string CallerNumber;
        public readonly DeviceState State;
        public readonly string ClientSessionInfo;

        public static readonly DeviceCall Empty = new DeviceCall(string.Empty, string.Empty, DeviceState.Idle, "");
        /// <summary>
        /// Compares references, not ids. Only the shared Empty instance reports true; a new call
        /// built with an empty id does not, even though Equals would match it.
        /// </summary>
        public bool IsEmpty => this == Empty;

        public DeviceCall(string cid, string callernumber, DeviceState state, string clientSessionInfo = "")
        {
            CallID = cid;
            CallerNumber = callernumber;
            State = state;
            ClientSessionInfo = clientSessionInfo;
        }

        public bool As<TTag>(out DeviceCall<TTag> result)
        {
            // The cast succeeds only when the object was created as DeviceCall<TTag> with this
            // exact TTag. A DeviceCall<int> tested with As<string> returns false and sets result
            // to null.
            result = this as DeviceCall<TTag>;

            return result != null;
        }
        
        public bool Equals(DeviceCall other)
        {
            return CallID.Equals(other.CallID);
        }   

        public override int GetHashCode()
        {
            // Hashes the id only, matching Equals.
            return CallID?.GetHashCode() ?? 0;
        }
    }
}
