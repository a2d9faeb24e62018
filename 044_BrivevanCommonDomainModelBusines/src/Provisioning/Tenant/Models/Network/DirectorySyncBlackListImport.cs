/*
 * Serializable settings for importing a blacklist: a nullable on/off flag, a nullable delimiter
 * character and the path of the file to read.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DirectorySyncBlackListImport
    {
        [DataMember]
        public bool? ImportBlackList { get; set; }

        [DataMember]
        public char? Delimiter { get; set; }

        [DataMember]
        public string FilePath { get; set; }
    }
}
