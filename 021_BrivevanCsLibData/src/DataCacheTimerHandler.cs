/*
 * One static timer and one static provider list serve every subclass that calls Register. Schedule
 * arms the timer for the earliest NextActivation, ignoring MinValue, which marks nothing pending.
 * Elapsed gathers due providers under the lock and calls them outside it. Providers ask for
 * rescheduling by raising NextActivationChanged.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Brivevan.Cs.Lib.Data {
  /// <summary> One timer for all registered data cache providers: it calls
  /// WorkerRun on each provider whose NextActivation has come </summary>
  public abstract class DataCacheTimerHandler {

    public interface IDataCacheProvider {
      event EventHandler NextActivationChanged;
      DateTime NextActivation { get; }
      void WorkerRun();
    }

    private static readonly List<IDataCacheProvider> providers = new List<IDataCacheProvider>();
    /// <summary>
    /// Created disarmed, with an infinite due time. Only Schedule arms it.
    /// </summary>
    private static readonly Timer timer = new Timer(Elapsed, null, Timeout.Infinite, Timeout.Infinite);

    protected static void Register(IDataCacheProvider provider) {
      using (ZyLock.Lock(providers, "-"))
        providers.Add(provider);
      // Register does not schedule by itself. The timer is set when the provider first raises
      // NextActivationChanged.
      provider.NextActivationChanged += (s, e) => Schedule();
    }

    /// <summary> Sets the timer to the earliest pending activation </summary>
    private static void Schedule() {
      using (ZyLock.Lock(providers, "-")) {
        DateTime next = DateTime.MaxValue;
        foreach (IDataCacheProvider p in providers)
          if (p.NextActivation != DateTime.MinValue && p.NextActivation < next) next = p.NextActivation;
        // With nothing pending, the timer is left as it is.
        if (next == DateTime.MaxValue) return;
        // An activation already past gives 0, so the timer fires at once. One 2 s ahead gives
        // 2000.
        double due = Math.Max(0, (next - DateTime.Now).TotalMilliseconds);
        timer.Change((long)due, Timeout.Infinite);
      }
    }

    private static void Elapsed(object state) {
      List<IDataCacheProvider> due = new List<IDataCacheProvider>();
      using (ZyLock.Lock(providers, "-"))
        foreach (IDataCacheProvider p in providers)
          if (p.NextActivation != DateTime.MinValue && p.NextActivation <= DateTime.Now) due.Add(p);
      // Called outside the list lock. One provider's failure is logged, and the remaining due
      // providers still run.
      foreach (IDataCacheProvider p in due) {
        try { p.WorkerRun(); } catch (Exception e) { Log.LogExceptionLowLevel("DataCacheTimerHandler", "WorkerRun failed", e); }
      }
    }
  }
}
