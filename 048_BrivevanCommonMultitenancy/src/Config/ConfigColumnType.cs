namespace Brivevan.Common.Multitenancy.Config
{
    /// <summary>
    /// Identifies the use of the tenant name column in the configuration files for multi-tenancy.
    /// </summary>
    /// <para>The tenant name column is used to hold the name of the "building" and is used as an identifier of the tenant.</para>
    public enum ConfigColumnType
    {
        /// <summary>
        /// The buildingnametag matching between XML Processes and InterComBoxes is based on the 
        /// equality the Column.Name attribute and the DataPoint value of the Building.
        /// </summary>
        Named = 0,

        /// <summary>
        /// The buildingnametag matching between XML Processes and InterComBoxes is based on that  
        /// the InterComBox.Name is contained in the XML.Process.Name and that the first match is used.
        /// </summary>
        Wildcard = 1
    }
}
