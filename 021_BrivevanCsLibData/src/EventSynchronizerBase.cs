using System.Threading;

namespace Brivevan.Cs.Lib.Data {
  /// <summary> Non-generic base of the EventSynchronizer classes: a caller
  /// waits in Wait until the event handler calls Release, or until
  /// SemaphoreTimeout ms have passed </summary>
  public abstract class EventSynchronizer {
    private readonly SemaphoreSlim semaphore = new SemaphoreSlim(0, 1);
    private volatile bool timedout;

    /// <summary> Milliseconds a call waits for its event </summary>
    protected virtual int SemaphoreTimeout { get { return 5000; } }

    /// <summary> True when the last call ended without its event </summary>
    public bool TimedOut { get { return timedout; } }

    /// <summary> Attach the event handlers before the call is invoked </summary>
    protected virtual void PrepareInvokation() {
      timedout = false;
    }

    /// <summary> Detach the event handlers after the call </summary>
    protected virtual void CleanUp() { }

    /// <summary> Blocks until Release or the timeout; true if released </summary>
    protected bool Wait(string id) {
      timedout = !semaphore.Wait(SemaphoreTimeout);
      if (timedout)
        Log.LogWarningLowLevel(GetType().Name, "Wait timed out " + id);
      return !timedout;
    }

    /// <summary> Wakes the waiting caller </summary>
    protected void Release() {
      if (semaphore.CurrentCount == 0)
        semaphore.Release();
    }

    /// <summary> Drops a release no caller waited for </summary>
    public void Reset() {
      while (semaphore.CurrentCount > 0)
        semaphore.Wait(0);
      timedout = false;
    }
  }
}
