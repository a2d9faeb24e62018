/*
 * Exposes the switches and host settings the ID providers read, such as ExternalIDEnabled.
 */
namespace Brivevan.Cs.Mod.ID
{
	public interface IConfig
	{
		bool QueueLookupEnabled { get; }
		bool InternalDBEnabled { get; }
		bool CentralDBEnabled { get; }
		bool ExternalIDEnabled { get; }
		bool ExternalIDSecure { get; }
		
		string DirectoryID { get; }
		string ExternalIDHost { get; }
		
	}
}
