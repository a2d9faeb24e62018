/*
 * Component with no data object of its own, under the Time license. It requires the UserConfig
 * built by cUserConfigcs and the language config, fetches both in Init, and hands back the
 * component instance itself as its data.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    public class cUserConfigcsLang : FeatureComponent<cUserConfigcsLang>
    {
        public cUserConfigcsLang()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            this.RequireFeatureComponent<UserConfig,cUserConfigcs>();
           this.RequireBackendComponent<LanguageConfig,cLanguageConfig>();
        }


        protected override void Init(out cUserConfigcsLang data)
        {
            UserConfig uc = this.GetArgument<UserConfig>();
            LanguageConfig lc = this.GetArgument<LanguageConfig>();
            data = this;
            
        }
    }
}
