namespace Brivevan.Common.Domain.Model.Business.Organization
{
    /// <summary>
    ///     Indicates how the element was created, whether it was created by UC-client or was imported by CU-server.
    /// </summary>
    public enum SourceType
    {
// ReSharper disable InconsistentNaming
        /// <summary>
        ///     Created in UC-server. May be promoted later into CU.
        /// </summary>
        UCS,
        /// <summary>
        ///     Entries added by users.
        /// </summary>
        INSERTED,

        /// <summary>
        ///     Imported from one or more external source(s).
        /// </summary>
        CU
    // ReSharper restore InconsistentNaming
    }
}
