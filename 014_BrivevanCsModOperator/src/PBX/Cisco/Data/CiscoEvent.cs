/*
 * Carries one user's update from a Cisco event source. It records which provider raised it, the
 * user id, the primary extension and terminal, the controlling CUX and the user's terminals.
 * UserID, Terminals and ControllingCUX are set only in the constructor; the other properties can
 * change afterwards.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco.Data
{
    public class CiscoEvent
    {
        public enum ZyGoEventProvider
        { CiscoPresence, CiscoAddress }

        public ZyGoEventProvider EventProvider { get; set; }

        public string UserID { get; }
        public bool HasPrimaryExtension { get; set; }
        public string PrimaryExtension { get; set; }
        public string PrimaryTerminal { get; set; }
        public IEnumerable<CiscoTerminal> Terminals { get; }
        public string ControllingCUX { get; }

        public CiscoEvent(ZyGoEventProvider eventProvider,
                     string id,
                     bool hasPrimaryExtension,
                     string primaryTerminal,
                     string primaryExtension,
                     string controllingCUX,
                     IEnumerable<CiscoTerminal> terminals)
        {
            EventProvider = eventProvider;
            UserID = id;
            HasPrimaryExtension = hasPrimaryExtension;
            PrimaryTerminal = primaryTerminal;
            PrimaryExtension = primaryExtension;
            // The sequence is stored as given, not copied, so later changes to it show through
            // Terminals.
            Terminals = terminals;

            // ControllingCUX is still null here, so the comparison is true for any non-empty
            // argument; a null or empty argument leaves ControllingCUX null.
            if (!string.IsNullOrEmpty(controllingCUX) && ControllingCUX != controllingCUX)
            {
                ControllingCUX = controllingCUX;
            }

        }
    }
}
