/*
 * Implicit values: Ringing is 0, OnCall is 1 and Idle is 2.
 */
namespace Plantronics.UC.SpokesWrapper
{
    public enum MobileCallState
    {
        Ringing,
        OnCall,
        Idle,
    }

}
