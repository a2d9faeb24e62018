/*
 * Declares a generic call-center control event delegate and the two listening states an event
 * provider can report.
 */
namespace Brivevan.Cs.Mod.Operator
{
    using Lib.Net.Sockets;

    public delegate void CallCenterControlEventHandler<T>(object sender, CallCenterControlEventArgs<T> e);

  public enum EventProviderState
  {
    /// <summary>
    /// Zero value, so an unset EventProviderState reads as Listening.
    /// </summary>
    Listening = 0,
    NotListening = 1,
  }



}
