/*
 * Serializable settings for importing keywords from a CSV file. It holds an enable flag, delimiter
 * and separator characters, a header-row flag, the file path, two column indexes and a database
 * key name. Every value-type member is nullable, so an unset value stays null rather than zero or
 * false.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DirectorySyncCsvKeywordImport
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
        public char? Seperator { get; set; }

        [DataMember]
        public string DatabaseKey { get; set; }
    }
}
