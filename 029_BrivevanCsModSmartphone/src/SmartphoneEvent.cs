/*
 * Holds the phone state and remote number parsed from a smartphone XML event; the one-argument
 * constructor leaves RemoteNumber null.
 */
namespace Brivevan.Cs.Mod.Smartphone
{
	public class SmartphoneEvent
	{
		public enum State
		{
			IDLE,
			ALERTING,
			BUSY,
            /// <summary>
            /// Set by the parser when the status text is unrecognised or missing.
            /// </summary>
            UNKNOWN
		}

		private State state;
		private string remoteNumber;

		public State PhoneState { get { return state; } }
		public string RemoteNumber { get {return remoteNumber; }}

		public SmartphoneEvent(State state)
		{
			this.state = state;
		}

		public SmartphoneEvent(State state, string remoteNumber)
		{
			this.state = state;
			this.remoteNumber = remoteNumber;
		}
	}
}
