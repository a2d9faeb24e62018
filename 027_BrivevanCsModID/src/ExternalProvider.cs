/*
 * Looks up caller details through GateKeeper by blocking on its asynchronous callback for up to
 * five seconds. The callback stores its CallInformation in a shared Container and signals the wait
 * handle. A timeout or a failed lookup yields a number-only record. Success is reported only when
 * real metadata arrives and GateKeeper flagged a match.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using System.Threading;

namespace Brivevan.Cs.Mod.ID
{
	public class ExternalProvider : IDataProvider<RequestKey, CallInformation>
	{
		private readonly IConfig config;
		private readonly GateKeeper gateKeeper;
		
		public ExternalProvider(IConfig config, GateKeeper gateKeeper)
		{
			
			this.config = config;
			this.gateKeeper = gateKeeper;
		}
		
		bool IDataProvider<RequestKey, CallInformation>.Enabled
		{
			// Enablement comes from the ExternalIDEnabled configuration switch.
			get { return config.ExternalIDEnabled; }
		}
		
		bool IDataProvider<RequestKey, CallInformation>.RequestInformation(RequestKey data, out CallInformation result)
		{
			// An empty number skips the remote call and returns a number-only record with false.
			if (string.IsNullOrEmpty(data.Number)) {
				Log.LogOkLowLevel("ExternalProvider", "RequestInformation (from GateKeeper). Empty number. No result found!");
				result = new CallInformation(data.Number);
				return false;
			}
			// The callback signals this handle so that the calling thread can resume before the
			// timeout.
			var waitHandle = new AutoResetEvent(false);
			Container container = new Container();
			
			Log.LogOkLowLevel("ExternalProvider", "RequestInformation (from GateKeeper) Number = " + data.Number);
			gateKeeper.Id.RequestId(data.Number, delegate(GateKeeperResult keeperResult, ChannelInformation id) 
			                        {
			                        	
			                        	if (keeperResult.Ok)
			                        	{
			                        		CallInformation ci = new CallInformation(data.Number);
			                        		ci.Update(id);
			                        		
			                        		container.CallInformation = ci;
			                        		
			                        	}
			                        	else
			                        	{
			                        		container.CallInformation = new CallInformation(data.Number);
			                        	}
			                        	
			                        	waitHandle.Set();
			                        	
			                        }
			                    );
			// WaitOne returns false after 5000 ms without a callback, leaving the container empty.
			// The null branch below handles that case.
			waitHandle.WaitOne(5000);
			
			result = container.CallInformation; // Set now Call info...
			if (result != null) {			
				// A successful GateKeeper reply without FoundMatch still returns false, although
				// the record is handed back.
				return result.HasMetaData && result.MatchFound;
			} else {
				result = new CallInformation(data.Number);
				return false;
			}
		}
		
		/// <summary>
		/// Gives the callback and the waiting method one shared slot for the result.
		/// </summary>
		private class Container
		{
			public CallInformation CallInformation;
		}
	}
}
