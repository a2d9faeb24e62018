/*
 * Presents DeviceCall items in an MdiGrid, starting from a new, empty GridSource created for each
 * view, so separate views do not share rows.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;


namespace Brivevan.Cs.Mod.Switch
{
    public class DirectCallView : MdiGrid<DeviceCall>
    {
        #region Constructor

        public DirectCallView() : 
            base(new GridSource<DeviceCall>())
        {

        }

        #endregion


    }
}
