/*
 * Describes one IVR menu: its names, number, language and message, how many digits and attempts it
 * accepts, an optional default action and a list of IvrMenuAction entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class IvrMenu
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DirectNumber { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Language { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Announcement { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string IvrMessage { get; set; }

        /// <summary>
        /// The three message ints use a bare DataMember, so a value of 0 is still written.
        /// </summary>
        [DataMember]
        public int MessageAttempt { get; set; }

        [DataMember]
        public int MessageTimeout { get; set; }

        [DataMember]
        public int MessageMaxDigits { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? DefaultActionId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string RoutePointDn { get; set; }

        /// <summary>
        /// Omitted when null, but an empty list is not a default value, so it is written as an
        /// empty element.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<IvrMenuAction> Actions { get; set; }
    }
}
