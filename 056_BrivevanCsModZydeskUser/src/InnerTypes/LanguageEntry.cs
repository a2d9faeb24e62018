/*
 * Holds one translated text, keyed by an identifier, with its language id.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.ZydeskUser.InnerTypes
{
    /// <summary>
    /// One text of a language. Entries sort by their identifier, in enum order.
    /// </summary>
    public class LanguageEntry<TIdentifier> : IComparable<LanguageEntry<TIdentifier>>
    {
        /// <summary>
        /// A single shared instance with default identifier and empty id and value.
        /// </summary>
        public static readonly LanguageEntry<TIdentifier> Empty = new LanguageEntry<TIdentifier>(LanguageId.Empty, default(TIdentifier), LanguageValue.Empty);

        /// <summary>
        /// The only member that can change after construction, through SetLanguageId.
        /// </summary>
        private LanguageId languageId;

        public readonly TIdentifier Identifier;
        public readonly LanguageValue Value;

        public LanguageId LanguageId
        {
            get { return this.languageId; }
        }

        public LanguageEntry(LanguageId languageId, TIdentifier identifier, LanguageValue value)
        {
            this.languageId = languageId;
            this.Identifier = identifier;
            this.Value = value;
        }

        public void SetLanguageId(LanguageId languageId)
        {
            this.languageId = languageId;
        }

        /// <summary>
        /// Orders by the identifier alone through the default comparer, so enum identifiers sort by
        /// their underlying values; language and text play no part.
        /// </summary>
        public int CompareTo(LanguageEntry<TIdentifier> other)
        {
            return Comparer<TIdentifier>.Default.Compare(this.Identifier, other.Identifier);
        }

        public override string ToString()
        {
            // For example an identifier Greeting with value Hello gives "Greeting = Hello".
            return this.Identifier + " = " + this.Value;
        }
    }
}
