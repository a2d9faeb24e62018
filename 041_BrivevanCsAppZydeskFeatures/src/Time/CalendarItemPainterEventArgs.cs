/*
 * Event data for painting one calendar item. It carries the item, the rectangle it is drawn in,
 * the rectangle of its row and that row's index. All four are fixed in the constructor and exposed
 * only through getters, so a handler cannot change what the raiser passed.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time {
    using System;

    public class CalendarItemPainterEventArgs : EventArgs {
        Brivevan.Cs.Mod.Calendar.CalendarItem item;
        System.Drawing.Rectangle itemRect;
        System.Drawing.Rectangle rowRect;
        int rowIndex;

        public Brivevan.Cs.Mod.Calendar.CalendarItem Item {
            get {
                return item;
            }
        }

        public System.Drawing.Rectangle ItemRect {
            get {
                return itemRect;
            }
        }

        public System.Drawing.Rectangle RowRect {
            get {
                return rowRect;
            }
        }

        public int RowIndex {
            get {
                return rowIndex;
            }
        }

        public CalendarItemPainterEventArgs(Brivevan.Cs.Mod.Calendar.CalendarItem item, System.Drawing.Rectangle itemRect, System.Drawing.Rectangle rowRect, int rowIndex) {
            this.item = item;
            this.itemRect = itemRect;
            this.rowRect = rowRect;
            this.rowIndex = rowIndex;
        }
    }
}
