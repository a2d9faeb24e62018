/*
 * Sets the text of the Time settings node to the localized time_settings string once during Init.
 * The component returns itself as its data, since this assignment is its only effect.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    internal class cTimeConfigLang : FeatureComponent<cTimeConfigLang>
    {
        public cTimeConfigLang() : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<TimeConfig, cTimeConfig>();
            RequireBackendComponent<Language.Config.LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out cTimeConfigLang data)
        {
            TimeConfig conf = GetArgument<TimeConfig>();
            Language.Config.LanguageConfig lang = GetArgument<Language.Config.LanguageConfig>();
            conf.Node.Text = lang.EntryString(LanguageIdentifiers.time_settings);
            data = this;
        }
    }
}
