/*
 * Declares the sender-plus-arguments handler for calendar item painter events.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public delegate void CalendarItemPainterEventHandler(object sender, CalendarItemPainterEventArgs e);
}
