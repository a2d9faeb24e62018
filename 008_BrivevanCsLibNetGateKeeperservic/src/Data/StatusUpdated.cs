
namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// <summary>
    /// Delegate for Status updates that can be subscribed to
    /// </summary>
    /// <param name="status"></param>
    public delegate void StatusUpdated(UserStatus status);
}
