using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Organization.Resources
{
    /// <summary>
    /// Carries its own DataContract attribute. The inherited members and ResourceType still come
    /// from ResourceBase.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Equipment : ResourceBase
    {
        /// <summary>
        ///     A general name equipment.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        ///     Represents the location of the equipment.
        ///     All types are supported as this depends on the actual implementation.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public object Location { get; set; }

        /// <summary>
        ///     The resource type of the equipment.
        /// </summary>
        public override ResourceType ResourceType
        {
            // Fixed per subclass. Setting a different value is not possible, so the type always
            // matches the class.
            get { return ResourceType.Equipment; }
        }
    }
}
