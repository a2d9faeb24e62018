/*
 * Describes a provider by id, name, display name and type id, each left out of the serialized
 * output when null. Value equality over those four members makes two separately loaded copies
 * compare equal.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class Provider
    {
        [DataMember(EmitDefaultValue = false)][DefaultValue(null)]
        public Int32? Id { get; set; }

        [DataMember(EmitDefaultValue = false)][DefaultValue(null)]
        public String Name { get; set; }

        [DataMember(EmitDefaultValue = false)][DefaultValue(null)]
        public String DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)][DefaultValue(null)]
        public Int32? TypeId { get; set; }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            // Ids feed the hash directly: Id 2, null Name and DisplayName, and TypeId 3 give 33,
            // then 1023, then 31713, then 983106.
            result = prime * result + (Id.HasValue ? Id.Value : 0);
            result = prime * result + (Name != null ? Name.GetHashCode() : 0);
            result = prime * result + (DisplayName != null ? DisplayName.GetHashCode() : 0);
            result = prime * result + (TypeId.HasValue ? TypeId.Value : 0);
            return result;
        }

        public override Boolean Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (GetType() != obj.GetType())
                return false;
            Provider other = (Provider)obj;
            if (Id != other.Id)
                return false;

            if (!String.Equals(Name, other.Name))
                return false;

            if (!String.Equals(DisplayName, other.DisplayName))
                return false;


            // Nullable.Equals matches two nulls and otherwise compares the values, the same
            // outcome as the != test used for Id.
            if (!Nullable.Equals(TypeId, other.TypeId))
                return false;

            return true;
        }
    }
}
