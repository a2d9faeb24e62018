/*
 * Immutable call record holding an ID, caller number, state and session info, with a generic
 * subclass that adds a typed tag; As tests a call for a given tag type.
 */
using System;

namespace Brivevan.Cs.Lib.Data.Device {
	public class DeviceCall<TTag>:DeviceCall{
		public readonly TTag Tag;

		public DeviceCall( TTag tag, string cid, string callernumber, DeviceState state, string clientSessionInfo = ""): base(cid,callernumber,state,clientSessionInfo) {
			Tag = tag;
		}
	}
	public class DeviceCall:IEquatable<DeviceCall> {
		
		public readonly string CallID;
		public readonly string CallerNumber;
		public readonly DeviceState State;
    public readonly string ClientSessionInfo;

		/// <summary>
		/// True only for the shared Empty instance itself: DeviceCall defines no == operator, so
		/// this compares references and a separate call with an empty ID is not empty.
		/// </summary>
		public bool IsEmpty { get { return this == Empty; } }


		public DeviceCall( string cid, string callernumber, DeviceState state, string clientSessionInfo = "") {
			CallID = cid;
			CallerNumber = callernumber;
			State = state;
      ClientSessionInfo = clientSessionInfo;
		}

		/// <summary>
		/// Gives false and a null result when this call is not a DeviceCall&lt;TTag&gt;, including
		/// one tagged with a different type argument.
		/// </summary>
		public bool As<TTag>( out DeviceCall<TTag> result ) {
			result = this as DeviceCall<TTag>;
			return result != null;
		}

		public static readonly DeviceCall Empty = new DeviceCall( String.Empty, String.Empty, DeviceState.Idle, "" );

		/// <summary>
		/// Calls are equal by call ID alone; a null other throws, and GetHashCode hashes the ID to
		/// match.
		/// </summary>
		public bool Equals( DeviceCall other ) {
			return CallID.Equals( other.CallID );
		}
		public override int GetHashCode() {
			// A null CallID hashes to 0.
			return CallID?.GetHashCode() ?? 0;
		}
	}
}
