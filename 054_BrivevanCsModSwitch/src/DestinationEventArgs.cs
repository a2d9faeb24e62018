using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// An cancellable event passing the destination for the call along with the eventargs
    /// </summary>
    public class DestinationEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Readonly class with the destination that is attached to this cancelable event
        /// The destination should be inserted by the handling class, because they know what Destination should be inserted.
        /// </summary>
        public readonly Destination Destination;
        /// <summary>
        /// A callernumber where the CC has originated from
        /// </summary>
        public string NewCallerNumber { set { newcallernumber = value; } }
        /// <summary>
        /// Field with the new caller number
        /// </summary>
        private string newcallernumber = string.Empty;

        /// <summary>
        /// Simple constructor that handles the readonly Destination field of the eventargs
        /// </summary>
        /// <param name="destination">Destionation the event is attached to</param>
        public DestinationEventArgs(Destination destination)
        {
            // Destination is readonly, so handlers can only veto the event or set text and a
            // caller number, never swap the destination.
            Destination = destination;
        }

        /// <summary>
        /// Check if a new callernumber needs to be set
        /// </summary>
        /// <param name="callernumber">The callernmumber that possibly gets overriden</param>
        /// <returns>True if overriden, false if not</returns>
        public bool PrepareCallernumber(ref string callernumber)
        {
            // A null or empty override leaves the caller's number untouched, so a handler can only
            // replace the number, never clear it.
            if (!string.IsNullOrEmpty(newcallernumber))
            {
                // The override is written back through the ref parameter, so the caller's own
                // variable changes and the true return tells it that happened.
                callernumber = newcallernumber;
                return true;
            }
            return false;
        }
    }
}
