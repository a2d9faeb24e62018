/*
 * Same names and values as MobileCallState: Ringing 0, OnCall 1, Idle 2.
 */
namespace Plantronics.UC.SpokesWrapper
{
    public enum OnCallCallState
    {
        Ringing,
        OnCall,
        Idle,
    }
}
