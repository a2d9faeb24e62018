namespace Brivevan.Cs.Lib.Data {
  /// <summary> Background task that does nothing </summary>
  internal class EmptyBackgroundTask : BackgroundTask {
    /// <summary>
    /// "EMPTY" is passed to the base constructor with an empty second value. RunTask does nothing
    /// on purpose.
    /// </summary>
    public EmptyBackgroundTask() : base("EMPTY", "") {
    }

    public override void RunTask() {
    }
  }
}
