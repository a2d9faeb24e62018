/*
 * Grid column for a user's Sametime presence, drawn without header text, repainted every 60000 ms
 * (one minute) and at least 30x18 in size.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    class SametimePresenceColumn : GridColumn<User, Sametime>
    {
        public SametimePresenceColumn(IGridColumnDataProvider<User, Sametime> dataprovider, IGridColumnPainter<Sametime> painter, string name)
            : base(dataprovider, painter)
        {
            this.Text = name;
            this.InvalidateInterval = 1000 * 60;
            this.DrawHeaderText = false;
            this.MinimumSize = new System.Drawing.Size(30, 18);
        }
    }
}
