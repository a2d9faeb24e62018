/*
 * Creates the CalendarItemSubjectPainter on top of the calendar item painter. The constructor
 * passes the Time license to the base class and declares the painter dependency, and Init hands
 * the fetched painter to the new subject painter.
 */
using Brivevan.Cs.Lib.Windows.Forms;

using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    class cCalendarItemSubjectPainter : FeatureComponent<CalendarItemSubjectPainter>
    {
        public cCalendarItemSubjectPainter() : base( new FeatureLicense [] { FeatureLicense.Time })
        {
            RequireFeatureComponent<CalendarItemPainter, cCalendarItemPainter>();
        }

        protected override void Init(out CalendarItemSubjectPainter data)
        {
            var calendarItemPainter = GetArgument<CalendarItemPainter>();

            data = new CalendarItemSubjectPainter( calendarItemPainter);
        }

        
   }
}
