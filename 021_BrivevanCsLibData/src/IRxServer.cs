namespace Brivevan.Cs.Lib.Data
{
	/// <summary>
	/// Server side of the Rx service, hosting requests for a set of registered tenants.
	/// </summary>
	public interface IRxServer
	{
		/// <summary>
		/// Starts the server with the currently registered tenants
		/// </summary>
		void Start();

		/// <summary>
		/// Stops Rx server
		/// </summary>
		void Close();

		/// <summary>
		/// Sets the tenant count (used by remote servers to tell the port number
		/// for the current app type)
		/// </summary>
		/// <param name="tenants"></param>
		void SetTenantList(int[] tenants);
	}
}
