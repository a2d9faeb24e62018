/*
 * Transport protocols for a softphone connection: UDP, TCP or TLS.
 */
namespace Brivevan.Cs.Lib.Data
{
    public enum SoftphoneTransport
    {
        UDP = 0,
        TCP = 1,
        TLS = 2,
    }
}
