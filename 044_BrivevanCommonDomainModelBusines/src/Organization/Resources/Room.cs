using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Organization.Resources
{
    /// <summary>
    ///     The Room subclass provides support for meeting-room scheduling.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Room : ResourceBase
    {
        /// <summary>
        ///     Holds the name of the room.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        ///     Represents the room capacity.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public int Capacity { get; set; }

        /// <summary>
        ///     Represents the location of the room.
        ///     All types are supported as this depends on the actual implementation.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public object Location { get; set; }

        /// <summary>
        ///     The resource type of the room.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public override ResourceType ResourceType => ResourceType.Room;
    }
}
