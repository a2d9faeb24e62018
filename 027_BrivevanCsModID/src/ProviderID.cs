namespace Brivevan.Cs.Mod.ID
{
	/// <summary>
	/// Enum order does not set query order; CallIDProvider passes its own list.
	/// </summary>
	public enum ProviderID
	{
		InternalDB,	// Interactions
		CentralDB,	// central_data
		External,	// Gatekeeper
		ExternalZap,	// Zap server
		cti_cache,
		preCache,
		SWITCH
	}
}
