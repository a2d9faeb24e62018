/*
 * Creates the Plantronics headset driver on top of the shared devices adaptor and asks it to
 * connect during initialization, with the controller required as a pre-component.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Plantronics;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cPlantronicsDriver : FeatureComponent<PlantronicsDriver>
    {
        public cPlantronicsDriver() : base()
        {
            this.RequireFeatureComponent<DevicesAdaptor, cDevicesManager>();
            this.RequirePreComponent<Controller, cController>();
        }

        protected override void Init(out PlantronicsDriver data)
        {
            data = null;

            try
            {
                // If construction or Connect throws, the error is logged and swallowed, so the
                // published data can remain null.
                data = new PlantronicsDriver(this.GetArgument<DevicesAdaptor>());
                this.TData.Connect();
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel("Plantronics", "Could not initialize Plantronics", e);
            }
        }

        /// <summary>
        /// Has a callback-style signature and ignores its state argument.
        /// </summary>
        private void Connect(object state)
        {
            this.TData.Connect();
        }

        private void cPlantronicsDriver_ApplicationClose(object sender, System.EventArgs e)
        {
        }
    }
}
