/*
 * Builds the soft-phone INI settings object from the already-loaded INI data, as a feature
 * component available under the Switch, ContactCenter or Operator license.
 */
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Ini.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Plugins.Components
{
    public class cIniSettingsSoftPhone : FeatureComponent<IniSettingsSoftPhone>
    {
        public cIniSettingsSoftPhone():base(FeatureLicense.Switch, FeatureLicense.ContactCenter, FeatureLicense.Operator)
        {
            // IniData must be set up first, because Init reads it as an argument.
            RequirePreComponent<IniData, cIniData>();
        }

        protected override void Init(out IniSettingsSoftPhone data)
        {
            IniData iniData = GetArgument<IniData>();
            data = new IniSettingsSoftPhone(iniData);
        }
    }
}
