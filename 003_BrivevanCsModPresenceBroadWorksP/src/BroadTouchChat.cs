namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    /// <summary>
    /// The data of the feature that opens a chat in the BroadTouch client; the feature itself
    /// holds the work.
    /// </summary>
    public class BroadTouchChat
    {
    }
}
