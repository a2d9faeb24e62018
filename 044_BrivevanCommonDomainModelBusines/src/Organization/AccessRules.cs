using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization
{
    /// <summary>
    /// Per-person sharing rules. Each flag is a nullable bool with EmitDefaultValue false, so a
    /// null flag is left out of the serialised form. Null means "not set", which lets a partial
    /// rule set be sent and kept apart from an explicit false. Turning a flag into a plain bool
    /// would drop false values from the output, because false is the default for bool. For the
    /// members marked deprecated, only null is expected, and null is never written out.
    /// </summary>
    [DataContract]
    public class AccessRules
    {
        /// <summary>
        ///     Optional. Specifies whether the person is visible.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Visible { get; set; }

        /// <summary>
        ///     Optional. Specifies whether changes to a person's presence status are exposed.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Presence { get; set; }

        /// <summary>
        ///     	Optional. Specifies whether a person can see the details of calendar items owned by the person.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? CalendarDetails { get; set; }

        /// <summary>
        ///     	Optional. Specifies whether a person can see information related to the absences and working hours of the person.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Absence { get; set; }

        /// <summary>
        ///     Optional. Specifies whether a person can see the free or busy information of the person.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? CalendarFreeBusy { get; set; }

        /// <summary>
        ///     Optional. Specifies whether a person can use the person.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Pick { get; set; }

        /// <summary>
        ///     Optional. Specifies whether a person can change the forwarding rules of the person.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Forward { get; set; }

        /// <summary>
        ///     Deprecated. Info is exposed to the whole organization is always <c>false</c>.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? CallInfoExternal { get; set; }

        /// <summary>
        ///     in case of external calls the CallInfoInternal attribute is overloaded for internal and external calls
        ///     Optional. Specifies whether info about a person is exposed to the whole organization.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? CallInfoInternal { get; set; }

        /// <summary>
        ///     Unused.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Supervisor { get; set; }

        /// <summary>
        ///     Optional. Specifies whether activity of a persons UC-client can be tracked and shown to others.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Activity { get; set; }

        /// <summary>
        ///     Optional. Deprecated since 6.1.1., only <c>null</c> is allowed.
        ///     Specifies whether the person can manage the directory.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? DirectoryManagement { get; set; }

        /// <summary>
        ///     Optional. Deprecated since 6.1.1., only <c>null</c> is allowed.
        ///     Specifies whether the person can manage custom groups of the directory.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? DirectoryManagementCustom { get; set; }
    }
}
