using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization
{
    /// <summary>
    ///     Element of an organization.
    ///     Instances of element can be organization source, person, room, equipment, queue or membergroup.
    /// </summary>
    [DataContract]
    public class OrganizationElement
    {
        /// <summary>
        ///     Gets or sets the identifier of the element.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        ///     Gets or sets the type of the organization element.
        ///     This enums value defines how the element can be casted.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrganizationElementType Type { get; set; }

        /// <summary>
        ///     Gets or sets the databse identifier for this element.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        [Obsolete("Use Guid Id property instead if possible")]
        public long? DatabaseId { get; set; }

        /// <summary>
        ///     Indicates how the element was created, whether it was created by UC-client or was imported by CU-server.
        /// </summary>
        [DataMember(IsRequired = true)]
        public SourceType SourceType { get; set; }

        /// <summary>
        ///     Gets or sets the name of the external system where the element was synchronized from if exists.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SyncSource { get; set; }

        /// <summary>
        ///     Gets or sets the name of the original external system where the element was synchronized from.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string InitialSyncSource { get; set; }

        /// <summary>
        ///     The distinguished name of the element, if exists.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Dn { get; set; }

        /// <summary>
        ///     Gets or sets the description for this element.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Description { get; set; }

        /// <summary>
        /// Tells when data of this element was last time updated from external source (LDAP, Exchange).
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public DateTime? LastModified { get; set; }
    }
}
