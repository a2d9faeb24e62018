/*
 * Extends Destination with lookups keyed on a context value of type T; each returns a bool success
 * flag and delivers its results through out parameters.
 */
namespace Brivevan.Cs.Lib.Data.Device
{
    public interface IDestination<T> : Destination
    {
        bool GetDestination(T t, out string extension, out TargetDeviceType siptrunk, out string columnTypeForCamp);
        bool GetDestinationUnformatted(T t, string id, out string extension, out TargetDeviceType siptrunk, out string columnTypeForCamp);
        bool GetTargetUri(T t, string extension, string orig_extension, out string targeturi);
        bool Forwarded(T t);
    }
}
