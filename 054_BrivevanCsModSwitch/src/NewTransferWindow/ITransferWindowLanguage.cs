/*
 * Transfer window labels: empty states, transfer, camp and park states with their outcomes and
 * flavour texts, and call directions.
 */
namespace Brivevan.Cs.Mod.Switch.NewTransferWindow {
    public interface ITransferWindowLanguage {
        string Disconnected { get; }
        string NotLoggedIn { get; }
        string NoTransfers { get; }
        string New { get; }
        string Transferring { get; }
        string Camped { get; }
        string Parked { get; }
        string TransferWithdrawn { get; }
        string CampWithdrawn { get; }
        string ParkRetrieved { get; }
        string TransferSucceeded { get; }
        string CampSucceeded { get; }
        string TransferFailed { get; }
        string CampFailed { get; }
        string CampReturned { get; }
        string TransferringFlavourText { get; }
        string CampedFlavourText { get; }
        string ParkedFlavourText { get; }
        string Incoming { get; }
        string Outgoing { get; }
    }
}
