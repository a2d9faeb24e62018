/*
 * A grid column that shows a user's Jabber status. It takes its data from the given provider and
 * paints through the given painter, sets its header text, and uses an invalidate interval of 60000
 * and a minimum cell size of 18 by 18.
 */
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    class JabberColumn : GridColumn<User, Jabber>
    {
        private IGridColumnDataProvider<User, Jabber> dataprovider;

        public JabberColumn(IGridColumnDataProvider<User, Jabber> dataprovider, IGridColumnPainter<Jabber> painter, string name) : base(dataprovider, painter)
        {
            this.Text = name;
            this.dataprovider = dataprovider;
            this.InvalidateInterval = 60000;
            this.MinimumSize = new Size(18, 18);
        }
    }
}
