/*
 * A resource of no specific kind, carrying only a name besides the inherited element data; its
 * ResourceType is always Miscellaneous, which ResourceBase writes when serializing.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Resources
{
    [DataContract]
    public class MiscellaneousResource : ResourceBase
    {
        /// <summary>
        ///     A general name for this miscellaneous resource.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public string Name { get; set; }

        public override ResourceType ResourceType
        {
            get { return ResourceType.Miscellaneous; }
        }
    }
}
