/*
 * Computes, per user id, the earliest time that user is available, pushed into configured working
 * hours and weekdays, and serves it to a grid column through a keyed cache. Read is the cache
 * loader. It asks the calendar item provider for items with an advance of 30 and merges each
 * user's items in start order, using the grace period. It snaps the result into the working window
 * and gives users with no data a fallback. Grid requests go through the private Request, which
 * returns a valid cached value or subscribes the id and returns Empty.
 */
using System;

using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    using User = Brivevan.Cs.Mod.User.User;
  public class CalendarAvailableDataProvider : DataCacheProvider<int, AvailableFromItem>, IGridColumnDataProvider<User,AvailableFromItem>
  {
    TimeSpan daydisplaybegin = new TimeSpan(8, 0, 0);
    /// <summary>
    /// Each write-only setter stores the value and then calls base.Clear, because cached results
    /// were computed with the old window, weekend or grace setting.
    /// </summary>
    public TimeSpan DaydisplayBegin
    {
      set
      {
        daydisplaybegin = value;
        base.Clear();
      }
    }

    public override int ActivationDelay { get { return 700; } }

    TimeSpan daydisplayend = new TimeSpan(18, 0, 0);
    public TimeSpan DaydisplayEnd
    {
      set
      {
        daydisplayend = value;
        base.Clear();
      }
    }

    bool includesaturday = false;
    public bool IncludeSaturday
    {
      set
      {
        includesaturday = value;
        base.Clear();
      }
    }

    bool includesunday = false;
    public bool IncludeSunday
    {
      set
      {
        includesunday = value;
        base.Clear();
      }
    }

    /// <summary>
    /// Minutes: AdjustAvailableTime subtracts it from the day end, and Read passes it to every
    /// Merge.
    /// </summary>
    int gracePeriod = 15;
    public int GracePeriod
    {
      get
      {
        return this.gracePeriod;
      }
      set
      {
        this.gracePeriod = value;
        base.Clear();
      }
    }

    CalendarItemProvider calendaritemprovider;

    public CalendarAvailableDataProvider(CalendarItemProvider calendaritemprovider)
    {
      this.calendaritemprovider = calendaritemprovider;
    }

    /// <summary>
    /// Calls Read directly for one id, skipping the cache lookup, and returns the value of the
    /// first pair in the result.
    /// </summary>
    public AvailableFromItem CalculateAvailableFrom(int id)
    {
      return this.Read(new int[] { id })[0].Value;
    }

    protected override bool IsConnected { get { return true; } }

    protected override KeyValuePair<int, AvailableFromItem>[] Read(int[] ids)
    {
      AvailableFromItem newitem = default(AvailableFromItem);
      
      // Passed to the provider as the look-ahead, and used again below as the number of days after
      // which a result is reported as MaxValue.
      int periodsadvance = 30;
      Dictionary<int, AvailableFromItem> items = new Dictionary<int, AvailableFromItem>();
      List<AvailableFromItem> availablefromitems = new List<AvailableFromItem>(this.calendaritemprovider.RequestAvailableItems(ids, periodsadvance));
      availablefromitems.Sort(this.AvailableFromComparison);
      for (int itemIndex = 0; itemIndex < availablefromitems.Count; itemIndex++)
      {
        int usrid = availablefromitems[itemIndex].UsrID;

        if (availablefromitems[itemIndex].IsEmpty)
          continue;

        AvailableFromItem olditem;
        // With a non-empty entry already present, the item is merged into it; the entry is
        // replaced only when Merge returns true.
        if (items.TryGetValue(usrid, out olditem) && !olditem.IsEmpty)
        {
          if (olditem.Merge(availablefromitems[itemIndex], ref newitem, this.gracePeriod))
            items[usrid] = newitem;
        }
        else
        {
          // For a user's first item that still ends after now, a placeholder built from now minus
          // one hour and now is stored, and itemIndex steps back so the same item is processed
          // again and merged into that placeholder.
          if (availablefromitems[itemIndex].AvailableEnd > DateTime.Now)
          {
            items[usrid] = new AvailableFromItem(usrid, DateTime.Now.AddHours(-1), DateTime.Now);
            itemIndex--;
          }
          else
            items[usrid] = availablefromitems[itemIndex];
        }

        // After every step the user's start is snapped into the working window; if it moved later,
        // an item built from the current AvailableEnd and the adjusted start is merged into the
        // entry in place.
        if (items.TryGetValue(usrid, out olditem))
        {
          DateTime newfrom = olditem.AvailableStart;
          newfrom = this.AdjustAvailableTime(newfrom);
          
          if (newfrom > olditem.AvailableStart && olditem.Merge(new AvailableFromItem(usrid,olditem.AvailableEnd,newfrom), ref olditem, this.gracePeriod))
          {
            items[usrid] = olditem; 
          }
        }
      }

      // Requested ids with no entry, or only Empty, get a fallback built from now plus seven days
      // and the adjusted current time, so every requested id has a result.
      foreach (int usrid in ids)
      {
        AvailableFromItem olditem;
        if (!items.TryGetValue(usrid, out olditem) || olditem == AvailableFromItem.Empty)
        {
          DateTime newfrom = this.AdjustAvailableTime(DateTime.Now);
          olditem = new AvailableFromItem(usrid, DateTime.Now.AddDays(7), newfrom);
          if (items.ContainsKey(usrid))
            items[usrid] = olditem;
          else
            items.Add(usrid, olditem);
        }
      }

      KeyValuePair<int, AvailableFromItem>[] kvpitems = new KeyValuePair<int, AvailableFromItem>[items.Count];
      int itemsToInitIndex = 0;
      // A start dated more than 30 days after today becomes a MaxValue item: read on a given day,
      // a start 30 days later is kept and one 31 days later is replaced.
      foreach (int key in items.Keys)
      {
        if (items[key].AvailableStart.Date > DateTime.Now.AddDays(periodsadvance).Date)
        {
          AvailableFromItem farfromitem = new AvailableFromItem(key, DateTime.MaxValue, DateTime.MaxValue);
          kvpitems[itemsToInitIndex++] = new KeyValuePair<int, AvailableFromItem>(key, farfromitem);
        }
        else
          kvpitems[itemsToInitIndex++] = new KeyValuePair<int, AvailableFromItem>(key, items[key]);
      }

      return kvpitems;
    }

    private int AvailableFromComparison(AvailableFromItem a, AvailableFromItem b)
    {
      return a.AvailableStart.CompareTo(b.AvailableStart);
    }

    /// <summary>
    /// With the defaults 08:00–18:00 and grace 15, the cutoff is 17:45. Friday 17:50 moves to
    /// Saturday 08:00, then to Monday 08:00 because Saturday is excluded. A weekday 06:30 becomes
    /// 08:00 the same day.
    /// </summary>
    private DateTime AdjustAvailableTime(DateTime availableFrom)
    {
      //after daydisplayend => next day daydisplaybegin
      if (availableFrom.TimeOfDay > (this.daydisplayend - TimeSpan.FromMinutes(this.gracePeriod)))
        availableFrom = availableFrom.AddDays(1).Add(daydisplaybegin - availableFrom.TimeOfDay);

        //before daydisplaybegin => daydisplaybegin
      else if (availableFrom.TimeOfDay < daydisplaybegin)
        availableFrom = availableFrom.Add(daydisplaybegin - availableFrom.TimeOfDay);

      //saturday
      if (!this.includesaturday && availableFrom.DayOfWeek == DayOfWeek.Saturday)
        availableFrom = availableFrom.AddDays(2).Add(daydisplaybegin - availableFrom.TimeOfDay);
      //sunday
      else if (!this.includesunday && availableFrom.DayOfWeek == DayOfWeek.Sunday)
        availableFrom = availableFrom.AddDays(1).Add(daydisplaybegin - availableFrom.TimeOfDay);

      return availableFrom;
    }

    AvailableFromItem IGridColumnDataProvider<User, AvailableFromItem>.Request(User t)
    {
      return this.Request(t);
    }

    AvailableFromItem IGridColumnDataProvider<User, AvailableFromItem>.RequestPeriodsShown(User t)
    {
      throw new NotImplementedException("Method not implemented");
    }

    AvailableFromItem IGridColumnDataProvider<User, AvailableFromItem>.RequestForUpdate(User t, GridDataRequestArgs<User> e)
    {
      return this.Request(t);
    }

    int IGridColumnDataProvider<User, AvailableFromItem>.ExpandedLength(User t)
    {
      return 0;
    }

    /// <summary>
    /// Only the calendar item provider is passed on, so the clone starts with the default window,
    /// weekend flags and grace period.
    /// </summary>
    IGridColumnDataProvider<User, AvailableFromItem> IGridColumnDataProvider<User, AvailableFromItem>.Clone()
    {
      return new CalendarAvailableDataProvider(this.calendaritemprovider);
    }

    protected override AvailableFromItem DefaultValue
    {
      get { return AvailableFromItem.Empty; }
    }

    /// <summary>
    /// A cached but invalid value is removed and the id subscribed again, and a miss also
    /// subscribes; either way this call returns Empty.
    /// </summary>
    private AvailableFromItem Request(User user)
    {
      AvailableFromItem availablefrom;
      if (this.FromKey(user.Id, out availablefrom))
      {
        if (!availablefrom.IsValid)
        {
          this.RemoveFromMap(user.Id);
        }
        else
          return availablefrom;
      }
      this.Subscribe(new int[] { user.Id });
      return AvailableFromItem.Empty;
    }

    /// <summary>
    /// Reads the cache without subscribing; an uncached id yields the current time.
    /// </summary>
    public DateTime AvailableFrom(int userid)
    {
      AvailableFromItem availablefrom;
      if (this.FromKey(userid, out availablefrom))
      {
        return availablefrom.AvailableStart;
      }
      else
        return DateTime.Now;
    }
  }
}
