using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.Mobile
{
    /// <summary>
    /// Country data for a roaming mobile. Both values are optional strings and are not checked
    /// here.
    /// </summary>
    [DataContract]
    public class RoamingData
    {
        /// <summary>
        /// The human readable name if the roaming country.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public string Country { get; set; }
        
        /// <summary>
        /// The country code of the roaming country.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public string CountryCode { get; set; }
    }
}
