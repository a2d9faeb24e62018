/*
 * Marks a serial number as belonging to the headset (0) or the base (1).
 */
namespace Plantronics.UC.SpokesWrapper
{
    public enum SerialNumberTypes
    {
        Headset = 0,
        Base = 1,
    }
}
