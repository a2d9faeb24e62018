/*
 * Contract for a destination exposing an identifier and display name.
 */
namespace Brivevan.Cs.Lib.Data.Device
{
    public interface Destination
    {
        string Id { get; }
        string DisplayName { get; }
    }
}
