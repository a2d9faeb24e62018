/*
 * Abstract base for every kind of person entry, adding names, endpoints, address and directory
 * details to the inherited organization element data. Each subclass fixes PersonType by overriding
 * it, and a private property carries that value into serialized output. Most members are marked
 * EmitDefaultValue = false, so null values are left out of the output. Phone, mail, Skype and XMPP
 * contacts are held as typed endpoint objects rather than plain strings, except ShortNumber,
 * PagerNumber and FaxNumber.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

#pragma warning disable 1591
namespace Brivevan.Common.Domain.Model.Business.Organization.Persons
{
    /// <summary>
    ///     Contact information
    /// </summary>
    [DataContract]
    public abstract class PersonBase : OrganizationElement
    {
        /// <summary>
        ///     Type of the person, indicates that which type the person based on.
        /// </summary>
        public abstract PersonType PersonType { get; }

        /// <summary>
        /// The public PersonType is abstract and get-only, so this private member is what writes
        /// the type under the name "PersonType".
        /// </summary>
        [DataMember(Name = "PersonType", IsRequired = true)]
        private PersonType PersonTypeData
        {
            // Reads the override, so the written value always matches the concrete class.
            get { return PersonType; }
            // Ignores the incoming value on deserialization: the concrete class built by the
            // serializer decides PersonType, so a "PersonType" of Contact read into a User object
            // still reports User.
            set { }
        }

        /// <summary>
        /// Required, so deserialization fails when the member is missing.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string FullName { get; set; }

        /// <summary>
        /// FirstName and LastName lack EmitDefaultValue = false, so they are written even when
        /// null, unlike the members after them.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public string FirstName { get; set; }

        [DataMember]
        [DefaultValue(null)]
        public string LastName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Initials { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Alias { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Title { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Endpoints.MailEndpoint Mail { get; set; }

        /// <summary>
        /// OfficeNumber, MobileNumber and HomeNumber are AudioEndpoint objects, which carry a
        /// platform along with the phone number.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Endpoints.AudioEndpoint OfficeNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Endpoints.AudioEndpoint MobileNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Endpoints.AudioEndpoint HomeNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ShortNumber { get; set; }

        /// <summary>
        /// A SkypeAudioEndpoint, whose AudioPlatform is always Skype.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Endpoints.SkypeAudioEndpoint SkypeNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PagerNumber { get; set; }

        /// <summary>
        /// Holds a whole XmppChatEndpoint object, not only the address string of the same name
        /// inside it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Endpoints.XmppChatEndpoint XmppAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Company { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OfficeName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string FaxNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string StreetAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string City { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string StateProvince { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PostalCode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Country { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Department { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ManagerId { get; set; }

        /// <summary>
        /// A nested person of any PersonBase subclass; it is serialized inside this one.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public PersonBase AlternativePerson { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Info { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> SyncSourceKeywords { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> Keywords { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Note { get; set; }

        /// <summary>
        /// A list of pairs rather than a dictionary, so the same key can appear more than once and
        /// order is kept.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<KeyValuePair<string, string>> CustomFields { get; set; }

        /// <summary>
        ///     Optional. Property exposed to UCS-client which allows to override UC-server global setting in situations in which
        ///     Exchange is enabled in general and the user wants to disable usage of Exchange in the personal settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsExchangeVoiceMailEnabled { get; set; }

        /// <summary>
        /// Nullable flags here, like IsHidden and IsPrivate below, keep null (not sent) apart from
        /// an explicit false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PbxId { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsHidden { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsPrivate { get; set; }
        /// <summary>
        /// Defines BusinessStatus of this user in/by external systems. Part of the wallboard project
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Status { get; set; }
}
}
#pragma warning restore 1591
