/*
 * Carries a connection status with an optional description and numeric error code, all fixed at
 * construction and exposed read-only.
 */
namespace Brivevan.Cs.Mod.Ocs
{
	public class ConnectionStatusEventArgs
	{
		private ConnectionStatus status;
		private string description;
		private int errorCode;

		public ConnectionStatus Status { get { return status; } }
		public string Description { get { return description; } }
		public int ErrorCode { get { return errorCode; } }

		public ConnectionStatusEventArgs(ConnectionStatus status, string description, int errorCode)
		{
			this.status = status;
			this.description = description;
			this.errorCode = errorCode;
		}

		/// <summary>
		/// Status-only form: the description is empty and the error code is 0.
		/// </summary>
		public ConnectionStatusEventArgs(ConnectionStatus status)
		{
			this.status = status;
			this.errorCode = 0;
			this.description = "";
		}
	}
}
