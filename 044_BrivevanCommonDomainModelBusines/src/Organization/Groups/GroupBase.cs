using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Groups
{
    /// <summary>
    ///     Memebergroup data model
    /// </summary>
    [DataContract]
    public class GroupBase : OrganizationElement
    {
        /// <summary>
        ///     Gets or sets group name
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets group type
        /// </summary>
        [DataMember(IsRequired = true)]
        public GroupType GroupType { get; set; }

        /// <summary>
        ///     Gets or sets child group count
        /// </summary>
        [DataMember(IsRequired = true)]
        public int ChildGroupCount { get; set; }

        /// <summary>
        ///     Gets or sets child member count
        /// </summary>
        [DataMember(IsRequired = true)]
        public int ChildMemberCount { get; set; }
    }
}
