/*
 * Reads calendar items for a set of periods and user ids through an MS SQL handler as a repeating
 * scheduled task and passes them to a handler. The nested In subclass builds its select statement
 * from the stored periods and ids and forwards the results to a delegate. Run executes Statement,
 * parses rows with Parser.ParseItem and calls HandleRequest, timing the run for ToString. In tasks
 * sharing a delegate merge into one non-repeating task covering the union of both.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
  public abstract class ReplicatorTask : Task
  {
    private CalendarItemParser parser;
    private List<int> userIds;
    private List<DateTime> periods;
    private MsSqlHandler msSqlHandler;
    protected abstract Statement Statement { get; }

    protected CalendarItemParser Parser { get { return this.parser; } }
    public virtual IEnumerable<int> UserIDs { get { return this.userIds; } }
    public virtual IEnumerable<DateTime> Periods { get { return this.periods; } }

    /// <summary>
    /// Periods and user ids are copied into new lists, so later changes to the caller's sequences
    /// do not reach the task.
    /// </summary>
    public ReplicatorTask(MsSqlHandler msSqlHandler, DateTime nextRun, TimeSpan interval, IEnumerable<DateTime> periods, IEnumerable<int> userIds, CalendarItemParser calendarItemParser)
    {
      this.msSqlHandler = msSqlHandler;
      this.Repeat = true;
      this.NextRun = nextRun;
      this.Interval = interval;
      this.parser = calendarItemParser;
      this.periods = new List<DateTime>(periods);
      this.userIds = new List<int>(userIds);
    }

    public class In : ReplicatorTask
    {
      public delegate void RequestHandler(int[] usrids, CalendarItem[] items);

      private RequestHandler replicatehandler;
      private Statement statement;

      protected override Statement Statement
      {
        get
        {
          return statement;
        }
      }

      public In(MsSqlHandler msSqlHandler,DateTime nextRun, TimeSpan interval, IEnumerable<DateTime> periods, IEnumerable<int> userIds, RequestHandler replicatehandler, CalendarItemParser parser)
        : base(msSqlHandler, nextRun, interval, periods, userIds, parser)
      {
        // Built once, after the base constructor has stored Parser, Periods and UserIDs.
        this.statement = this.Parser.SelectCalendarItems(this.Periods, this.UserIDs, true);
        this.replicatehandler = replicatehandler;
      }

      public override bool CanMerge(Task task)
      {
        // Only In tasks whose handler delegates compare equal can be merged.
        return (task is In) && ((task as In).replicatehandler == this.replicatehandler);
      }

      public override IEnumerable<Task> Merge(Task task)
      {
        if (task is In)
        {
          In intask = task as In;

          // Both lists are concatenated, sorted and stripped of adjacent duplicates, with
          // RemoveAt(i--) re-checking the same index; for example {a, b} and {b, c} give {a, b,
          // c}.
          List<DateTime> newperiods = new List<DateTime>(this.Periods);
          newperiods.AddRange(intask.Periods);
          newperiods.Sort();
          for (int i = 0; i < newperiods.Count; i++)
          {
            if ((i > 0) && (newperiods[i].Equals(newperiods[i - 1])))
              newperiods.RemoveAt(i--);
          }

          List<int> newuserids = new List<int>(this.UserIDs);
          newuserids.AddRange(intask.UserIDs);
          newuserids.Sort();
          for (int i = 0; i < newuserids.Count; i++)
          {
            if ((i > 0) && (newuserids[i].Equals(newuserids[i - 1])))
              newuserids.RemoveAt(i--);
          }

          // The merged task takes the earlier NextRun and is marked non-repeating with a zero
          // interval.
          In newtask = new In(this.msSqlHandler, (this.NextRun < intask.NextRun) ? this.NextRun : intask.NextRun, TimeSpan.Zero, newperiods, newuserids, this.replicatehandler, this.Parser);
          newtask.Repeat = false;
          yield return newtask;
        }
        else
        {
          foreach (Task btask in base.Merge(task))
            yield return btask;
        }
      }

      protected override void HandleRequest(int[] usrids, ref CalendarItem[] items)
      {
        this.replicatehandler(usrids, items);
      }
    }

       /// <summary>
       /// No-op hook; In overrides it to pass the ids and parsed items to its delegate.
       /// </summary>
       protected virtual void HandleRequest(int[] usrids, ref CalendarItem[] items) { }

    /// <summary>
    /// With MaxValue and MinValue as initial values, runend &gt; runbegin stays false until a run
    /// completes, so ToString omits the duration before then.
    /// </summary>
    private DateTime runbegin = DateTime.MaxValue;
    private DateTime runend = DateTime.MinValue;

    public override bool Run()
    {
      // Without an open handler nothing is queried; a warning is logged and false is returned.
      if (this.msSqlHandler != null && this.msSqlHandler.IsOpen)
      {
        runbegin = DateTime.Now;
        List<CalendarItem> calitem = new List<CalendarItem>();
        calitem.AddRange(this.msSqlHandler.Request<CalendarItem>(this.Statement, new DataParser<CalendarItem>(this.Parser.ParseItem)));
        CalendarItem[] items = calitem.ToArray();
        // The ids passed are the task's own list, not ids taken from the items.
        this.HandleRequest(this.userIds.ToArray(), ref items);
        runend = DateTime.Now;
        return true;
      }
      else
      {
        Log.LogWarningMiddleLevel("Calendar", "ReplicatorTask.Run. Cannot replicate, MsSqlHandler not open");
        return false;
      }
    }

    public override string ToString()
    {
      StringBuilder currentperiods = new StringBuilder();
      currentperiods.Append("Time.ReplicatorTask");
      currentperiods.Append(" {");
      // Shows the first and last stored period, only the first when there is one, and nothing
      // between the braces for an empty list. An empty id list prints as all users.
      if(this.periods.Count>0)
      {
        currentperiods.Append(ToDate(this.periods[0]));
      }
      if (this.periods.Count >1)
      {
        currentperiods.Append(" - ");
        currentperiods.Append(ToDate(this.periods[this.periods.Count - 1]));
      }
      currentperiods.Append("}");
      if (this.userIds.Count > 0)
      {
        currentperiods.Append(" (" + this.userIds.Count.ToString() + " users)");
      }
      else
      {
        currentperiods.Append(" (all users)");
      }

      if (this.runend > this.runbegin)
      {
        currentperiods.AppendFormat(" ({0} ms)", (this.runend - this.runbegin).TotalMilliseconds);
      }

      return currentperiods.ToString();
    }

    /// <summary>
    /// Month and day are zero-padded to two digits; the year is written as is.
    /// </summary>
    private string ToDate(DateTime datetime)
    {
      StringBuilder currentperiods = new StringBuilder();
      currentperiods.Append(datetime.Year);
      currentperiods.Append("/");
      if (datetime.Month < 10)
        currentperiods.Append("0");
      currentperiods.Append(datetime.Month);
      currentperiods.Append("/");
      if (datetime.Day < 10)
        currentperiods.Append("0");
      currentperiods.Append(datetime.Day);
      return currentperiods.ToString();
    }
  }
}
