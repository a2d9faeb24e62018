namespace Brivevan.Common.Utilities
{

	/// <summary>
	/// Describes where the code is running
	/// </summary>
	public enum RuntimeMode
	{
		/// <summary>
		/// Mode is unknown
		/// </summary>
		Unknown,
		/// <summary>
		/// Mode is on server
		/// </summary>
		Server,
		/// <summary>
		/// Mode is in a container
		/// </summary>
		Docker
	}
}
