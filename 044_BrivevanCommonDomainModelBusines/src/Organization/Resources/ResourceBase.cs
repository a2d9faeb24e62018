using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business.Organization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Resources
{
    /// <summary>
    ///     Base class for all types of physical resources, like rooms and other type of resources.
    /// </summary>
    [DataContract]
    public abstract class ResourceBase : OrganizationElement
    {
        /// <summary>
        ///     An enumeration giving of the actual type of resource.
        /// </summary>
        public abstract ResourceType ResourceType
        {
            // Getter only. The DataContract serialiser writes the value produced by the subclass
            // override.
            get;
        }

        [DataMember(Name = "ResourceType", IsRequired = true)]
        private ResourceType ResourceTypeData
        {
            get { return ResourceType; }
            set { }
        }
    }
}
