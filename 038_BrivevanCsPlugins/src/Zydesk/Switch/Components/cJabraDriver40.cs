using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Jabra40;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// The Jabra headset driver of the switch, on the switch's devices adaptor, with the button
    /// setting from the audio config; it is shut down when the application closes.
    /// </summary>
    public class cJabraDriver40 : FeatureComponent<JabraDriver40>
    {
        public cJabraDriver40() : base(Array.Empty<FeatureLicense>())
        {
            RequirePreComponent<Controller, cController>();
            RequireFeatureComponent<DevicesAdaptor, cDevicesManager>();
            RequireFeatureComponent<AudioConfig, cAudioConfig>();
        }

        protected override void Init(out JabraDriver40 data)
        {
            JabraDriver40 driver = new JabraDriver40(GetArgument<DevicesAdaptor>(), false);
            driver.SetConfig(GetArgument<AudioConfig>().IAudioConfig.JabraHeadsetButtonsEnabled);
            GetArgument<Controller>().ApplicationClose += (s, e) => driver.OnClose();
            data = driver;
        }
    }
}
