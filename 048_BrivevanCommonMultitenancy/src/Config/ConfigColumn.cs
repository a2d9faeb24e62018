/*
 * Represents a configuration column that is either a named column or the single shared wildcard
 * instance, which prints as "*". Equality treats the wildcard as matching any column of the same
 * runtime type. Named columns compare by name, ignoring case.
 */
using System;

namespace Brivevan.Common.Multitenancy.Config
{
    public class ConfigColumn
    {   
        public readonly string Name;
        public readonly ConfigColumnType Type;

        public static readonly ConfigColumn WildcardConfigColumn = new ConfigColumn(ConfigColumnType.Wildcard, null);

        private ConfigColumn(ConfigColumnType type, string name)
        {
            Type = type;
            Name = name;
        }
        
        public ConfigColumn(string name)
            :this(ConfigColumnType.Named,  name)
        {
        }
        
        protected bool Equals(ConfigColumn other)
        {
            // The wildcard check runs before any name comparison, so a wildcard equals every named
            // column.
            if (Type == ConfigColumnType.Wildcard || other.Type == ConfigColumnType.Wildcard)
            {
                return true;
            }
            
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ConfigColumn) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Lowercasing makes "Id" and "ID" hash alike, in line with the case-insensitive
                // name comparison.
                var hashCode = (Name != null ? Name.ToLower().GetHashCode() : 0);
                
                hashCode = (hashCode * 397) ^ (int)Type;
                
                return hashCode;
            }
        }

        public override string ToString()
        {
            if (Type == ConfigColumnType.Wildcard)
            {
                return "*";
            }
            
            return Name;
        }
    }
}
