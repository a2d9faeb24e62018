/*
 * Declares a grid column over SwitchChannel rows that adds no logic of its own.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;



namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class SwitchChannelCaller : GridColumn<SwitchChannel, SwitchChannel>
    {
        /// <summary>
        /// The provider must be a TransferChannelProvider, not just any SwitchChannel provider;
        /// both arguments go unchanged to the base.
        /// </summary>
        public SwitchChannelCaller(TransferChannelProvider provider, SwitchChannelCallerPainter painter) : 
            base(provider, painter)
        {

        }
    }
}
