/*
 * Describes a Cisco terminal by name, service state and restriction text, together with its
 * addresses.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco.Data
{
    public class CiscoTerminal
    {
        public enum TerminalState
        {
            IN_SERVICE, OUT_OF_SERVICE, ACTIVE, UNKNOWN
        }

        public string Name { get; set; }
        public IEnumerable<Address> Addresses;
        
        public string Restricted { get; set; }
        public TerminalState State { get; set; }
    }
}
