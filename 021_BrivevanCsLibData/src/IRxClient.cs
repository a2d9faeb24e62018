using System;

namespace Brivevan.Cs.Lib.Data
{
	/// <summary>
	/// Resolves where an application of a given type exposes its Rx service for a tenant.
	/// </summary>
	public interface IRxClient
	{
		/// <summary>
		/// Returns base URL for the application that exposes Rx service
		/// </summary>
		/// <param name="appType"></param>
		/// <param name="tenantID"></param>
		/// <param name="interfaceName"></param>
		/// <returns></returns>
		Uri GetServiceEndpoint(ApplicationType appType, string tenantID, string interfaceName = "Request");
	}
}
