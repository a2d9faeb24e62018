/*
 * Reads the "switch" configuration section once and caches it in a static field. Every later call
 * returns that cached section, whichever reader is passed in.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.OperatorSoftphone {
public static class Extension {

    private static ConfSection<ConfSwitch> switchconfsection;

    public static ConfSection<ConfSwitch> GetSoftPhoneConfig(this ConfReader reader)
    {
        if (switchconfsection == null)
        {
            switchconfsection = reader.Read<ConfSwitch>("switch", true);
        }
        return switchconfsection;
    }
}
}
