/*
 * A grid column pairing User.User rows with Camp values; all of its behaviour comes from
 * GridColumn.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class CampOnBusy : GridColumn<User.User, Camp>
    {
        /// <summary>
        /// Accepts any provider and any Camp painter, and hands both to the base unchanged.
        /// </summary>
        public CampOnBusy(IGridColumnDataProvider<User.User, Camp> provider,
            IGridColumnPainter<Camp> painter)
            : base(provider, painter) { }
    }
}
