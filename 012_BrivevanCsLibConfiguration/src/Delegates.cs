/*
 * Event delegate shapes with a typed sender, a Terminal<T> sender, or an object sender.
 */
namespace Brivevan.Cs.Lib.Configuration
{
    public delegate void EventHandler<T>(T sender, System.EventArgs e);
    public delegate void TerminalEventHandler<T>(Terminal<T> sender, TerminalEventArgs e);
    public delegate void EndpointEventHandler<T>(object sender, EndpointEventArgs<T> e);
}
