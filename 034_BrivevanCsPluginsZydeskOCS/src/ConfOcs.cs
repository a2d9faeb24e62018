/*
 * Keys of the OCS configuration section: server address, TLS flag, SIP-equals-e-mail.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Zydesk.OCS {
    public enum ConfOcs {
        address,
        useTls,
        sipAddrSameAsEmail,
    }
}
