/*
 * Creates the Jabra headset driver for the softphone and ties it to the application's lifetime.
 * Init builds the driver on the softphone devices adaptor and applies the audio setting that turns
 * the headset buttons on or off. It then keeps a reference to the driver and subscribes to the
 * controller's close event, so the driver's close routine runs when the application shuts down.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Jabra40;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    public class cSoftphoneJabraDriver : FeatureComponent<JabraDriver40>
    {
        private JabraDriver40 jabraDriver40;
        
        public cSoftphoneJabraDriver()
            : base()
        {
            RequirePreComponent<Controller, cController>();
            RequireFeatureComponent<DevicesAdaptor, cSoftphoneDevicesManager>();
            RequireFeatureComponent<AudioConfig, cAudioConfig>();
        }

        protected override void Init(out JabraDriver40 data)
        {
            DevicesAdaptor devicesManager = GetArgument<DevicesAdaptor>();
            data = new JabraDriver40(devicesManager, false);
            // Kept in a field because the close handler has no other way to reach the driver built
            // here.
            jabraDriver40 = data;
            AudioConfig audioConfig = GetArgument<AudioConfig>();
            data.SetConfig(audioConfig.IAudioConfig.JabraHeadsetButtonsEnabled);
            // Registered last, after the driver exists and is configured, so the close handler
            // always has a driver to close.
            GetArgument<Controller>().ApplicationClose += new EventHandler(CJabraDriver40_ApplicationClose);
        }

        private void CJabraDriver40_ApplicationClose(object sender, EventArgs e)
        {
            jabraDriver40.OnClose();
        }
    }
}
