/*
 * Grid column titled Subject that shows a CalendarUser value per User from the given provider and
 * painter, invalidated every 30000.
 */
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    using User = Brivevan.Cs.Mod.User.User;
  class CalendarItemSubjectColumn : GridColumn<User, CalendarUser>
  {
    public CalendarItemSubjectColumn(IGridColumnDataProvider<User, CalendarUser> dataProvider, IGridColumnPainter<CalendarUser> painter)
        : base(dataProvider,painter)
    {
      this.Text = "Subject";
      this.InvalidateInterval = 30000;
    }
  }
}
