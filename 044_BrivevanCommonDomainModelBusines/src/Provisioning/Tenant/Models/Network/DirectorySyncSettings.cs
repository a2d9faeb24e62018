using System.Linq;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Every section is left out of the output when null, so a partial configuration round-trips
    /// without empty placeholders.
    /// </summary>
    [DataContract]
    public  class DirectorySyncSettings
    {
        /// <summary>
        /// General Settings to connect correct
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DirectorySyncGeneralSettings GeneralSettings { get; set; }
        /// <summary>
        /// All Configuration/domain to sync
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DirectorySyncLdapSyncSettings LdapSyncSettings { get; set; }
        /// <summary>
        /// Import Picture from external sources
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DirectorySyncPictureImport PictureImport { get; set; }
        /// <summary>
        /// Add new Users from CSV Files
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DirectorySyncCsvUserImport CsvUserImport { get; set; }
        /// <summary>
        /// Add new Keywords from CSV Files
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DirectorySyncCsvKeywordImport CsvKeywordImport { get; set; }

        /// <summary>
        /// Add new Structur from CSV Files
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DirectorySyncCsvOrganizationImport CsvOrganizationImport { get; set; }


        /// <summary>
        /// Blacklist for disabled accounts 
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DirectorySyncBlackListImport BlackListImport { get; set; }
    }
}
