/*
 * Supplies a new IniSettings under the Switch and LiveLicense feature licenses, returning it at
 * once while ExecuteAsync runs its ReadData.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    class cIniSettings : FeatureComponent<IniSettings>
    {
        public cIniSettings() : base(App.Zydesk.FeatureLicense.Switch, App.Zydesk.FeatureLicense.LiveLicense)
        { }

        protected override void Init(out IniSettings data)
        {
            data = new IniSettings();
            ExecuteAsync(data.ReadData);
        }
    }
}
