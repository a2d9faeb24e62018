/*
 * Pairs a Result value with optional Details text; Ok is true only for Result.Ok, and Details
 * stays null unless passed.
 */
namespace Brivevan.Cs.Lib.Net.GateKeeper{
	public class GateKeeperResult{
		public bool Ok => Result == Result.Ok;

		public Result Result{
			get;
			set;
		}
		public string Details{
			get;
			set;
		}

		public GateKeeperResult(Result result){
			Result = result;
		}
		public GateKeeperResult(Result result, string details){
			Result = result;
			Details = details;
		}
	}
}
