using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Every value is kept as a plain string or nullable bool, so nothing in this class validates
    /// the URLs or identifiers.
    /// </summary>
    [DataContract]
    public  class BroadWorksServiceProviderSettings
    {

        /// <summary>
        /// Gets or sets the Broadworks Release.
        /// </summary>
        /// <value>The Release type.</value>
        [DataMember]
        public string BroadWorkReleaseSchema { get; set; }

        /// <summary>
        /// Gets or sets indicator for publishing Directory via Softphone.
        /// </summary>
        [DataMember]
        public bool? AllowBtbcSoftphone { get; set; }

        /// <summary>
        /// Gets or sets the SubscriptionMethod.
        /// </summary>
        /// <value>The SubscriptionMethod type.</value>
        [DataMember]
        public string SubscriptionMethod { get; set; }


        /// <summary>
        /// Gets or sets the EnterpriseID.
        /// </summary>
        [DataMember]
        public string EnterpriseID { get; set; }

        /// <summary>
        /// Gets or sets the CompanyID.
        /// </summary>
        [DataMember]
        public string CompanyID { get; set; }

        /// <summary>
        /// Gets or sets the VoicemailPrefix.
        /// </summary>
        [DataMember]
        public string VoicemailPrefix { get; set; }

        /// <summary>
        /// Gets or sets the XsiActionUrl.
        /// </summary>
        [DataMember]
        public string XsiActionUrl { get; set; }

        /// <summary>
        /// Gets or sets the XsiEventUrl.
        /// </summary>
        [DataMember]
        public string XsiEventUrl { get; set; }

        /// <summary>
        /// Gets or sets indicator for UsePersonalAssistance.
        /// </summary>
        [DataMember]
        public bool? UsePersonalAssistance { get; set; }

    }
}
