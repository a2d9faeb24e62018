namespace Brivevan.Common.Multitenancy
{
    /// <summary>
    /// Zero value Standard is the default when unset; Master means the database also holds the
    /// master.
    /// </summary>
    public enum TenantDatabaseType
    {
        /// <summary>
        /// Only tenants are contained in the database.
        /// </summary>
        Standard = 0,

        /// <summary>
        /// Master and tenants are contained in the database.
        /// </summary>
        Master = 1
    }
}
