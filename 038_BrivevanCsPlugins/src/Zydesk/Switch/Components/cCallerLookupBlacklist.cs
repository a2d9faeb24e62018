using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// Registered for cCallerLookup, which requires it before it starts; it is its own data and
    /// nothing reads more of it.
    /// </summary>
    public class cCallerLookupBlacklist : FeatureComponent<cCallerLookupBlacklist>
    {
        public cCallerLookupBlacklist() : base(FeatureLicense.Switch)
        {
        }

        protected override void Init(out cCallerLookupBlacklist data)
        {
            data = this;
        }
    }
}
