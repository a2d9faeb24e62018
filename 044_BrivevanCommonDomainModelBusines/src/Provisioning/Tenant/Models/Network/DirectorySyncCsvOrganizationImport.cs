/*
 * Settings for a CSV organization import. It has the same flag, delimiter, header-row, path,
 * column-index and database-key members as DirectorySyncCsvKeywordImport, but no separator.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Runtime.Serialization;

    public class DirectorySyncCsvOrganizationImport
    {
        [DataMember]
        public bool? IsImportCsvKeywordEnabled { get; set; }

        [DataMember]
        public char? Delimiter { get; set; }

        [DataMember]
        public bool? IsFirstRowHeaders { get; set; }

        [DataMember]
        public string CsvFilePath { get; set; }

        [DataMember]
        public int? KeywordCsvColumnIndex { get; set; }

        [DataMember]
        public int? DatabaseKeywordCsvColumnIndex { get; set; }

        [DataMember]
        public string DatabaseKey { get; set; }
    }
}
