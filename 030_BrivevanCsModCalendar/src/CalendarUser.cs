/*
 * Keeps a per-user list of calendar items and works out how overlapping items share columns in a
 * day view. A static cache hands out one CalendarUser per user id, capped at 500, and evicts the
 * oldest id first. Merge or Set fills an item list and the Remove methods trim it, each holding a
 * lock on the list. SetRelations then sorts the items, turns them into begin and end events and
 * sweeps them in time order. Each item gets a 1-based column in GroupNumber and the column count
 * of its overlapping cluster in GroupSize. Unless there were no items, the sweep ends by raising
 * CalenderUserUpdated.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Form;
using System.Net.Mail;

namespace Brivevan.Cs.Mod.Calendar
{
    /// <summary>
    /// The constructor is private, so instances come only from FromUserID, and each cached user id
    /// maps to one shared object.
    /// </summary>
    public class CalendarUser
    {
        public class CalendarUserEventArgs : EventArgs
        {
            public readonly CalendarUser User;

            public CalendarUserEventArgs(CalendarUser user) 
            {
                User = user;
            }
        }

        /// <summary>
        /// Raised after SetRelations on a non-empty list, even when the sweep failed and logged an
        /// error; the sender is always null because the event is static.
        /// </summary>
        public static event System.EventHandler<CalendarUserEventArgs> CalenderUserUpdated;
        private static void OnCalenderUserUpdated(CalendarUserEventArgs e)
        {
            if (CalenderUserUpdated != null)
            {
                CalenderUserUpdated(null, e);
            }
        }

        /// <summary>
        /// Cached ids in insertion order; the front is the next id to be evicted.
        /// </summary>
        private static Queue<int> archivequeue = new Queue<int>();
        private static Dictionary<int, CalendarUser> archive = new Dictionary<int, CalendarUser>();
        /// <summary>
        /// Returns the cached user for the id and creates it on first request. A new entry is
        /// queued, and once more than 500 are queued the oldest is cleared and dropped, so a caller
        /// still holding it sees an empty item list. Example: the 501st distinct id evicts the
        /// first one.
        /// </summary>
        public static CalendarUser FromUserID(int userID)
        {
            using (ZyLock.Lock(archive, "CalendarUser.FromUserID (archive)"))
            {
                if (!(archive.ContainsKey(userID)))
                {
                    archive.Add(userID, new CalendarUser(userID));
                    archivequeue.Enqueue(userID);

                    while (archivequeue.Count > 500)
                    {
                        CalendarUser user;
                        if (archive.TryGetValue(archivequeue.Dequeue(), out user))
                        {
                            user.Clear();
                            archive.Remove(user.UserID);
                        }
                    }
                }

                return archive[userID];
            }
        }

        /// <summary>
        /// Marks every cached user so that its next Merge starts from an empty list; the old items
        /// stay in place until then.
        /// </summary>
        public static void SetClearOnMerge()
        {
            using (ZyLock.Lock(archive, "CalendarUser.SetClearOnMerge (archive)"))
            {
                foreach (CalendarUser user in archive.Values)
                {
                    user.ClearOnMerge();
                }
            }
        }

        /// <summary>
        /// Empties the items of every cached user but keeps the users in the cache.
        /// </summary>
        public static void ClearItems()
        {
            using (ZyLock.Lock(archive, "CalendarUser.ClearItems (archive)"))
            {
                List<CalendarUser> users = new List<CalendarUser>(archive.Values);
                foreach (CalendarUser user in users)
                {
                    user.Clear();
                }
            }
        }

        /// <summary>
        /// Empties every user's items, then forgets all users and their queue order, so the next
        /// FromUserID builds fresh objects.
        /// </summary>
        public static void ClearAll()
        {
            using (ZyLock.Lock(archive, "CalendarUser.ClearAll (archive)"))
            {
                ClearItems();
                archive.Clear();
                archivequeue.Clear();
            }
        }

        public readonly int UserID;
        /// <summary>
        /// Reset to DateTime.MinValue by Clear and ClearOnMerge.
        /// </summary>
        private DateTime lastrequested = DateTime.MinValue;
        public DateTime LastRequested { get { return lastrequested; } set { lastrequested = value; } }
        private SList<CalendarItem> calendarItems;
        /// <summary>
        /// Set by ClearOnMerge; the next Merge clears the list before adding and then resets this
        /// flag.
        /// </summary>
        private bool clearonmerge = false;

        public int CalendarItemsCount
        {
            get
            {
                return calendarItems.Count;
            }
        }

        /// <summary>
        /// Counts the items for which match returns true, holding the list lock for the whole scan;
        /// an empty list gives 0.
        /// </summary>
        public int CalendarItemsFilterCount(Predicate<CalendarItem> match)
        {
            int selectedcount = 0;

            using (ZyLock.Lock(calendarItems, "CalendarUser.CalendarItemsFilterCount (calendarItems)"))
            {
                for (int i = 0; i < calendarItems.Count; i++)
                {
                    CalendarItem item = calendarItems[i];
                    if (match(item))
                    {
                        ++selectedcount;
                    }
                }
            }

            return selectedcount;
        }

        /// <summary>
        /// The lock is released as soon as the getter returns, so it does not cover the caller's
        /// enumeration.
        /// </summary>
        public IEnumerable<CalendarItem> CalendarItems
        {
            get
            {
                using (ZyLock.Lock(calendarItems, "CalendarUser.CalendarItems (calendarItems)"))
                {
                    return calendarItems.AsIEnumerable;
                }
            }
        }

        private CalendarUser(int userID)
        {
            this.UserID = userID;
            this.calendarItems = new SList<CalendarItem>(null);
        }

        /// <summary>
        /// Only raises the flag and nothing is removed yet. Set does not reset the flag, so a Merge
        /// after Set still wipes what Set put in.
        /// </summary>
        public void ClearOnMerge()
        {
            clearonmerge = true;
            lastrequested = DateTime.MinValue;
        }

        public void Clear()
        {
            using (ZyLock.Lock(calendarItems, "CalendarUser.Clear (calendarItems)"))
            {
                calendarItems.Clear();
                lastrequested = DateTime.MinValue;
            }
        }

        public CalendarItem SelectAt(int index)
        {
            using (ZyLock.Lock(calendarItems, "CalendarUser.SelectAt (calendarItems)"))
            {
                return calendarItems[index];
            }
        }

        /// <summary>
        /// Appends one item; the first Merge after ClearOnMerge drops the old items first, so a run
        /// of Merges replaces the whole list.
        /// </summary>
        public void Merge(CalendarItem item)
        {
            using (ZyLock.Lock(calendarItems, "CalendarUserMerge (calendarItems)"))
            {
                if (clearonmerge)
                {
                    calendarItems.Clear();
                    clearonmerge = false;
                }
                calendarItems.Add(item);
            }
        }

        /// <summary>
        /// Replaces the whole list with items; the sequence is enumerated while the lock is held.
        /// </summary>
        public void Set(IEnumerable<CalendarItem> items)
        {
            using (ZyLock.Lock(calendarItems, "CalendarUser.Set (calendarItems)"))
            {
                calendarItems.Clear();
                calendarItems.AddRange(items);
            }
        }

        public void RemoveAllItems(Predicate<CalendarItem> predicate)
        {
            using (ZyLock.Lock(calendarItems, "CalendarUser.RemoveAllItems (calendarItems)"))
            {
                calendarItems.RemoveAll(predicate);
            }
        }

        public void RemoveItem(CalendarItem item)
        {
            using (ZyLock.Lock(calendarItems, "CalendarUser.RemoveItem (calendarItems)"))
            {
                calendarItems.Remove(item);
            }
        }

        /// <summary>
        /// Gives, for a date, the margin that the sweep adds after the day's visible start and
        /// subtracts before its visible end.
        /// </summary>
        public delegate TimeSpan GetPointerSize(DateTime date);

        /// <summary>
        /// Recomputes GroupNumber (1-based column) and GroupSize (the number of columns in the
        /// item's overlapping cluster) for every item. hoursBegin and hoursEnd bound the visible
        /// day, and hoursBeginToday replaces hoursBegin for today's date. GetPointerSize is called
        /// once per event for that event's day. Errors are logged, not thrown.
        /// </summary>
        public void SetRelations(int hoursBegin, int hoursEnd, GetPointerSize GetPointerSize, int hoursBeginToday)
        {
            bool sendUpdated = true;
            try
            {
                using (ZyLock.Lock(calendarItems, "CalendarUser.SetRelations (calendarItems)"))
                {
                    // With no items there is nothing to lay out and no update event is raised.
                    if (calendarItems.Count == 0)
                    {
                        sendUpdated = false;
                        return;
                    }

                    // A single item fills its own column; the finally block still raises the
                    // event.
                    if (calendarItems.Count == 1)
                    {
                        calendarItems[0].GroupNumber = 1;
                        calendarItems[0].GroupSize = 1;
                        return;
                    }


                    // Zero in both numbers marks an item as unplaced and unclosed, and the sweep
                    // relies on that.
                    foreach (CalendarItem item in calendarItems)
                    {
                        item.GroupNumber = 0;
                        item.GroupSize = 0;
                    }

                    calendarItems.Sort();

                    RemoveDuplicateItems();

                    List<CalendarEvent> events = CreateEventList();

                    // layers[i] is true while column i+1 is held by an open item; relatedItems is
                    // the current overlapping cluster.
                    List<bool> layers = new List<bool>();
                    List<CalendarItem> relatedItems = new List<CalendarItem>();

                    // Counts the placed items that are still open; when it falls to 0 the cluster
                    // is closed.
                    int lastRelationCount = 0;
                    bool inRelation = false;

                    DateTime lastdate = DateTime.MinValue;

                    // Example with hoursBegin 8, hoursEnd 18 and a margin under an hour: A 9-11, B
                    // 10-12 and C 11:30-13 give events A+, B+, A-, C+, B-, C-. A takes column 1
                    // and B takes column 2. A's end frees column 1 for C. C's end brings the open
                    // count to 0, so A, B and C all get GroupSize 2.
                    foreach (CalendarEvent ce in events)
                    {
                        DateTime beginTime;
                        TimeSpan sizeOfPointer = GetPointerSize(ce.Time.Date);

                        // Today uses hoursBeginToday and every other date uses hoursBegin; endTime
                        // always counts hoursEnd from midnight.
                        if (ce.Time.Date.Equals(DateTime.Today))
                        {
                            beginTime = new DateTime(ce.Time.Year, ce.Time.Month, ce.Time.Day, hoursBeginToday, 0, 0);
                        }
                        else
                        {
                            beginTime = new DateTime(ce.Time.Year, ce.Time.Month, ce.Time.Day, hoursBegin, 0, 0);
                        }
                        DateTime endTime = new DateTime(ce.Time.Year, ce.Time.Month, ce.Time.Day).AddHours(hoursEnd);

                        // On the first event of each new day, unplaced items are either dropped
                        // because they ended before the visible start, or given a column and
                        // counted as open.
                        if (lastdate != beginTime.Date)
                        {
                            lastdate = beginTime.Date;
                            inRelation = RemoveUnseenItems(relatedItems, beginTime);
                            lastRelationCount += IntializeLateItems(relatedItems, layers);
                        }

                        // The item ends before the visible start plus the margin. Both its begin
                        // and end events land here, and only items whose GroupSize is still 0
                        // change anything.
                        if (ce.Item.PeriodEnd < beginTime + sizeOfPointer)
                        {
                            if (ce.Item.GroupSize == 0)
                            {
                                inRelation = true;
                                // If the item was never placed, it gets a column of its own. If it
                                // was placed, its column is freed as at an end event, and then
                                // either the cluster closes or the remaining items move into lower
                                // free columns.
                                if (ce.Item.GroupNumber == 0)
                                {
                                    ce.Item.GroupNumber = 1;
                                    ce.Item.GroupSize = 1;
                                }
                                else
                                {
                                    layers[ce.Item.GroupNumber - 1] = false;
                                    lastRelationCount--;
                                    if (lastRelationCount == 0)
                                    {
                                        CloseRelated(relatedItems);
                                    }
                                    else
                                    {
                                        ReleaseLayer(relatedItems, layers, beginTime.Date);
                                    }
                                }

                                // Every item still in the cluster is told the date on which this
                                // early item ends.
                                foreach (CalendarItem item in relatedItems)
                                {
                                    item.SetOverlapsOutsideStartItem(ce.Item.PeriodEnd.Date);
                                }
                            }
                        }
                        else if (ce.IsBegin)
                        {
                            relatedItems.Add(ce.Item);

                            // If the item begins before the visible end minus the margin, it takes
                            // the lowest free column now. Otherwise it stays at 0 and the whole
                            // open cluster is marked as running past the visible end of this day.
                            if (ce.Time < endTime - sizeOfPointer)
                            {
                                int freelayer = GetFreeLayer(layers);
                                ++lastRelationCount;
                                ce.Item.GroupNumber = freelayer + 1;
                                // When inRelation was set by an early-ending or dropped item and
                                // this item also starts inside the start margin, the item is
                                // flagged with its own start date.
                                if (inRelation && ce.Time < beginTime + sizeOfPointer)
                                {
                                    ce.Item.SetOverlapsOutsideStartItem(ce.Item.PeriodBegin.Date);
                                }
                                
                            }
                            else
                            {
                                foreach (CalendarItem item in relatedItems)
                                {
                                    item.SetOverlapsOutsideEndItem(beginTime.Date);
                                }
                            }

                        }
                        else
                        {
                            // If the item never got a column, its end gives it column 1 of 1.
                            // CloseRelated can still overwrite that GroupSize, because the item
                            // stays in relatedItems.
                            if (ce.Item.GroupNumber == 0)
                            {
                                ce.Item.GroupNumber = 1;
                                ce.Item.GroupSize = 1;
                            }
                            else if (layers.Count >= ce.Item.GroupNumber)
                            {
                                layers[ce.Item.GroupNumber - 1] = false;
                                lastRelationCount--;
                                if (lastRelationCount == 0)
                                {
                                    CloseRelated(relatedItems);
                                }
                            }
                        }


                    }
                    // Closes whatever cluster is still open after the last event; an empty list is
                    // left as it is.
                    CloseRelated(relatedItems);
                }
            }
            catch (Exception eInner)
            {
                // A failure leaves the numbers partly assigned; the finally block still raises the
                // update event.
                Log.LogErrorTopLevel("Calendar", string.Format("CalendarUser.SetRelations, error = {0}", eInner.ToString()));
            }
            finally
            {
                if (sendUpdated)
                {
                    OnCalenderUserUpdated(new CalendarUserEventArgs(this));
                }
            }
        }

        /// <summary>
        /// Gives a column to each related item that has none yet. Returns how many were placed,
        /// which is added to the open count.
        /// </summary>
        private int IntializeLateItems(List<CalendarItem> relatedItems, List<bool> layers)
        {
            // Items are visited in list order, so earlier-added items get the lower free columns.
            int lastRelationCount = 0;
            foreach (CalendarItem item in relatedItems)
            {
                if (item.GroupNumber == 0)
                {
                    int freelayer = GetFreeLayer(layers);
                    item.GroupNumber = freelayer + 1;
                    ++lastRelationCount;

                }
            }
            return lastRelationCount;
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not skip the next item. Unplaced items that ended
        /// before todayBegin get column 1 of 1 and leave the cluster; returns true if any did.
        /// </summary>
        private bool RemoveUnseenItems(List<CalendarItem> relatedItems, DateTime todayBegin)
        {
            bool inRelation = false;
            for (int index = relatedItems.Count - 1; index >= 0; --index)
            {
                CalendarItem item = relatedItems[index];
                if (item.GroupNumber == 0)
                {
                    if (item.PeriodEnd < todayBegin)
                    {
                        inRelation = true;
                        relatedItems.RemoveAt(index);
                        item.GroupNumber = 1;
                        item.GroupSize = 1;
                    }
                }
            }
            return inRelation;
        }

        /// <summary>
        /// Compacts columns after one is freed mid-cluster. Each item that begins after today's
        /// midnight, or has no column, grabs the lowest free column. If that column is below the
        /// item's current one, the item moves there and frees the old one; otherwise the grabbed
        /// column is handed back. Example: an item in column 3 with column 1 free moves to column
        /// 1.
        /// </summary>
        private void ReleaseLayer(List<CalendarItem> relatedItems, List<bool> layers, DateTime today)
        {
            foreach (CalendarItem item in relatedItems)
            {
                if (item.PeriodBegin > today || item.GroupNumber == 0)
                {
                    int freelayer = GetFreeLayer(layers);
                    if (freelayer < item.GroupNumber)
                    {
                        if (item.GroupNumber <= layers.Count && item.GroupNumber >= 1)
                        {
                            layers[item.GroupNumber - 1] = false;
                        }
                        else
                        {
                            Log.LogWarningLowLevel("Calendar", string.Format("ReleaseLayer. CalenderItem GroupNumber = {0} out of layers range = {1}!", item.GroupNumber, layers.Count));
                        }
                        // The new column is marked taken even when the old number was out of range
                        // and only logged.
                        layers[freelayer] = true;
                        item.GroupNumber = freelayer + 1;
                    }
                    else
                    {
                        layers[freelayer] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Every item in the cluster gets the highest column number used in it as GroupSize, and
        /// the list is then emptied for the next cluster.
        /// </summary>
        private void CloseRelated(List<CalendarItem> relatedItems)
        {
            int largestLayer = FindLargestLayer(relatedItems);
            foreach (CalendarItem item in relatedItems)
            {
                item.GroupSize = largestLayer;
            }

            relatedItems.Clear();
        }

        private int FindLargestLayer(List<CalendarItem> relatedItems)
        {
            int max = 0;
            foreach (CalendarItem item in relatedItems)
            {
                max = Math.Max(item.GroupNumber, max);
            }

            return max;
        }

        /// <summary>
        /// Returns the 0-based index of the lowest free column and marks it taken, appending a
        /// column when all are taken. Example: [taken, free, taken] returns 1, and [taken] grows to
        /// two entries and returns 1.
        /// </summary>
        private int GetFreeLayer(List<bool> layers)
        {
            for (int i = 0; i < layers.Count; i++)
            {
                if (!layers[i])
                {
                    layers[i] = true;
                    return i;
                }
            }
            layers.Add(true);
            return layers.Count - 1;
        }

        /// <summary>
        /// Drops an item whose SpanId equals that of the item before it. The i-- re-checks the same
        /// position, so a run of three equal ids leaves one. Only neighbours are compared, so this
        /// relies on the list being sorted first.
        /// </summary>
        private void RemoveDuplicateItems()
        {
            using (ZyLock.Lock(calendarItems, "CalendarUser.RemoveDuplicateItems (calendarItems)"))
            {
                for (int i = 0; i < calendarItems.Count; i++)
                {
                    if (i > 0)
                    {
                        if (calendarItems[i].SpanId.Equals(calendarItems[i - 1].SpanId))
                        {
                            calendarItems.RemoveAt(i--);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds two events per item and sorts them with CalendarEvent.CompareTo. A zero-length
        /// item ends one minute after it begins, so it spans a minute in the sweep.
        /// </summary>
        private List<CalendarEvent> CreateEventList()
        {
            using (ZyLock.Lock(calendarItems, "CalendarUser.CreateEventList (calendarItems)"))
            {
                List<CalendarEvent> events = new List<CalendarEvent>(calendarItems.Count * 2);

                foreach (CalendarItem item in calendarItems)
                {
                    DateTime begintime = item.PeriodBegin;
                    CalendarEvent beginEvent = new CalendarEvent(item, true, begintime);
                    events.Add(beginEvent);

                    DateTime endtime = (item.PeriodBegin == item.PeriodEnd) ? item.PeriodEnd.AddMinutes(1.0) : item.PeriodEnd;
                    CalendarEvent endEvent = new CalendarEvent(item, false, endtime);
                    events.Add(endEvent);
                }

                events.Sort();

                return events;
            }
        }


        /// <summary>
        /// Returns the smallest key from 1 upward that is not in usedLayers; an empty dictionary
        /// gives 1.
        /// </summary>
        private int GetFreeLayer(Dictionary<int, int> usedLayers)
        {
            int freelayer = 1;

            while (usedLayers.ContainsKey(freelayer))
            {
                freelayer++;
            }

            return freelayer;
        }

        

        /// <summary>
        /// Raises MaxLayers of every stacked event to the highest GroupNumber among them. It then
        /// pops closed events from the top, setting each item's GroupSize, and stops at the first
        /// open one.
        /// </summary>
        private void PopStack(Stack<CalendarEvent> stack)
        {
            int layerMax = 0;
            foreach (CalendarEvent ce in stack.AsEnumerable())
            {
                layerMax = Math.Max(layerMax, ce.Item.GroupNumber);
            }

            foreach (CalendarEvent ce in stack.AsEnumerable())
            {
                ce.MaxLayers = layerMax;
            }
            while (stack.Count > 0 && stack.Peek().Closed)
            {
                CalendarEvent ce = stack.Pop();
                ce.SetGroupSize();
            }

        }

        /// <summary>
        /// One begin or end point of an item in the sweep. BeginEvent is the event itself unless
        /// the second constructor links an end event to its begin.
        /// </summary>
        private class CalendarEvent : IComparable<CalendarEvent>
        {
            private CalendarEvent beginEvent;
            public CalendarEvent BeginEvent {get{return beginEvent;}}
            private int maxLayers = 0;
            private bool outsideItem = false;
            public bool OutsideItem { get { return outsideItem; } set { outsideItem = value; } }
            private CalendarItem item;
            private DateTime time;
            private bool isBegin;
            private bool closed = false;
            public bool Closed { get { return closed; } set { closed = value; } }

            public void SetGroupSize()
            {
                // An item whose begin event is flagged as outside gets size 1; any other item gets
                // the largest MaxLayers seen.
                item.GroupSize = beginEvent.outsideItem ? 1 : maxLayers;
            }

            public DateTime Time
            {
                get { return time; }
            }

            public int MaxLayers
            {
                get
                {
                    return maxLayers;
                }

                // This setter only ever raises the value; ForceMaxOpen is the only way to lower
                // it.
                set
                {
                    maxLayers = Math.Max(maxLayers, value);
                }
            }

            public void ForceMaxOpen(int count)
            {
                maxLayers = count;
            }

            public CalendarItem Item
            {
                get { return item; }
            }

            public bool IsBegin
            {
                get { return isBegin; }
            }

            /// <summary>
            /// Orders by time. At equal times an item's begin comes before its own end, but another
            /// item's end comes before a begin. Example: if A ends at 10:00 and B begins at 10:00,
            /// A's column is freed first and B can reuse it. Two begins or two ends at the same
            /// time return 0, and List.Sort is not stable, so their order is not fixed.
            /// </summary>
            public int CompareTo(CalendarEvent other)
            {
                int result = time.CompareTo(other.time);
                if (result == 0)
                {
                    if (isBegin != other.isBegin)
                    {
                        if (item == other.Item)
                        {
                            return isBegin ? -1 : 1;

                        }
                        else
                        {
                            return isBegin ? 1 : -1;
                        }
                    }
                }

                return result;
            }

            public CalendarEvent(CalendarItem item, bool isBegin, DateTime time)
            {
                this.item = item;
                this.isBegin = isBegin;
                this.time = time;
                this.beginEvent = this;
            }

            public CalendarEvent(CalendarItem item, bool isBegin, DateTime time, CalendarEvent beginEvent)
            {
                this.item = item;
                this.isBegin = isBegin;
                this.time = time;
                this.beginEvent = beginEvent;
            }
        }
    }


}
