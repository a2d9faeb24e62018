/*
 * Carries a calendar selection, copied into a private list on construction so that later changes
 * to the source sequence do not show through.
 */
using System;
using System.Collections.Generic;


namespace Brivevan.Cs.App.Zydesk.Features.Calendar
{
   public class CalendarEventArgs : EventArgs
   {
      private List<DateTime> selection;
      public IEnumerable<DateTime> Selection
      {
         get
         {
            return this.selection;
         }
      }

      public CalendarEventArgs( IEnumerable<DateTime> selection )
      {
         this.selection = new List<DateTime>( selection );
      }
   }
}
