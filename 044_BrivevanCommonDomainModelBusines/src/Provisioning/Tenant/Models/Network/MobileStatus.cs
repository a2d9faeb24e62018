/*
 * Holds a tenant's mobile status configuration as a serializable tree. One general block holds
 * privacy, own country and notification latency. A list of per-provider entries holds activation,
 * endpoint and credentials. The classes only carry data: nothing here connects to a provider or
 * checks values. Every member is nullable and marked EmitDefaultValue = false, so unset members
 * are dropped from serialized output and a reader must treat an absent member as null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Root object. A null ProviderSettings list is omitted, but an empty list is not a default
    /// value and is still written as an empty collection.
    /// </summary>
    [DataContract]
    public class MobileStatus
    {
        /// <summary>
        /// General setting
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public MobileStatusGeneralSettings GeneralSettings { get; set; }

        /// <summary>
        /// Provider settings
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<MobileStatusProviderSettings> ProviderSettings { get; set; }
    }

    /// <summary>
    /// NotificationLatency is a nullable TimeSpan. With DataContractSerializer it is written as an
    /// XML duration, so 90 seconds becomes PT1M30S, and null leaves it out.
    /// </summary>
    [DataContract]
    public class MobileStatusGeneralSettings
    {
        /// <summary>
        /// If privacy is on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsPrivacyOn { get; set; }

        /// <summary>
        /// Owncountry
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OwnCountry { get; set; }

        /// <summary>
        /// Notification latency
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TimeSpan? NotificationLatency { get; set; }
    }

    /// <summary>
    /// One provider entry. Host, Port, UseHttps and Uri are separate fields, and no code here
    /// combines them into one address, so each must be set on its own.
    /// </summary>
    [DataContract]
    public class MobileStatusProviderSettings
    {
        /// <summary>
        /// If the activation is true
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsActivated { get; set; }

        /// <summary>
        /// Provider name
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ProviderName { get; set; }

        /// <summary>
        /// HomepageLink
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string HomePageLink { get; set; }

        /// <summary>
        /// Port
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Port { get; set; }

        /// <summary>
        /// Host
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Host { get; set; }

        /// <summary>
        /// UseHTTPS
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseHttps { get; set; }

        /// <summary>
        /// URI
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Uri { get; set; }

        /// <summary>
        /// AccountName
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string AccountName { get; set; }

        /// <summary>
        /// UserName
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UserName { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Password { get; set; }
    }
}
