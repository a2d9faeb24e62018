/*
 * Creates the Sennheiser driver from the devices adaptor supplied by the softphone devices manager
 * component, and connects it during component initialization. It also declares that the controller
 * component must be set up before it.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Sennheiser;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    public class cSoftphoneSennheiserDriver : FeatureComponent<SennheiserDriver>
    {
        public cSoftphoneSennheiserDriver() : base()
        {
            RequireFeatureComponent<DevicesAdaptor, cSoftphoneDevicesManager>();
            RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
        }

        protected override void Init(out SennheiserDriver data)
        {
            // data stays null if the constructor or Connect throws; the exception is logged at top
            // level and not rethrown, so Init itself never fails.
            data = null;

            try
            {
                data = new SennheiserDriver(GetArgument<DevicesAdaptor>());
                data.Connect();
            }
            catch (System.Exception e)
            {
                Log.LogExceptionTopLevel("Sennheiser", "Could not initialize Sennheiser", e);
            }
        }
    }
}
