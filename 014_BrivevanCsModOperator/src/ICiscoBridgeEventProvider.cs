/*
 * Adds to the event provider contract a step that prepares a phone number using a regular
 * expression.
 */
namespace Brivevan.Cs.Mod.Operator
{
    using Lib.Net.Sockets;

    public interface ICiscoBridgeEventProvider : IEventProvider
    {
        string PrepareWithRegex(string phonenumber);
    }
}
