/*
 * Outcome codes: success, no connection, or a listener already active.
 */
namespace Brivevan.Common.MessageBus.Interface
{
    public enum MethodReturnCode
    {
        Success,
        ErrorNoConnection,
        ErrorListenerAlreadyActive,
    }
}
