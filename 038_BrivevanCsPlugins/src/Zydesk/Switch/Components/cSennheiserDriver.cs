/*
 * Creates the Sennheiser headset driver on the shared devices adaptor and connects it only when
 * the audio configuration leaves the Sennheiser buttons enabled. When they are disabled, it logs a
 * low-level warning and leaves the driver unconnected. Any exception is logged and swallowed, so
 * the published data can remain null.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Sennheiser;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cSennheiserDriver : FeatureComponent<SennheiserDriver>
    {
        private const string logId = "SennheiserDriver";


        public cSennheiserDriver() : base()
        {
            this.RequireFeatureComponent<DevicesAdaptor, cDevicesManager>();
            this.RequirePreComponent<Controller, cController>();
            // AudioConfig is required because Init reads the Sennheiser button setting from it.
            this.RequireFeatureComponent<AudioConfig, cAudioConfig>();
        }


        protected override void Init(out SennheiserDriver data)
        {
            data = null;

            try
            {
                data = new SennheiserDriver(this.GetArgument<DevicesAdaptor>());

                AudioConfig audioConfig = this.GetArgument<AudioConfig>();
                // The button setting is read after the driver is created, so the driver exists
                // even when connecting is skipped.
                if (!audioConfig.Sennheiser.DisableSennheiserButtons)
                {
                    this.TData.Connect();
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "Sennheiser button communication SDK disabled in Setup!");
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, "Could not initialize Sennheiser", e);
            }
        }
    }
}
