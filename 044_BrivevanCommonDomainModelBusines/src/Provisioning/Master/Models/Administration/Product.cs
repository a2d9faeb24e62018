/*
 * Describes a product by id, name, display name and an add-on flag, and leaves any member out of
 * the serialized output when it is null. Equality and hashing cover all four members.
 * ProductComparer passes both operations to Product, so sets and dictionaries can group products
 * by value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class Product
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Int32? Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public String DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public Boolean? Addon { get; set; }

        public override Int32 GetHashCode()
        {
            const int prime = 31;
            int result = 1;
            result = prime * result + (Id.HasValue ? Id.Value : 0);
            result = prime * result + (Name != null ? Name.GetHashCode() : 0);
            result = prime * result + (DisplayName != null ? DisplayName.GetHashCode() : 0);
            // A nullable bool hashes as its value, so false adds 0 just as null does, and only
            // true adds 1.
            result = prime * result + (Addon != null ? Addon.GetHashCode() : 0);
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
            Product other = (Product)obj;
            if (Id != other.Id)
                return false;

            // The static String.Equals treats two nulls as equal and otherwise compares ordinally,
            // with case counting.
            if (!String.Equals(Name, other.Name))
                return false;

            if (!String.Equals(DisplayName, other.DisplayName))
                return false;

            if (Addon != other.Addon)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Forwards to Product's own overrides. x and obj must not be null, because the calls are made
    /// on them.
    /// </summary>
    public class ProductComparer : IEqualityComparer<Product>
    {
        public Boolean Equals(Product x, Product y)
        {
            return x.Equals(y);
        }

        public Int32 GetHashCode(Product obj)
        {
            return obj.GetHashCode();
        }
    }
}
