using Brivevan.Cs.App.Alrivik.Controller;
using Brivevan.Cs.Plugins.Alrivik.Switch.Config;

namespace Brivevan.Cs.Plugins.Alrivik.Switch.Components
{
    /// <summary>
    /// Needs both the Switch and the live licence features.
    /// </summary>
    class cIniSettings : FeatureComponent<IniSettings>
    {
        public cIniSettings() : base(App.Alrivik.FeatureLicense.Switch, App.Alrivik.FeatureLicense.LiveLicense)
        { }

        protected override void Init(out IniSettings data)
        {
            data = new IniSettings();
            // The settings object is handed out at once while ReadData runs asynchronously, so
            // early readers may see it before it has been filled.
            ExecuteAsync(data.ReadData);
        }
    }
}
