/*
 * Defines the grid column that shows each user's available-from item, drawn by the supplied
 * painter under the "Available from" heading, with its invalidate interval set to 60000.
 */
using System.Linq;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    using User = Brivevan.Cs.Mod.User.User;
    class CalendarAvailableItemColumn : GridColumn<Brivevan.Cs.Mod.User.User, AvailableFromItem>
    {
        public CalendarAvailableItemColumn(IGridColumnDataProvider<User, AvailableFromItem> dataProvider, IGridColumnPainter<AvailableFromItem> painter)
            : base(dataProvider, painter)
        {
            Text = "Available from";
            InvalidateInterval = 60000;
        }
    }
}
