/*
 * Holds one language's translated entries keyed by an identifier, along with its id, name, deleted
 * flag and modification time. Entries are loaded wholesale through SetEntries, which stamps each
 * entry with this language's id and marks the set as loaded. Until that happens, EntryString
 * raises EntriesRequest so a subscriber can load entries on demand. EnsureIdentifiers adds
 * placeholder entries for identifiers not yet present and yields only those new ones, so a caller
 * can persist them. Equality and hashing compare the language id alone.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class Language<TIdentifier>
    {
        private Dictionary<TIdentifier, LanguageEntry<TIdentifier>> map = new Dictionary<TIdentifier, LanguageEntry<TIdentifier>>();
        /// <summary>
        /// Only SetEntries sets this, so it separates "never loaded" from "loaded but empty", which
        /// EntriesCount alone cannot do.
        /// </summary>
        private bool entriesset = false;

        private LanguageId languageId;
        private LanguageName languageName;
        private Deleted deleted;
        private DateTime modified;


        /// <summary>
        /// EntryString raises this while entries are unloaded; the lookup that follows sees entries
        /// only if a handler has called SetEntries on the passed language by then.
        /// </summary>
        public event LanguageEventHandler EntriesRequest;


        public LanguageId LanguageId
        {
            get
            {
                return this.languageId;
            }
        }
        public LanguageName LanguageName
        {
            get
            {
                return this.languageName;
            }
        }
        public Deleted Deleted
        {
            get
            {
                return this.deleted;
            }
        }
        public DateTime Modified
        {
            get
            {
                return this.modified;
            }
        }
        public bool HasEntries
        {
            get
            {
                return this.entriesset;
            }
        }
        public IEnumerable<LanguageEntry<TIdentifier>> Entries
        {
            get
            {
                return this.map.Values;
            }
        }
        public int EntriesCount
        {
            get
            {
                return this.map.Count;
            }
        }


        internal Language(LanguageName languageName)
        {
            this.deleted = new Deleted(false);
            // A new language gets a fresh Guid in "N" format, which is 32 hex digits with no
            // hyphens.
            this.languageId = new LanguageId(Guid.NewGuid().ToString("N"));
            this.languageName = languageName;
            this.Touch();
        }
        internal Language(LanguageId languageId, LanguageName languageName, Deleted deleted, long modified)
        {
            this.languageId = languageId;
            this.languageName = languageName;
            this.deleted = deleted;
            // The long is read as a tick count, the unit DateTime stores internally, and Touch is
            // not called, so the stored time is kept as given.
            this.modified = new DateTime(modified);
        }


        public void Touch()
        {
            // This uses local time, not UTC.
            this.modified = DateTime.Now;
        }
        public bool HasEntry(TIdentifier identifier)
        {
            return this.map.ContainsKey(identifier);
        }
        public string EntryString(TIdentifier identifier)
        {
            // The request fires again on every call until SetEntries runs, because nothing else
            // sets entriesset.
            if( !this.entriesset  )
            {
                if( this.EntriesRequest != null )
                {
                    this.EntriesRequest(new LanguageEventArgs(this));
                }
            }

            LanguageEntry<TIdentifier> entry;
            if( this.map.TryGetValue(identifier, out entry))
            {
                return entry.Value.Value;
            }
            // An unknown identifier falls back to the shared Empty entry's value instead of
            // returning null or throwing.
            return LanguageEntry<TIdentifier>.Empty.Value.Value;
        }
        public void SetEntries(IEnumerable<LanguageEntry<TIdentifier>> entries)
        {
            // This replaces the entries instead of merging them; if the input repeats an
            // identifier, the last entry wins.
            this.map.Clear();
            foreach(var e in entries)
            {
                e.SetLanguageId(this.languageId);
                this.map[e.Identifier] = e;
            }
            this.entriesset = true;
        }
        /// <summary>
        /// This is an iterator, so nothing is added until the result is enumerated, and only the
        /// enumerated part takes effect; callers must iterate it fully. It yields only entries
        /// created by this call, each holding the literal value "NULL".
        /// </summary>
        public IEnumerable<LanguageEntry<TIdentifier>> EnsureIdentifiers(IEnumerable<TIdentifier> identifiers)
        {
            foreach (var i in identifiers)
            {
                if(!this.map.ContainsKey(i))
                {
                    LanguageEntry<TIdentifier> entry = new LanguageEntry<TIdentifier>(this.languageId, i, new LanguageValue("NULL"));
                    this.map.Add(i, entry);
                    yield return entry;
                }
            }
        }


        public override int GetHashCode()
        {
            return this.languageId.GetHashCode();
        }
        public override string ToString()
        {
            return this.languageName.Value;
        }
        public override bool Equals(object obj)
        {
            if(obj is Language<TIdentifier>)
            {
                Language<TIdentifier> lang = (Language<TIdentifier>)obj;
                return this.languageId.Equals(lang.languageId);
            }
            return false;
        }


        public class LanguageEventArgs : EventArgs
        {
            public readonly Language<TIdentifier> Language;

            public LanguageEventArgs(Language<TIdentifier> lang)
            {
                this.Language = lang;
            }
        }
        
        public delegate void LanguageEventHandler(LanguageEventArgs e);
    }
}
