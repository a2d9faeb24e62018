/*
 * Implicit line-type values: PC is 0, Mobile is 1 and Deskphone is 2.
 */
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Devices;

namespace Plantronics.UC.SpokesWrapper
{
    public enum Multiline_LineType
    {
        PC,
        Mobile,
        Deskphone
    }
}
