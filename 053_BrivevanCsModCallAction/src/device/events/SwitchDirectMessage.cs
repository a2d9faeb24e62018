/*
 * Declares an empty class with no members or behaviour.
 */
namespace Brivevan.Cs.Mod.CallAction.device.events
{
    public class SwitchDirectMessage
    {
    }
}
