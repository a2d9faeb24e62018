/*
 * Creates the Plantronics headset driver on the softphone devices adaptor and connects it during
 * Init. Any exception from construction or connection is logged and swallowed, and startup
 * continues either way. The feature's data is null if the constructor throws, or an unconnected
 * driver if only Connect throws.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Plantronics;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    public class cSoftphonePlantronicsDriver : FeatureComponent<PlantronicsDriver>
    {
        public cSoftphonePlantronicsDriver() : base()
        {
            RequireFeatureComponent<DevicesAdaptor, cSoftphoneDevicesManager>();
            RequirePreComponent<Controller, cController>();
        }

        protected override void Init(out PlantronicsDriver data)
        {
            // Set first because an out parameter must be assigned on every path, including the one
            // through the catch block.
            data = null;
            try
            {
                data = new PlantronicsDriver(GetArgument<DevicesAdaptor>());
                data.Connect();
            }
            catch (Exception ex)
            {
                // Logged as top level and not rethrown, so a missing or failing headset does not
                // stop the other components from starting.
                Log.LogExceptionTopLevel("Plantronics", "Could not initialize Plantronics", ex);
            }
        }

        private void Connect(object state)
        {
            TData.Connect();
        }
        private void cSoftphonePlantronicsDriver_ApplicationClose(object sender, EventArgs e)
        {

        }
    }
}
