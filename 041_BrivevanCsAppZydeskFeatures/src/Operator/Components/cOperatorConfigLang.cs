/*
 * Sets the localized caption of the operator settings node after OperatorConfig and the language
 * config are built. This only happens when the license module map includes the operator shortcuts
 * module.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cOperatorConfigLang : FeatureComponent<cOperatorConfigLang>
    {
        public cOperatorConfigLang() : base (FeatureLicense.Operator)
        {
            RequireFeatureComponent<OperatorConfig, cOperatorConfig>();
            RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        /// <summary>
        /// This is true when Operator_Shortcuts is absent from the license module map, so that
        /// module check, not just the Operator license given to the base constructor, forms the
        /// abort condition.
        /// </summary>
        protected override bool AbortInit => !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Shortcuts);

        protected override void Init(out cOperatorConfigLang data)
        {
            OperatorConfig operatorConfig = GetArgument<OperatorConfig>();
            Language.Config.LanguageConfig languageConfig = GetArgument<Language.Config.LanguageConfig>();

            // OperatorConfig is required as a feature component, so its Node exists here before
            // the operator_settings text is written into it.
            operatorConfig.Node.Text = languageConfig.EntryString(LanguageIdentifiers.operator_settings);

            // The component returns itself as its result, because its only effect is the change to
            // OperatorConfig above.
            data = this;
        }
    }
}
