/*
 * Feature component, available under the Time license, whose Init hands back a newly constructed
 * SearchAliasManager as the component's data.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Components {
	public class cSearchAliasManager : FeatureComponent<SearchAliasManager> {
		public cSearchAliasManager () : base (new FeatureLicense[] { FeatureLicense.Time }) { }
		protected override void Init (out SearchAliasManager data) => data = new SearchAliasManager();
	}
}
