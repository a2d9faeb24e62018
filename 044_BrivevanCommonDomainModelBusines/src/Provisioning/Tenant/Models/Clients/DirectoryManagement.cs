/*
 * Directory field settings: DirectoryManagement describes one field with its id, name, two
 * categories and whether it is editable. DirectoryManagementFieldChange carries the same id,
 * category and editable flag as nullable values, so each can be left unset.
 */
using System.Collections.Concurrent;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public class DirectoryManagement
    {
        [DataMember]
        public int FieldId { get; set; }
        [DataMember]
        public string FieldName { get; set; }
        [DataMember]
        public DirectoryManagementCategory Category { get; set; }
        [DataMember]
        public DirectoryManagementFieldCategory FieldCategory { get; set; }
        [DataMember]
        public bool IsEditable { get; set; }

        public DirectoryManagement(){}
    }

    [DataContract]
    public struct DirectoryManagementFieldChange
    {
        [DataMember]
        public int? FieldId { get; set; }
        [DataMember]
        public DirectoryManagementCategory? Category { get; set; }
        [DataMember]
        public bool? IsEditable { get; set; }
    }
}
