/*
 * Builds release 20 web requests by passing the version "20.0" into the base request, with basic
 * authentication on by default.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Com.R20 {
	public class BroadWorksWebRequestR20 : BroadWorksWebRequest {
		public BroadWorksWebRequestR20(string uri, string user, string password, ZyWebRequest.HttpMethod method, string tenantId = null, bool isBasicAuthenticaiton = true) : base(uri, user, password, method, "20.0", tenantId, isBasicAuthenticaiton) {}
	}
}
