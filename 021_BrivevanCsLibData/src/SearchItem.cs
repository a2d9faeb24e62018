/*
 * Holds one search entry made of an owner, an identifier, a search value and an optional original
 * value, with equality and hashing keyed on the owner alone. Two items with the same owner compare
 * equal whatever their other fields, so a hash-based collection keeps at most one item per owner.
 */
using System;

namespace Brivevan.Cs.Lib.Data
{
    public struct SearchItem<TOwner, TIdentifier>
    {
        /// <summary>
        /// Holds the string form of owner_id, taken once in the full constructor and hashed by
        /// GetHashCode.
        /// </summary>
        private string hashStr;
        private TOwner owner_id;
        private string search_value;
        private string org_search_value;
        private TIdentifier identifier;

        public TOwner OwnerId
        {
            get
            {
                return owner_id;
            }
        }

        public string SearchValue
        {
            get
            {
                return search_value;
            }
        }

        public string OrgSearchValue
        {
            get
            {
                return org_search_value;
            }
        }

        public bool HasOrgSearchValue
        {
            get
            {
                // Returns false both for the null that the two shorter constructors pass and for
                // an empty string.
                return !string.IsNullOrEmpty(org_search_value);
            }
        }

        public TIdentifier Identifier
        {
            get
            {
                return identifier;
            }
        }

        /// <summary>
        /// Chains to the full constructor with an empty search value and a null original value.
        /// </summary>
        public SearchItem(TOwner owner_id, TIdentifier identifier)
            : this(owner_id, "", null, identifier)
        {
        }

        public SearchItem(TOwner owner_id, string search_value, TIdentifier identifier)
            : this(owner_id, search_value, null, identifier)
        {
        }

        /// <summary>
        /// Every other constructor ends here. A reference-type owner must be non-null, since
        /// ToString is called on it.
        /// </summary>
        public SearchItem(TOwner owner_id, string search_value, string org_search_value, TIdentifier identifier)
        {
            this.owner_id = owner_id;
            this.search_value = search_value;
            this.org_search_value = org_search_value;
            this.identifier = identifier;
            this.hashStr = owner_id.ToString();
        }

        public override int GetHashCode()
        {
            // Depends only on the owner's string form, so items that differ only in search value
            // or identifier hash alike.
            return this.hashStr.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Only another SearchItem with the same type arguments gets the owner comparison.
            // Anything else, including null, falls to ValueType.Equals, which returns false for
            // it.
            if (obj is SearchItem<TOwner, TIdentifier>)
            {
                SearchItem<TOwner, TIdentifier> other = (SearchItem<TOwner, TIdentifier>)obj;
                return this.owner_id.Equals(other.owner_id);
            }
            else
                return base.Equals(obj);
        }
   }
}
