namespace Brivevan.Cs.Lib.Data {
  /// <summary> Inherit this class to easily manage system calls that requires
  ///  events, but are implemented syncronous. It provides a wait and a release
  ///  method to handle the event, and a result to retrieve the data from the
  ///  event. </summary>
  /// <typeparam name="TResult"> So the event can return the correct known
  /// type </typeparam>
  public abstract class EventSynchronizer<TSender, TResult> : EventSynchronizer {
    private TResult result;
    private int resultcode;
    /// <summary> Provides access to the method invoker
    /// </summary>
    protected abstract TIntMethodInvoker Invoker { get; }

    public int ResultCode { get { return resultcode; } }

    /// <summary> Syncronous calls the API method and handles the event in one
    /// operation </summary>
    /// <returns> The result data from the event </returns>
    public virtual TResult Call(out bool connectDone, string id = "") {
      // Must run before Invoke so that an event raised during the call is not lost.
      PrepareInvokation();

      // Result code 0 means the answer comes later by event, so the call blocks until Handle
      // releases it. Any other code returns at once with the result left from before.
      resultcode = Invoker.Invoke();
      // connectDone is true without waiting when the code is 1 and false for any other non-zero
      // code.
      if (resultcode == 0) connectDone = Wait(id);
      else if (resultcode == 1) connectDone = true;
      else connectDone = false;

      // Runs even when no event arrived. The result is not reset, so a later call can return an
      // earlier value.
      CleanUp();
      return result;
    }

    /// <summary> Handles the event and releases the sleeping thread
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected virtual void Handle(TSender sender, TResult e) {
      // result must be stored before Release, or the woken caller could return it before it is
      // set.
      result = e;
      Release();
    }
  }

  /// <summary> Inherit this class to easily manage system calls that requires
  ///  events, but are implemented syncronous. It provides a wait and a release
  ///  method to handle the event, and a result to retrieve the data from the
  ///  event. </summary>
  /// <typeparam name="TResult"> So the event can return the correct known
  /// type </typeparam>
  public abstract class EventSynchronizer<TSender, TResult, TArg> : EventSynchronizer {
    private TResult result;
    private int resultcode;
    /// <summary> Provides access to the method invoker
    /// </summary>
    protected abstract TIntMethodInvoker<TArg> Invoker { get; }

    public int ResultCode { get { return resultcode; } }

    /// <summary> Syncronous calls the API method and handles the event in one
    /// operation </summary>
    /// <returns> The result data from the event </returns>
    public virtual TResult Call(TArg arg, string id = "") {
      PrepareInvokation();

      resultcode = Invoker.Invoke(arg);
      // The code from Invoke is not checked beyond 0. Callers read ResultCode to tell whether the
      // returned result came from an event.
      if (resultcode == 0) Wait(id);

      CleanUp();
      return result;
    }

    /// <summary> Handles the event and releases the sleeping thread
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected virtual void Handle(TSender sender, TResult e) {
      result = e;
      Release();
    }
  }

  /// <summary> Inherit this class to easily manage system calls that requires
  ///  events, but are implemented syncronous. It provides a wait and a release
  ///  method to handle the event, and a result to retrieve the data from the
  ///  event. </summary>
  /// <typeparam name="TResult"> So the event can return the correct known
  /// type </typeparam>
  public abstract class EventSynchronizer<TSender, TResult, TArg1, TArg2> : EventSynchronizer {
    private TResult result;
    private int resultcode;
    /// <summary> Provides access to the method invoker
    /// </summary>
    protected abstract TIntMethodInvoker<TArg1, TArg2> Invoker { get; }

    public int ResultCode { get { return resultcode; } }

    /// <summary> Syncronous calls the API method and handles the event in one
    /// operation </summary>
    /// <returns> The result data from the event </returns>
    public virtual TResult Call(TArg1 arg1, TArg2 arg2, string id = "") {
      PrepareInvokation();

      resultcode = Invoker.Invoke(arg1, arg2);
      if (resultcode == 0) Wait(id);

      CleanUp();
      return result;
    }

    /// <summary> Handles the event and releases the sleeping thread
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected virtual void Handle(TSender sender, TResult e) {
      result = e;
      Release();
    }
  }


  /// <summary> Inherit this class to easily manage system calls that requires
  ///  events, but are implemented syncronous. It provides a wait and a release
  ///  method to handle the event, and a result to retrieve the data from the
  ///  event. </summary>
  /// <typeparam name="TResult"> So the event can return the correct known
  /// type </typeparam>
  public abstract class EventSynchronizer<TSender, TResult, TArg1, TArg2, TArg3> : EventSynchronizer {
    private TResult result;
    private int resultcode;
    /// <summary> Provides access to the method invoker
    /// </summary>
    protected abstract TIntMethodInvoker<TArg1, TArg2, TArg3> Invoker { get; }

    public int ResultCode { get { return resultcode; } }

    /// <summary> Syncronous calls the API method and handles the event in one
    /// operation </summary>
    /// <returns> The result data from the event </returns>
    public virtual TResult Call(TArg1 arg1, TArg2 arg2, TArg3 arg3, string id = "") {
      PrepareInvokation();

      resultcode = Invoker.Invoke(arg1, arg2, arg3);
      if (resultcode == 0) Wait(id);

      CleanUp();
      return result;
    }

    /// <summary> Handles the event and releases the sleeping thread
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected virtual void Handle(TSender sender, TResult e) {
      result = e;
      Release();
    }
  }
}
