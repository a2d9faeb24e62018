/*
 * Provides an immutable key for a tenant resource, made of a numeric resource id, a string
 * identifier and a database type. Instances come only from the static factories. Any id below 10
 * collapses to the shared DefaultIdentifier, and every other id becomes Master type. Equality
 * matches Master identifiers by id alone and all others by case-insensitive name.
 */
using System;
using Brivevan.Common.Utilities;

namespace Brivevan.Common.Multitenancy
{
    public class TenantResourceIdentifier
    {
        internal static readonly TenantResourceIdentifier DefaultIdentifier = new TenantResourceIdentifier(1, "default", TenantDatabaseType.Standard);

        public readonly string Identifier;
        public readonly int ResourceId;
        public readonly TenantDatabaseType Type;

        // Instantiate a new Tenant Resource identifier.
        private TenantResourceIdentifier(int resourceId, string identifier, TenantDatabaseType type)
        {
            this.ResourceId = resourceId;
            this.Identifier = identifier;
            // Forces Standard for low ids; for example, (5, "x", Master) yields Type Standard.
            this.Type = resourceId < 10 ? TenantDatabaseType.Standard : type;
        }

        /// <summary>
        /// The true flag makes any call to this overload a compile error.
        /// </summary>
        [Obsolete("Should use 'CreateIdentifier' method", true)]
        internal static TenantResourceIdentifier CreateMasterIdentifier(int resourceId, string identifier)
        {
            return resourceId < 10 ? TenantResourceIdentifier.DefaultIdentifier : new TenantResourceIdentifier(resourceId, identifier, TenantDatabaseType.Master);
        }

        [Obsolete("Should use 'CreateIdentifier' method", true)]
        internal static TenantResourceIdentifier CreateMasterIdentifier(int resourceId)
        {
            return CreateMasterIdentifier(resourceId, default(string));
        }

        internal static TenantResourceIdentifier CreateIdentifier(int resourceId, string identifier)
        {
            // For example, CreateIdentifier(3, "abc") returns DefaultIdentifier (id 1, "default")
            // and discards "abc", while CreateIdentifier(42, "abc") returns a new Master
            // identifier with id 42.
            return resourceId < 10 ? TenantResourceIdentifier.DefaultIdentifier : new TenantResourceIdentifier(resourceId, identifier, TenantDatabaseType.Master);
        }

        internal static TenantResourceIdentifier CreateIdentifier(int resourceId)
        {
            // Passes a null name, so ToString on the result returns null.
            return CreateIdentifier(resourceId, default(string));
        }

        private bool Equals(TenantResourceIdentifier other)
        {
            if (Type != other.Type)
                return false;

            if (Type == TenantDatabaseType.Master)
            {
                // Master identifiers with the same id are equal even when their names differ.
                return ResourceId == other.ResourceId;
            }

            // Non-Master names compare ignoring case, so "Default" equals "default".
            return string.Equals(Identifier, other.Identifier, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TenantResourceIdentifier)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Master hashes come from the id and others from the name; the type is then mixed
                // in by multiplying by 397 and XOR-ing, with unchecked letting the product wrap on
                // overflow.
                var hashCode = Type == TenantDatabaseType.Master ? ResourceId.GetHashCode() : (Identifier != null ? Identifier.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)Type;
                return hashCode;
            }
        }

        public override string ToString()
        {
            return Identifier;
        }
    }
}
