using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brivevan.Cs.Lib.Data {
  /// <summary> Inherit to determine how and when data should be read from the
  /// service </summary>
  public abstract class DataCacheProvider<TKey, TData>
    : DataCacheTimerHandler, DataCacheTimerHandler.IDataCacheProvider {

    /// <summary> Set the maximum number of users this provider should provide
    /// cache for. The cache provides calculated information defined in the
    /// ReadUsers method </summary>
    public int CacheSize { get { return maxcache; } set { maxcache = value; } }

    private event EventHandler nextactivationchanged;

    /// <summary> Notificationevent used when cache data has been updated
    /// </summary>
    public event EventHandler DataUpdate;

    /// <summary> Delay in ms till new data is read after being subscribed
    /// </summary>
    public virtual int ActivationDelay { get { return 500; } }



    /// <summary> True if data access system is connected </summary>
    protected abstract bool IsConnected { get; }

    /// <summary> Call internal read methods and return data based on given
    /// keys </summary>
    /// <param name="keys"> Array of keys to based data on </param>
    /// <returns> Requested data based on the keys provided </returns>
    protected abstract KeyValuePair<TKey, TData>[] Read(TKey[] keys);


    /// <summary> Returns the default value of whatever kind of data this
    /// provider gives </summary>
    protected abstract TData DefaultValue { get; }


    private int maxcache = 100;
    private Queue<TKey> usrcachequeue = new Queue<TKey>();
    private List<TKey> subscriptionlist = new List<TKey>();
    private Dictionary<TKey, TData> datamap
      = new Dictionary<TKey, TData>();

    private DateTime nextactivation = DateTime.MinValue;
    private BackgroundWorker worker;

    /// <summary> Base constructor </summary>
    public DataCacheProvider() {
      worker = new BackgroundWorker();
      worker.DoWork += new DoWorkEventHandler(worker_DoWork);
      worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
      // Registers with the timer handler, which decides when WorkerRun is called through
      // NextActivation.
      Register(this);
    }


    public void Clear() {
      using (ZyLock.Lock(subscriptionlist, "-"))
        subscriptionlist.Clear();
      using (ZyLock.Lock(datamap, "-")) datamap.Clear();
    }

    /// <summary> Subscribe to cache update of given users
    /// </summary>
    /// <param name="usrids"></param>
    public void Subscribe(TKey[] usrids) {
      using (ZyLock.Lock(subscriptionlist, "-")) {
        int initialcount = subscriptionlist.Count;
        bool sleeping = false;
        for (int i = 0; i < usrids.Length; i++) {
          // Keys already in the map, even with only a default placeholder, are skipped. Duplicates
          // within the list are removed by the worker.
          using (ZyLock.Lock(datamap, "-"))
          if (!datamap.ContainsKey(usrids[i])) {
            subscriptionlist.Add(usrids[i]);
            sleeping = true;
          }
        }
        if (sleeping)
          SetNextActivation(initialcount);
      }
    }

    private void SetNextActivation(int initialcount) {
      // No activation is scheduled while the worker runs, because its loop will pick up the new
      // keys.
      if (subscriptionlist.Count > 0 && !worker.IsBusy) {
        // On the first subscription into an empty list, waits ActivationDelay ms so that further
        // subscriptions are batched. Otherwise an overdue activation is set one second in the past
        // so the timer runs it right away. An activation that is still pending is left as it is.
        if (initialcount == 0) {
          nextactivation = DateTime.Now.AddMilliseconds(ActivationDelay);
        } else if (nextactivation < DateTime.Now) {
          nextactivation = DateTime.Now.AddSeconds(-1);
        } else {
          return;
        }

        if (nextactivationchanged != null) nextactivationchanged(this, new EventArgs());
      }
    }


    /// <summary> Remove entry from data dictionary </summary>
    /// <param name="key"></param>
    protected void RemoveFromMap(TKey key) {
      using (ZyLock.Lock(datamap, "-"))
        datamap.Remove(key);
    }

    /// <summary> Try get data from cache on key </summary>
    /// <param name="key"> Key of requested data </param>
    /// <param name="data"> Output data </param>
    /// <returns> True if cache contains desired data </returns>
    protected bool FromKey(TKey key, out TData data) {
      using (ZyLock.Lock(datamap, "-"))
        return datamap.TryGetValue(key, out data);
    }

    /// <summary> Read data from service with givenkeys and update cache
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void worker_DoWork(object sender, DoWorkEventArgs e) {
      // Loops until no subscriptions remain, so keys subscribed while Read runs are fetched in the
      // same worker run. It stops early if the connection drops and leaves the rest for
      // RunWorkerCompleted.
      while (subscriptionlist.Count > 0 && IsConnected) {
        List<TKey> userlist = new List<TKey>();
        using (ZyLock.Lock(subscriptionlist, "-")) {
          // Resetting to MinValue lets SetNextActivation treat the next subscription as due at
          // once instead of waiting for the old time.
          nextactivation = DateTime.MinValue;
          userlist.AddRange(subscriptionlist);
          subscriptionlist.Clear();
        }
        // Sort and remove duplicates
        userlist.Sort();
        // Relies on the sort to place equal keys next to each other. Stepping i back after
        // RemoveAt makes runs of three or more duplicates collapse as well.
        for (int i = 1; i < userlist.Count; i++)
          if (userlist[i].Equals(userlist[i - 1]))
            userlist.RemoveAt(i--);
        using (ZyLock.Lock(datamap, "-")) {
          for (int i = 0; i < userlist.Count; i++) {
            // Sets DefaultValue before Read so Subscribe sees the key as present and does not
            // queue it again. A key that Read does not return keeps the default.
            datamap[userlist[i]] = DefaultValue;
            // The queue holds each key once and in first-cached order, so the oldest keys are
            // evicted first.
            if (!usrcachequeue.Contains(userlist[i]))
              usrcachequeue.Enqueue(userlist[i]);
          }
        }
        // Get user info
        KeyValuePair<TKey, TData>[] users;
        try {
          users = Read(userlist.ToArray());
        } catch {
          using (ZyLock.Lock(datamap, "-"))
            foreach (TKey key in userlist) datamap.Remove(key);
          throw;
        }
        using (ZyLock.Lock(datamap, "-")) {
          for (int i = 0; i < users.Length; i++) {
            KeyValuePair<TKey, TData> keyvalue = users[i];
            datamap[keyvalue.Key] = keyvalue.Value;
          }

          // Limit size of cache
          while (usrcachequeue.Count > maxcache)
            datamap.Remove(usrcachequeue.Dequeue());
        }
      }
    }

    /// <summary> Run any remaining subscription items </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      // Passing 1 stands for a non-empty list, so leftovers run at once instead of after a new
      // delay. DataUpdate is raised only once the list has drained.
      if (subscriptionlist.Count > 0)
        SetNextActivation(1);
      else if (e.Error == null)
        if (DataUpdate != null) DataUpdate(this, new EventArgs());
    }


    event EventHandler IDataCacheProvider.NextActivationChanged {
      add { nextactivationchanged += value; }
      remove { nextactivationchanged -= value; }
    }

    DateTime IDataCacheProvider.NextActivation {
      get { return nextactivation; }
    }

    void IDataCacheProvider.WorkerRun() {
      // Locks the worker so two timer calls cannot both pass the IsBusy check and start it twice.
      using (ZyLock.Lock(worker, "-"))
        if (!worker.IsBusy) worker.RunWorkerAsync();
    }
  }
}
