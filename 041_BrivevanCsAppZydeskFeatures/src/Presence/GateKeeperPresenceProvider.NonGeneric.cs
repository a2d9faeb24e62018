/*
 * Supplies GateKeeper presence statuses for users shown in a grid column, subscribing per user Dn
 * through GateKeeperPresenceManager. RequestForUpdate records the grid request for a Dn and then
 * calls Request, which subscribes. When the manager reports a status through StatusUpdated, the
 * matching grid entry is invalidated and UserUpdated is raised. gridMap and subscriptions are
 * touched by requests, manager callbacks and timer threads, so every access goes through locker.
 * Two one-shot timers run GarbageCollect, which drops subscriptions for Dns no longer in the
 * current collection while keeping the user's own Dn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using System.Timers;

namespace Brivevan.Cs.App.Zydesk.Features.Presence {
  public class GateKeeperPresenceProvider : IGridColumnDataProvider<Brivevan.Cs.Mod.User.User, UserStatus> {
    private const string logId = "GateKeeperPresenceProvider";

    /// <summary>
    /// Holds the latest grid request per Dn, which StatusUpdated invalidates when a status for that
    /// Dn arrives.
    /// </summary>
    private readonly Dictionary<string, GridDataRequestArgs<Brivevan.Cs.Mod.User.User>> gridMap;
    /// <summary>
    /// Holds the Dns this instance has subscribed; GarbageCollect compares this set against the
    /// current collection.
    /// </summary>
    private readonly HashSet<string> subscriptions;
    private readonly object locker = new object();
    private System.Timers.Timer gbTimer;
    private System.Timers.Timer subscribedDelay;

    private readonly ICollectionProvider collectionProvider;
    private readonly Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusType statusType;
    private readonly GateKeeperPresenceManager presenceManager;
    private readonly string ownDn;


    # region GK EVENTS

    public delegate void UserUpdatedEventHandler(string dn);
    public event UserUpdatedEventHandler UserUpdated;

    #endregion


    public GateKeeperPresenceProvider(GateKeeperPresenceManager presenceManager, Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusType statusType, ICollectionProvider collectionProvider, string ownDn) {
      this.presenceManager = presenceManager;
      this.statusType = statusType;
      this.ownDn = ownDn;
      this.collectionProvider = collectionProvider;

      gridMap = new Dictionary<string, GridDataRequestArgs<Brivevan.Cs.Mod.User.User>>();
      subscriptions = new HashSet<string>();

      SetupGBTimer();
      SetupDelayTimer();

      presenceManager.GateKeeper.ConnectionChanged += new EventHandler(GateKeeper_ConnectionChanged);
    }

    /// <summary>
    /// On connect, only the own Dn is subscribed here. On disconnect, the grid requests are copied
    /// under the lock and invalidated after it is released, so grid code never runs while locker is
    /// held.
    /// </summary>
    void GateKeeper_ConnectionChanged(object sender, EventArgs e) {
      if (presenceManager.GateKeeper.Connected) {
        if (!string.IsNullOrEmpty(ownDn)) {
          presenceManager.Subscribe(ownDn, StatusUpdated);
        }
      } else {
        List<GridDataRequestArgs<Brivevan.Cs.Mod.User.User>> localGrids;
        using (locker.Lock()) {
          localGrids = new List<GridDataRequestArgs<Brivevan.Cs.Mod.User.User>>(gridMap.Values);
        }
        foreach (var gr in localGrids) {
          gr.Invalidate();
        }
      }
    }


    # region GARBAGE COLLECTION

    protected void SetupGBTimer() {
      gbTimer = new System.Timers.Timer();
      gbTimer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(gbTimer_Elapsed));
      // A one-shot 20 s timer. The first collection change starts it, and changes while it is
      // running do not restart it, so at most one collection pass runs per 20 s window after a
      // change.
      gbTimer.Interval = 20000.0;
      gbTimer.AutoReset = false;

      collectionProvider.CollectionUpdated += new EventHandler(collectionProvider_CollectionUpdated);
    }

    private void SetupDelayTimer() {
      subscribedDelay = new System.Timers.Timer();
      // A one-shot 250 ms timer that Request starts, so a collection pass follows shortly after a
      // burst of requests.
      subscribedDelay.Interval = 250.0;
      subscribedDelay.AutoReset = false;
      subscribedDelay.Elapsed += new ElapsedEventHandler(OnSubscriptionDelayElapsed);
    }

    private void collectionProvider_CollectionUpdated(object sender, EventArgs e) {
      if (!gbTimer.Enabled) {
        gbTimer.Start();
      }
    }

    void gbTimer_Elapsed(object sender, ElapsedEventArgs e) {
      GarbageCollect(collectionProvider.GetCurrentCollection());
    }

    /// <summary>
    /// Example: with subscriptions {A, B, own} and a collection {A}, the unsubscribe set is {B}. B
    /// is removed from gridMap and from subscriptions, and then presenceManager.Unsubscribe(B)
    /// runs.
    /// </summary>
    public void GarbageCollect(IEnumerable<Brivevan.Cs.Mod.User.User> currentCollection) {
      HashSet<string> unsubscribe;

      List<string> currentCollectionDns = new List<string>(from u in currentCollection
                                                           select u.Dn
                                                          );

      using (locker.Lock()) {
        unsubscribe = new HashSet<string>(subscriptions);
        unsubscribe.ExceptWith(currentCollectionDns);
        // The own Dn is never dropped, even when that user is not in the collection.
        unsubscribe.Remove(ownDn);

        if (unsubscribe.Count > 0) {
          foreach (var dn in unsubscribe) {
            gridMap.Remove(dn);
          }
          subscriptions.RemoveWhere(dn => unsubscribe.Contains(dn));
        }
      }

      // Calls to the manager happen after the lock is released, using the local copy of the set.
      if (unsubscribe.Count > 0) {
        foreach (var dn in unsubscribe) {
          presenceManager.Unsubscribe(dn, StatusUpdated);
        }
      }
    }
    #endregion


    public IGridColumnDataProvider<Brivevan.Cs.Mod.User.User, UserStatus> Clone() {
      return new GateKeeperPresenceProvider(presenceManager, statusType, collectionProvider, ownDn);
    }

    /// <summary>
    /// Starts the delay timer, records the Dn, and returns whatever Subscribe returns for it. Any
    /// exception is logged and turned into null, so callers must handle a null status.
    /// </summary>
    public UserStatus Request(Brivevan.Cs.Mod.User.User t) {
      try {
        subscribedDelay.Start();
        using (locker.Lock()) {
          subscriptions.Add(t.Dn);
        }
        return presenceManager.Subscribe(t.Dn, StatusUpdated);

      } catch (Exception ex) {
        Log.LogExceptionLowLevel(logId, "Request error:", ex);
        return null;
      }
    }

    private void OnSubscriptionDelayElapsed(object sender, ElapsedEventArgs e) {
      subscribedDelay.Stop();
      GarbageCollect(collectionProvider.GetCurrentCollection());
    }

    /// <summary>
    /// Statuses for Dns without a recorded grid request are ignored. Invalidation and the event run
    /// outside the lock.
    /// </summary>
    private void StatusUpdated(UserStatus status) {
      GridDataRequestArgs<Brivevan.Cs.Mod.User.User> gr;
      bool found;
      using (locker.Lock()) {
        found = gridMap.TryGetValue(status.Dn, out gr);
      }

      if (found) {
        gr.Invalidate();
        // The event carries the Dn from the grid request's data.
        OnUserUpdated(gr.Data.Dn);
      }
    }

    private void OnUserUpdated(string dn) {
      if (UserUpdated != null) {
        UserUpdated(dn);
      }
    }

    /// <summary>
    /// Period data is not offered by this provider; any call throws.
    /// </summary>
    public UserStatus RequestPeriodsShown(Brivevan.Cs.Mod.User.User t) {
      throw new NotSupportedException();
    }

    public UserStatus RequestForUpdate(Brivevan.Cs.Mod.User.User t, GridDataRequestArgs<Brivevan.Cs.Mod.User.User> e) {
      using (locker.Lock()) {
        gridMap[t.Dn] = e;
      }

      return Request(t);
    }

    /// <summary>
    /// This column never expands, so the length is always 0.
    /// </summary>
    public int ExpandedLength(Brivevan.Cs.Mod.User.User t) {
      return 0;
    }
  }
}
