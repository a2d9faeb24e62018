/*
 * Creates a JabraDriver feature component on top of the devices adaptor. When Jabra headset
 * buttons are enabled in the audio configuration, it queries devices immediately. The constructor
 * declares the two dependencies that Init later reads as arguments.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Jabra;
namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cJabraDriver : FeatureComponent<JabraDriver>
    {
        public cJabraDriver() : base(Array.Empty<FeatureLicense>())
        {
            // Registers the components whose data Init fetches with GetArgument.
            RequireFeatureComponent<DevicesAdaptor, cDevicesManager>();
            RequireFeatureComponent<AudioConfig, cAudioConfig>();
        }

        protected override void Init(out JabraDriver data)
        {
            DevicesAdaptor adaptor = GetArgument<DevicesAdaptor>();
            data = new JabraDriver(adaptor);
            AudioConfig config = GetArgument<AudioConfig>();
            if (config.IAudioConfig.JabraHeadsetButtonsEnabled)
            {
                try
                {
                    // Any exception is logged and swallowed, so Init still finishes with data
                    // assigned.
                    data.GetDevices();
                }
                catch(Exception e)
                {
                    Log.LogExceptionLowLevel("JabraDriver","Failed to load Jabra Driver while getting devices",e, "General");
                }
            }

        }
    }
}
