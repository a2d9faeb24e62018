/*
 * Names a provider type by id, name and display name, with value equality and hashing over all
 * three.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    public class ProviderType
    {
        [DataMember(EmitDefaultValue = false)][DefaultValue(null)]
        public Int32? Id { get; set; }

        [DataMember(EmitDefaultValue = false)][DefaultValue(null)]
        public String Name { get; set; }

        [DataMember(EmitDefaultValue = false)][DefaultValue(null)]
        public String DisplayName { get; set; }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            // Folds in id, then name, then display name with multiplier 31. Equals uses exactly
            // these members, so equal instances always produce the same hash.
            result = prime * result + (Id.HasValue ? Id.Value : 0);
            result = prime * result + (Name != null ? Name.GetHashCode() : 0);
            result = prime * result + (DisplayName != null ? DisplayName.GetHashCode() : 0);
            return result;
        }

        public override Boolean Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            // The exact type check means an instance of a derived class never equals a
            // ProviderType.
            if (GetType() != obj.GetType())
                return false;
            ProviderType other = (ProviderType)obj;
            if (Id != other.Id)
                return false;

            if (!String.Equals(Name, other.Name))
                return false;

            if (!String.Equals(DisplayName,other.DisplayName))
                return false;


            return true;
        }
    }
}
