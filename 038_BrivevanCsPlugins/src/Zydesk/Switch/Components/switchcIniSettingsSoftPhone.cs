/*
 * Builds the soft phone ini settings feature data from the ini data component, for the Zeta and
 * Iota feature licenses.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Features = Brivevan.Cs.App.Zydesk.Features;
using Ini = Brivevan.Cs.App.Zydesk.Ini;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    class switchcIniSettingsSoftPhone : FeatureComponent<Features.Configuration.IniSettingsSoftPhone>
    {
        public switchcIniSettingsSoftPhone()
            : base(new FeatureLicense[] { FeatureLicense.Zeta,FeatureLicense.Iota  })
        {
            RequirePreComponent<Ini.IniData, Ini.Components.cIniData>();
        }



        protected override void Init(out Features.Configuration.IniSettingsSoftPhone data)
        {
            var ini = GetArgument<Ini.IniData>();

            // The settings object wraps the ini data instance, and this component keeps no state
            // of its own.
            data = new Features.Configuration.IniSettingsSoftPhone(ini);

        }
    }
}
