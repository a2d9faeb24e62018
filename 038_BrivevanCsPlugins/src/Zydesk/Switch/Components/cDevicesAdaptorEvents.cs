/*
 * Declares a feature component that carries a DevicesAdaptorEvents object as its data.
 */
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cDevicesAdaptorEvents : FeatureComponent<DevicesAdaptorEvents>
    {
        public cDevicesAdaptorEvents() : base()
        {

        }

        protected override void Init(out DevicesAdaptorEvents data)
        {
            // Each call assigns a newly constructed instance, and the out parameter must be
            // assigned before Init returns.
            data = new DevicesAdaptorEvents();
        }
    }
}
