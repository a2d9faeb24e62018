/*
 * Call states from dialing through talking, with Unknown as the last member.
 */
namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
    public enum ActiveCallState
    {
        Dialing,
        OnHold,
        Offered,
        Ringing,
        Announcement,
        Talking,
        Connecting,
        Unknown
    }
}
