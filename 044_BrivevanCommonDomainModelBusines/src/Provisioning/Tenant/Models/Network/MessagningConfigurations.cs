using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Messaging gateway settings. The three containers are omitted when null. Their own members
    /// use plain [DataMember], so once a container is present, null members inside it are still
    /// written out explicitly.
    /// </summary>
    [DataContract]
    public class MessagningConfigurations
    {
        /// <summary>
        /// Brivevan messaging gateway settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public MessagningConfigurationsSmsGatewaySettings SmsGatewaySettings { get; set; }

        /// <summary>
        /// Email settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public MessagningConfigurationsEmailSettings EmailSettings { get; set; }

        /// <summary>
        /// Gateway url.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public MessagningConfigurationsGwSettings GwSettings { get; set; }
    }

    /// <summary>
    /// SMS gateway credentials and routing. Every member is always emitted when the object is
    /// serialized, including Password and ApiId, so the serialized form carries the secret values.
    /// </summary>
    [DataContract]
    public class MessagningConfigurationsSmsGatewaySettings
    {
        /// <summary>
        /// The name of the gateway service. This in conjunction with the other parameters are passed to the API when sending an SMS.
        /// </summary>
        [DataMember]
        public string GatewayServiceName { get; set; }

        /// <summary>
        /// The user name required for authentication purposes
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }

        /// <summary>
        /// The password that is required for authentication purposes.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// This is a value that is agreed between the customer and Brivevan. It is used as an authentication token.
        /// </summary>
        [DataMember]
        public string ApiId { get; set; }

        /// <summary>
        /// The URI of the gateway service.
        /// </summary>
        [DataMember]
        public string GatewayURI { get; set; }

        /// <summary>
        /// The name that will appear as the sender of the SMS.
        /// </summary>
        [DataMember]
        public string SendersName { get; set; }

        /// <summary>
        /// The country code of the customer.
        /// </summary>
        [DataMember]
        public string OwnCountry { get; set; }

        /// <summary>
        /// Determines whether or not international SMS should be allowed.
        /// </summary>
        [DataMember]
        public bool? AllowInternational { get; set; }

        /// <summary>
        /// Determines whether or not these messages should be logged in statistics.
        /// </summary>
        [DataMember]
        public bool? LogInStatDB { get; set; }
    }

    /// <summary>
    /// E-mail sending settings. All members are always emitted, with nil written for null values.
    /// </summary>
    [DataContract]
    public class MessagningConfigurationsEmailSettings
    {
        /// <summary>
        /// The account id from which the email should be sent
        /// </summary>
        [DataMember]
        public string EmailAccountId { get; set; }

        /// <summary>
        /// The default sender of the email
        /// </summary>
        [DataMember]
        public string DefaultEmailSender { get; set; }

        /// <summary>
        /// Determines whether or not these messages should be logged in statistics.
        /// </summary>
        [DataMember]
        public bool? LogInStatDB { get; set; }
    }

    /// <summary>
    /// Holds only the gateway URI. It is always emitted once the container exists.
    /// </summary>
    [DataContract]
    public class MessagningConfigurationsGwSettings
    {
        /// <summary>
        /// The URI of the gateway service.
        /// </summary>
        [DataMember]
        public string GatewayURI { get; set; }
    }
}
