using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Cisco Common Settings
    /// </summary>
    [DataContract]
    public  class CiscoCommonSettings
    {
        /// <summary>
        /// Gets or sets FlatTransformationPattern Settings 
        /// </summary>
        [DataMember]
        public string FlatTransformationPattern { get; set; }
    }
}
