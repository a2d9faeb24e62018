namespace Brivevan.Common.MessageBus.Interface
{
    /// <summary>
    /// One subscriber handles a single presence type; the id and body of each matching notify are
    /// passed to EventReceived.
    /// </summary>
    public interface IPresenceSubscriber
    {
        /// <summary>
        /// The type to subscribe for
        /// </summary>
        string Type { get; }
        /// <summary>
        /// Method that gets called when a "notify" message with the type <param name="Type"> has been received.
        /// </summary>
        void EventReceived(string id, string body);
    }
}
