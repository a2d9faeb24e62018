using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.Operator;

using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    class cOperatorPhoneNumberPainter : FeatureComponent<OperatorPhoneNumberPainter>
    {
        public cOperatorPhoneNumberPainter() : base(FeatureLicense.Operator)
        {           
            // Both arguments are declared here so GetArgument can resolve them in AbortInit and
            // Init.
            this.RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();

            this.RequireFeatureComponent<StringFormatter.Config.Config, StringFormatter.Components.cConfig>();
        }

        protected override bool AbortInit
        {
            get
            {
                // Init is skipped when the licence module map lacks the phone status column
                // module, so no painter is created even with the Operator licence.
                return !base.GetArgument<License.LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Gantt_Phone_Status_Column);
            }
        }

        protected override void Init(out OperatorPhoneNumberPainter data)
        {
            // The painter takes the grid phone number format from the string formatter config.
            data = new OperatorPhoneNumberPainter(base.GetArgument<StringFormatter.Config.Config>().PhonenumberGridFormatter);
        }
    }
}
