/*
 * Grid column showing a user's Custom presence value through the supplied painter. It hides its
 * header text and uses the same 60000 invalidate interval and 18x18 minimum size as the other
 * presence columns.
 */
using System.Drawing;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    public class CustomPresenceColumn : GridColumn<User, Custom>
    {
        public CustomPresenceColumn(IGridColumnDataProvider<User, Custom> dataprovider,
            IGridColumnPainter<Custom> painter, string name) : base(dataprovider, painter)
        {
            Text = name;
            InvalidateInterval = 60000;
            DrawHeaderText = false;
            MinimumSize = new Size(18, 18);
        }
    }
}
