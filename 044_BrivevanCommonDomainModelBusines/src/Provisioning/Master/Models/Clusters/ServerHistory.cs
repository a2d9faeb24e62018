/*
 * Holds a flat record of a server's settings under its own ServerHistoryId, linked back to a
 * server through ServerId, with the modifying user kept by history id, id and name. The SQL and
 * media fields sit side by side in one class. Optional members are left out of the serialized
 * output when they hold their default. It does not override equality, so records compare by
 * reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Clusters
{
    [DataContract]
    public class ServerHistory
    {
        [DataMember]
        public Int32? ServerHistoryId { get; set; }

        [DataMember]
        public Int32? ServerId { get; set; }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public String DisplayName { get; set; }

        [DataMember]
        public String Address { get; set; }

        [DataMember]
        public ServerType ServerType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public Int32? ModifiedUserHistoryId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public Int32? ModifiedUserId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public String ModifiedUserName { get; set; }

        /// <summary>
        /// The members from UserName through AdminInterfaceSecure mirror the fields of SqlServer
        /// and MediaServer, so a given record may fill only some of them.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String UserName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String Password { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String PasswordBase64 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String InstanceName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Int32? Port { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String AdminInterfaceUserName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String AdminInterfacePassword { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Int32? AdminInterfacePort { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Boolean? AdminInterfaceSecure { get; set; }

        /// <summary>
        /// A nullable 64-bit number rather than a DateTime, so its unit and epoch are up to whoever
        /// fills it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(false)]
        public Int64? ModifiedDate { get; set; }
    }
}
