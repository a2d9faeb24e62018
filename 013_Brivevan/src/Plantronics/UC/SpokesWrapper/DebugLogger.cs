/*
 * A callback that takes a method name and a message string.
 */
namespace Plantronics.UC.SpokesWrapper
{
    public interface DebugLogger
    {
        void DebugPrint(string methodname, string str);
    }
}
