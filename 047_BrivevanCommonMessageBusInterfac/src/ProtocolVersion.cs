/*
 * Values 0 and 2; VersionAsString and StringAsVersion map them to "0.1" and "0.2".
 */
namespace Brivevan.Common.MessageBus.Interface
{
    public enum ProtocolVersion
    {
        ZygoV1 = 0,
        ZygoV2 = 2
    }
}
