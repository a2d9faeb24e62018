/*
 * Serializable settings for the CSV user import. It holds an enable flag, delimiter, header-row
 * flag and file path, plus a second delimiter for memberof groups. It also has a DN prefix and
 * suffix, a list of column-to-field mappings and a list of group names.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    ///     CsvImport: Overview of all settings for the user import.
    /// </summary>
    [DataContract]
    public class DirectorySyncCsvUserImport
    {
        [DataMember]
        public bool? IsImportCsvUsersEnabled { get; set; }

        [DataMember]
        public char? Delimiter { get; set; }

        [DataMember]
        public bool? IsFirstRowHeaders { get; set; }

        [DataMember]
        public string CsvFilePath { get; set; }

        [DataMember]
        public char? GroupDelimiterForMemberOf { get; set; }

        [DataMember]
        public string DnPrefix { get; set; }

        [DataMember]
        public string DnSuffix { get; set; }

        /// <summary>
        /// Elements compare equal by Key alone, so Contains, IndexOf or Distinct on this list match
        /// mappings by key and ignore their Name.
        /// </summary>
        [DataMember]
        public List<DirectorySyncCsvField> DatabaseMappings { get; set; }

        [DataMember]
        public List<string> GroupMemberOf { get; set; }
    }
}
