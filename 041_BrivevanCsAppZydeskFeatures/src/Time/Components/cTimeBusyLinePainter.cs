/*
 * Draws the busy line panel under the Gantt view for the Time feature. It is a strip aligned with
 * the calendar item column, with a tooltip listing the users who are not in the busy list of the
 * rectangle under the mouse. The user map is rebuilt from the selected users, or from the current
 * view when none are selected. The rebuild goes through a 500 ms one-shot timer, so a burst of
 * selection, source and view changes causes a single rebuild. Replication runs, column moves and
 * resizes only repaint the panel. Repaints and tooltips are posted to the panel's UI thread with
 * BeginInvoke when called from another thread.
 */
using System;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    class cTimeBusyLinePainter : FeatureComponent<TimeBusyLinePainter>
    {


        private delegate void InvalidatePanel();
        private InvalidatePanel invalidateDelegate;

        private IGant<User> gant;
        private Calendar.Calendar calendar;
        private CalendarItemColumn column;
        private CalendarItemPainter itemPainter;

        /// <summary>
        /// Fallback label. Init replaces it with the language entry for time_busyline.
        /// </summary>
        private string overviewLine = "Overview line";

        public cTimeBusyLinePainter()
            : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireFeatureComponent<CalendarItemProvider, cCalendarItemProvider>();
            RequireFeatureComponent<CalendarItemPainter, cCalendarItemPainter>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<Calendar.Calendar, Brivevan.Cs.App.Zydesk.Features.Calendar.Components.cCalendar>();
            RequireFeatureComponent<CalendarItemColumn, Components.cCalendarItemColumn>();
            RequireFeatureComponent<Replicator, Components.cReplicator>();

            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();

        }

        protected override void Init(out TimeBusyLinePainter data)
        {

            CalendarItemProvider p = GetArgument<CalendarItemProvider>();

            itemPainter = GetArgument<CalendarItemPainter>();
            SkinProvider skinner = GetArgument<SkinProvider>();
            LanguageConfig lang = GetArgument<LanguageConfig>();

            overviewLine = lang.EntryString(LanguageIdentifiers.time_busyline);


            gant = GetArgument<IGant<User>>();
            calendar = GetArgument<Calendar.Calendar>();
            column = GetArgument<CalendarItemColumn>();


            sourcetimer = new System.Timers.Timer();
            // With AutoReset false the timer fires once per Start. BeginSetSource restarts it, so
            // SetSource runs 500 ms after the last change.
            sourcetimer.AutoReset = false;
            sourcetimer.Elapsed += new System.Timers.ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(sourcetimer_Elapsed));
            sourcetimer.Interval = 500;

            data = new TimeBusyLinePainter(p, itemPainter, column);
            Replicator replicator = GetArgument<Replicator>();
            replicator.TaskRan += new EventHandler<Replicator.ReplicatorEventArgs>(replicator_TaskRan);

            // Kept so that InvokeInvalidate can pass it to BeginInvoke from threads other than the
            // UI thread.
            invalidateDelegate = new InvalidatePanel(Invalidate);

            calendar.SelectionChanged += new Calendar.CalendarEventHandler(calendar_SelectionChanged);
            gant.Source.CollectionChanged += new EventHandler(Source_CollectionChanged);
            gant.BusyTimePanel.Paint += new System.Windows.Forms.PaintEventHandler(busyTimePanel_Paint);

            gant.BusyTimePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(BusyTimePanel_MouseMove);

            column.SelectedChanged += new EventHandler(gant_SelectedChanged);
            column.SizeChanged += new EventHandler(column_SizeChanged);
            column.LocationChanged += new EventHandler(column_LocationChanged);

            settipDelegate = new SetTipHandler(SetTip);
            tooltip = new System.Windows.Forms.ToolTip();

            skinner.Register<TimeBusyLinePainter>(data);
            gant.Grid.ViewChanged += new EventHandler(gant_CurrentViewChanged);
        }

        private void gant_CurrentViewChanged(object sender, EventArgs e)
        {
            BeginSetSource();
        }

        System.Drawing.Rectangle rect;
        /// <summary>
        /// Hash of the last tooltip text. MouseMove compares against it so the tooltip is only
        /// reset when the text changes.
        /// </summary>
        int hash;
        /// <summary>
        /// Reused for each tooltip text, and cleared with Length = 0 on every mouse move.
        /// </summary>
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        private void BusyTimePanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The mouse X position is made relative to the column's left edge before it is matched
            // against the Displaymatrix rectangles.
            int x = e.X - (column.Location.X);
            string s;

            // The keys are copied into a list before searching. The first rectangle whose
            // horizontal span contains x wins, and its vertical extent is ignored.
            List<System.Drawing.Rectangle> keys = new List<System.Drawing.Rectangle>(TData.Displaymatrix.Keys);
            rect = System.Drawing.Rectangle.Empty;
            foreach (var k in keys)
            {
                if (k.Left <= x && k.Right >= x)
                {
                    rect = k;
                    break;
                }
            }
            if (!rect.Equals(System.Drawing.Rectangle.Empty))
            {
                sb.Length = 0;
                int i = 0;
                List<string> align = TData.Displaymatrix[rect];
                // The free users are the users listed in the Gantt view that are not in this
                // rectangle's list. These are the selected users, or the whole source collection
                // when nothing is selected.
                List<string> freeUsers = getFreeUsers(align, isEmpty(gant.Selected) ? gant.Source.Collection : gant.Selected);
                foreach (var u in freeUsers)
                {
                    // At most 20 names are listed. On the 21st name an ellipsis is appended right
                    // after the 20th instead. Example: 25 free users give 20 lines ending in
                    // "...".
                    if (i++ == 20) { sb.Append("..."); break; }
                    if (sb.Length > 0) sb.AppendLine();
                    sb.Append(u);

                }
                s = sb.ToString();

            }
            else
                s = "";

            // The tooltip is only set when the hash of the text differs from the last one, so
            // moving within the same rectangle does not keep resetting it.
            int newhash = s.GetHashCode();
            if (!newhash.Equals(hash))
            {
                SetTip(s);
                hash = newhash;
            }
        }

        private bool isEmpty(IEnumerable<User> c)
        {
            bool b = true;
            // Stops at the first element, so only one enumeration step is taken. An empty sequence
            // returns true.
            foreach (var v in c) { b = false; break; }
            return b;
        }

        /// <summary>
        /// Both lists are sorted, with the busy list sorted in place, and then walked as a merge. A
        /// user is skipped when its DisplayName equals the next busy name; otherwise it is listed
        /// as free. Matches only line up when User's own ordering follows DisplayName in string
        /// order. Example: all [Ann, Bob, Eve] with busy [Bob] gives [Ann, Eve].
        /// </summary>
        private List<string> getFreeUsers(List<string> busy, IEnumerable<User> all)
        {
            List<User> allList = new List<User>(all);
            allList.Sort();
            List<string> free = new List<string>();
            busy.Sort();

            int pos = 0;
            int i = 0;
            foreach (User u in allList)
            {
                if (pos < busy.Count && u.DisplayName.Equals(busy[pos]))
                {
                    pos++;
                    continue;
                }
                free.Add(u.DisplayName);
                i++;
            }
            return free;
        }

        System.Windows.Forms.ToolTip tooltip;
        private delegate void SetTipHandler(string s);
        private SetTipHandler settipDelegate;
        private void SetTip(string s)
        {
            // When called from another thread, the method re-posts itself to the panel with the
            // same text and returns.
            if (gant.BusyTimePanel.InvokeRequired)
                gant.BusyTimePanel.BeginInvoke(settipDelegate, new object[] { s });
            else
            {
                // RemoveAll runs before SetToolTip, so the panel carries only the newest text.
                tooltip.RemoveAll();
                tooltip.SetToolTip(gant.BusyTimePanel, s);

            }
        }

        System.Timers.Timer sourcetimer;
        private void sourcetimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {

            SetSource();
        }

        private void gant_SelectedChanged(object sender, EventArgs e)
        {
            BeginSetSource();
        }

        private void replicator_TaskRan(object sender, Replicator.ReplicatorEventArgs e)
        {
            InvokeInvalidate();
        }

        private void column_SizeChanged(object sender, EventArgs e)
        {
            InvokeInvalidate();
        }

        private void column_LocationChanged(object sender, EventArgs e)
        {
            InvokeInvalidate();
        }

        private void calendar_SelectionChanged(object sender, Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventArgs e)
        {
            // The new calendar selection is stored in TData.Periods, and this handler requests no
            // repaint.
            TData.Periods = e.Selection;
        }

        private void Source_CollectionChanged(object sender, EventArgs e)
        {
            BeginSetSource();
        }

        private void busyTimePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // height is the last pixel row. It is used for the bottom frame line and as the end of
            // the hour and day lines.
            int height = gant.BusyTimePanel.Height - 1;


            // Bakgrunn
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(TData.BackColor), e.ClipRectangle);

            e.Graphics.DrawString(overviewLine + " -", new System.Drawing.Font("Verdana", 8.0f),
                new System.Drawing.SolidBrush(TData.TextColor), new System.Drawing.PointF(5, 0.0F));

            // TData.Paint gets a rectangle at the column's x position and width, 2 pixels down
            // from the top, so the busy marks line up horizontally with the calendar item column.
            TData.Paint(new System.Windows.Forms.PaintEventArgs(e.Graphics, new System.Drawing.Rectangle(column.Location.X, 2, column.Size.Width, gant.BusyTimePanel.Height - 3)));

            // Linjer
            System.Drawing.Pen framepen = new System.Drawing.Pen(TData.FrameColor);
            e.Graphics.DrawLine(framepen, 0, 0, gant.BusyTimePanel.Width - 1, 0); // Øvre
            e.Graphics.DrawLine(framepen, 0, 0, 0, height); // Venstre
            e.Graphics.DrawLine(framepen, 0, height, gant.BusyTimePanel.Width - 1, height); // nedre
            e.Graphics.DrawLine(framepen, gant.BusyTimePanel.Width - 1, 0, gant.BusyTimePanel.Width - 1, height); // Høyre

            if (itemPainter.PaintWithHourLines)
            {
                // Hour and day lines reuse the column's x coordinates and run from row 1 to
                // height-1 so they stay inside the frame. Day lines are drawn last, so they cover
                // hour lines at the same x.
                foreach (int x in column.MinorLinesXCoordinates)
                {
                    e.Graphics.DrawLine(new System.Drawing.Pen(TData.HourLinesColor), x, 1, x, height - 1);
                }
                foreach (int x in column.MajorLinesXCoordinates)
                {
                    e.Graphics.DrawLine(new System.Drawing.Pen(TData.DayLinesColor), x, 1, x, height - 1);
                }
            }
        }

        private void BeginSetSource()
        {
            // Stop followed by Start restarts the countdown, so the rebuild waits until 500 ms
            // pass without another change.
            sourcetimer.Stop();
            sourcetimer.Start();
        }

        private void SetSource()
        {
            // Holding the lock on TData while the map is cleared and refilled keeps other code
            // that takes that lock from seeing a half-built map.
            using (ZyLock.Lock(TData, "-"))
            {
                TData.UserMap.Clear();
                // Selected users take precedence, and the current view is used only when nothing
                // is selected. When an id appears twice, the first DisplayName is kept.
                if (column.SelectedCount > 0)
                {
                    foreach (User u in gant.Selected)
                    {
                        int id = u.Id;
                        if (!TData.UserMap.ContainsKey(id))
                        {
                            TData.UserMap.Add(id, u.DisplayName);
                        }
                    }
                }
                else
                {
                    foreach (User u in gant.CurrentView)
                    {
                        int id = u.Id;
                        if (!TData.UserMap.ContainsKey(id))
                        {
                            TData.UserMap.Add(id, u.DisplayName);
                        }
                    }
                }
            }
            // The repaint is requested after the lock is released.
            InvokeInvalidate();
        }

        private void InvokeInvalidate()
        {
            // Timer callbacks and replicator events may arrive on other threads. BeginInvoke posts
            // the invalidate to the UI thread without waiting for it.
            if (gant.BusyTimePanel.InvokeRequired)
                gant.BusyTimePanel.BeginInvoke(invalidateDelegate);
            else
            {
                // Refresh objektet og tilhørende linjer
                Invalidate();
            }
        }

        private void Invalidate()
        {
            gant.BusyTimePanel.Invalidate();
        }


    }
}
