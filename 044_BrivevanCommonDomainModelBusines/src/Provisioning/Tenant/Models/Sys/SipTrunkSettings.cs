/*
 * Data contracts describe SIP trunk configuration. SipTrunkSettings is the root. It holds an
 * optional mode, one default-trunk block, three lists that map a country, a department or a
 * company to a trunk by id and name, and the list of SipTrunk definitions. Each SipTrunk carries a
 * primary and a secondary SipTrunkSetting of the same shape, and each setting ends in a codec
 * list. Most members use EmitDefaultValue = false, so a member is left out of serialized output
 * when it is null and only the fields that were set reach the wire. The DefaultValue(null)
 * attributes record null as the default for tools that read System.ComponentModel attributes.
 * Omission by the data contract serializer depends only on EmitDefaultValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class SipTrunkSettings
    {
        #region Properties

        /// <summary>
        /// Nullable enum: when null the member is not written at all, and any set value is written
        /// even if it is the enum's first member.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkSettingsModes? Mode { get; set; }

        /// <summary>
        /// A null default block is omitted, and deserializing such output leaves the property null,
        /// so readers must check it before use.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public SipTrunkSettingsDefault Default { get; set; }

        /// <summary>
        /// A null list is omitted, but an empty list is not the default value, so it is written as
        /// an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<SipTrunkSettingsCountryMode> CountryModes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<SipTrunkSettingsDepartmentMode> DepartmentModes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<SipTrunkSettingsCompanyMode> CompanyModes { get; set; }

        /// <summary>
        /// No Name is given on DataMember, so the serialized member name is SipTruncks exactly as
        /// spelled here; renaming the property changes the data contract and breaks existing
        /// payloads.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<SipTrunk> SipTruncks { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Default trunk choice, made of an internal and an external trunk id, each paired with a
    /// prefix string, plus two optional flags; every member is dropped from output when null.
    /// </summary>
    [DataContract]
    public class SipTrunkSettingsDefault
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? InternalZipTrunkId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string InternalZipTrunkPrefix { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ExternalZipTrunkId { get; set; }

        /// <summary>
        /// Omitted when null through EmitDefaultValue alone; unlike its siblings it carries no
        /// DefaultValue attribute, so tools reading System.ComponentModel defaults see none here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ExternalZipTrunkPrefix { get; set; }

        /// <summary>
        /// Tri-state: null is omitted, while false is still written because only null is the
        /// default of bool?.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseStringFormatting { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? AllowUserOverwrite { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Maps one country, given by code id, name and code string, to a trunk id and name; plain
    /// DataMember means every member is always written, with null strings as nil elements and unset
    /// ints as 0.
    /// </summary>
    [DataContract]
    public class SipTrunkSettingsCountryMode
    {
        #region Properties

        [DataMember]
        public int CountryCodeId { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        /// <summary>
        /// Non-nullable, so an unset id serializes as 0 rather than being absent; the trunk name is
        /// stored beside it and neither is checked against the SipTruncks list here.
        /// </summary>
        [DataMember]
        public int SipTrunkId { get; set; }

        [DataMember]
        public string SipTrunkName { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Same trunk mapping as the country form, keyed by a department string; all three members are
    /// always written.
    /// </summary>
    [DataContract]
    public class SipTrunkSettingsDepartmentMode
    {
        #region Properties

        [DataMember]
        public string Department { get; set; }

        [DataMember]
        public int SipTrunkId { get; set; }

        [DataMember]
        public string SipTrunkName { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Same trunk mapping keyed by a company string; all three members are always written.
    /// </summary>
    [DataContract]
    public class SipTrunkSettingsCompanyMode
    {
        #region Properties

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public int SipTrunkId { get; set; }

        [DataMember]
        public string SipTrunkName { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Id is always written, as 0 when unset; every other member is dropped when null, so a trunk
    /// can be sent with just its id.
    /// </summary>
    [DataContract]
    public class SipTrunk
    {
        #region Properties

        [DataMember]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Description { get; set; }

        /// <summary>
        /// Tri-state flag; false is written, only null is left out.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? AlwaysUseNumberOnBlindTransfer { get; set; }

        /// <summary>
        /// Primary and secondary settings are separate SipTrunkSetting instances of the same shape,
        /// and either may be null and omitted independently.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public SipTrunkSetting PrimarySettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public SipTrunkSetting SecondarySettings { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Id, Name and DisplayName are always written; Priority is optional and left out when null,
    /// and nothing in this class orders codecs by it.
    /// </summary>
    [DataContract]
    public class SipTrunkCodec
    {
        #region Properties

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Priority { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Connection, registration, authentication and signalling options for one side of a trunk;
    /// each optional member is omitted when null, so a partial setting serializes only what was
    /// filled in.
    /// </summary>
    [DataContract]
    public class SipTrunkSetting
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Host { get; set; }

        /// <summary>
        /// Nullable with no range check here, so any int, including 0 or a negative number, is
        /// accepted and serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Port { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string OutgoingProxy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkSettingTransportType? TransportType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Register { get; set; }

        /// <summary>
        /// The data contract serializer writes a TimeSpan as an XML duration, so 30 seconds becomes
        /// PT30S.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TimeSpan? RegisterTimeout { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkSettingReInviteType? ReInviteType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkSettingCidType? CidType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string RegisterUserId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string AuthenticationUserId { get; set; }

        /// <summary>
        /// Held as a plain string and written with the rest of the setting whenever it is non-null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Password { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string FromHost { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string FromUser { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DiversionHeader { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ServedUser { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkSettingCallerIdType? CallerIdType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkTrustRpidType? TrustRpidType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkDtmfMode? DtmfMode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkPrackType? PrackType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public SipTrunkPreconditions? Preconditions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseKeepAlive { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UserEqualPhone { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Identify { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PrefixToRemoveFromNumber { get; set; }

        /// <summary>
        /// The only member here without EmitDefaultValue = false, so a null codec list is written
        /// as a nil element rather than omitted.
        /// </summary>
        [DataMember]
        public List<SipTrunkCodec> Codecs { get; set; }

        #endregion Properties
    }
}
