/*
 * Configures a cached data provider that returns CallInformation for a RequestKey, with the
 * InternalDB, CentralDB and External provider IDs passed to the base. Cached entries expire after
 * 120 seconds.
 */
using System;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.ID
{
	public class CallIDProvider : DataProvider<ProviderID, RequestKey, CallInformation>
	{

		private IConfig config;
		
		public override bool CacheEnabled {
			get {
				return true;
			}
		}
		public override TimeSpan CacheExpires {
			get {
				return new TimeSpan(0, 0, 120);
			}
		}

		//NOTE: externalZap is not in use at the moment
		public CallIDProvider(RequestResultHandler CheckVisibility, IConfig config) : 
			base(CheckVisibility, 
			     new ProviderID[] { ProviderID.InternalDB, 
			     	ProviderID.CentralDB,
			     	ProviderID.External})
		{
			this.config = config;

		}
		
	}
}
