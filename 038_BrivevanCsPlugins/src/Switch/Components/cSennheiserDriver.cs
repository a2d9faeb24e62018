/*
 * Builds and connects a Sennheiser driver as a feature component: the constructor declares the
 * components it depends on, and Init creates the driver from the devices adaptor argument, then
 * connects.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Sennheiser;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;

namespace Brivevan.Cs.Plugins.Switch.Components {
    public class cSennheiserDriver : FeatureComponent<SennheiserDriver> {

        public cSennheiserDriver()
            : base(new FeatureLicense[0]) {

            RequireFeatureComponent<DevicesAdaptor, cDevicesManager>();
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
        }

        protected override void Init(out SennheiserDriver data) {
            // Set before the try so the out parameter is assigned even if construction throws;
            // data then stays null.
            data = null;
            try {
                data = new SennheiserDriver(GetArgument<DevicesAdaptor>());
                TData.Connect();
            } catch (Exception e) {
                // Failures are logged rather than rethrown, so Init always returns.
                Log.LogExceptionTopLevel("Sennheiser", "Could not initialize Sennheiser", e);
            }
        }

        private void Connect(object state) {
            TData.Connect();
        }

        private void cSennheiserDriver_ApplicationClose(object sender, EventArgs e) {
        }
    }
}
