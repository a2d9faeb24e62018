/*
 * Holds one Cisco address: its name, partition, whether it is the primary extension, its call
 * forward settings and its connections.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco.Data
{
    public class Address
    {
        #region Variables...
        /// <summary>
        /// Public field, unlike the properties below; null until assigned.
        /// </summary>
        public IEnumerable<Connection> Connections;
        #endregion

        #region Set/Get...
        public string Partition { get; set; }
        public string Name { get; set; }
        public bool PrimaryExtension { get; set; }
        public CallForward Forward { get; set; }
        #endregion
    }
}
