/*
 * Adds ConfReader methods that read the switch, wallboard and forwarding configuration sections.
 * Only the switch section is cached, in a static field, so later calls return that first section
 * even when made on another reader.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    public static class Extension
    {
        private static ConfSection<ConfSwitch> switchconfsection;
        public static ConfSection<ConfSwitch> GetSwitchConfig(this ConfReader reader)
        {
            if (switchconfsection == null)
            {
                switchconfsection = reader.Read<ConfSwitch>("switch", true);
            }
            return switchconfsection;
        }

        public static ConfSectionGroup<ConfNotification> GetNotificationConfig(this ConfReader reader)
        {
            // Read anew on each call, with false as the second argument, unlike the two Read
            // calls.
            return reader.ReadGroup<ConfNotification>("wallboard", false);
        }

        public static ConfSection<ConfForwarding> GetForwardingConfig(this ConfReader reader)
        {
            return reader.Read<ConfForwarding>("forwarding", true);
        }
    }
}
