using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Brivevan.Cs.Lib.Data
{
    /// <summary>
    /// A source that a SearchHandler asks for matches. It answers through the callback, once per
    /// call, with the guid it was given; it may do so on the calling thread.
    /// </summary>
    public interface ISearchable<TIdentifier, TOwner>
    {
        void Search(int guid, SearchObject<TIdentifier, TOwner> search, SearchItemHandler<TOwner, TIdentifier> result);
    }

    /// <summary>
    /// Runs a search text against the registered sources and reports the matches with
    /// SearchPerformed. The text is parsed into a SearchTree; ":aoe" in it turns on AND/OR parsing
    /// for that search (terms separated by ',' must all match, terms separated by ' ' any). An
    /// empty text reports every current owner when the config shows all on an empty search, and
    /// nothing otherwise. Only the latest search reports; older answers are dropped. Searches are
    /// kept in a history that GetSearchBack and GetSearchForward step through.
    /// </summary>
    public abstract class SearchHandler<TIdentifier, TOwner>
    {
        private const string logId = "SearchHandler";
        private const string AOE = "aoe";
        private static readonly Regex aoeRegex = new Regex(@"(^|\s):" + AOE + @"(?=\s|$)");
        private static readonly char[] reserved = { '%', ' ', '+', ',', ':', '=', '_' };

        private readonly ISearchConfig config;
        private readonly List<ISearchable<TIdentifier, TOwner>> searchables = new List<ISearchable<TIdentifier, TOwner>>();
        private readonly List<string> history = new List<string>();
        private int historyIndex;
        private int searchGuid;
        private SearchTree<TIdentifier> currentSearchTree;
        private List<TOwner> currentOwnerIds = new List<TOwner>();
        private List<TIdentifier> currentIdentifiers = new List<TIdentifier>();

        public event EventHandler<SearchEventArgs<TOwner, TIdentifier>> SearchPerformed;
        public event EventHandler SearchFieldEmpty;
        public event EventHandler SearchFieldFilled;
        public event EventHandler HideFavorites;
        public event EventHandler UnhideFavorites;

        protected SearchHandler(ISearchConfig config)
        {
            this.config = config;
            this.currentSearchTree = SearchTree<TIdentifier>.FromString(string.Empty, config);
        }

        protected abstract int CompareOwner(TOwner owner1, TOwner owner2);

        /// <summary>
        /// True for the identifier a term has when it names no field.
        /// </summary>
        protected abstract bool IsDefault(TIdentifier identifier);

        protected abstract int ToInt(TIdentifier identifier);

        #region Properties
        public ISearchConfig Config
        {
            get { return config; }
        }

        public SearchTree<TIdentifier> CurrentSearchTree
        {
            get { return currentSearchTree; }
        }

        /// <summary>
        /// The group whose members are searched.
        /// </summary>
        public string GroupDN { get; set; }

        /// <summary>
        /// The owners (members of the selected group) a search may report.
        /// </summary>
        public IEnumerable<TOwner> CurrentOwnerIds
        {
            get { lock (searchables) { return currentOwnerIds.ToArray(); } }
            set { lock (searchables) { currentOwnerIds = value == null ? new List<TOwner>() : new List<TOwner>(value); } }
        }

        /// <summary>
        /// The fields a term that names no field is searched in.
        /// </summary>
        public IEnumerable<TIdentifier> CurrentIdentifiers
        {
            get { lock (searchables) { return currentIdentifiers.ToArray(); } }
            set { lock (searchables) { currentIdentifiers = value == null ? new List<TIdentifier>() : new List<TIdentifier>(value); } }
        }

        /// <summary>
        /// The owner last selected; later searches carry it.
        /// </summary>
        public string UserDN { get; private set; }

        /// <summary>
        /// Written before the other terms, it turns on AND/OR parsing for the search.
        /// </summary>
        public string AOEString
        {
            get { return ":" + AOE; }
        }

        /// <summary>
        /// Followed by the company field's number, it marks a term group whose matches are widened
        /// to everyone in the same company.
        /// </summary>
        public string AutoSearchOnCompanyString
        {
            get { return ":ac"; }
        }

        /// <summary>
        /// As AutoSearchOnCompanyString, for the department.
        /// </summary>
        public string AutoSearchOnDepartmentString
        {
            get { return ":ad"; }
        }
        #endregion

        #region Search strings
        public int IdentifierToInt(TIdentifier identifier)
        {
            return ToInt(identifier);
        }

        /// <summary>
        /// A term for one field, e.g. ":6e Sales" for an exact match on field 6.
        /// </summary>
        public string CalcSearchString(TIdentifier identifier, SearchFlags flags, string value)
        {
            return ":" + ToInt(identifier) + SearchTree<TIdentifier>.ConvertFlags(flags) + " " + value;
        }

        /// <summary>
        /// As CalcSearchString, with the value escaped so it stays one term.
        /// </summary>
        public string CalcEncodedSearchString(TIdentifier identifier, SearchFlags flags, string value)
        {
            return CalcSearchString(identifier, flags, EscapeChars(value));
        }

        /// <summary>
        /// Writes the characters the parser reads as separators (and '%') as %XX escapes, which a
        /// term decodes back; "Sales Support" becomes "Sales%20Support".
        /// </summary>
        public static string EscapeChars(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                if (Array.IndexOf(reserved, c) >= 0)
                    sb.Append('%').Append(((int)c).ToString("X2"));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
        #endregion

        public void Register(ISearchable<TIdentifier, TOwner> searchable)
        {
            lock (searchables)
            {
                searchables.Add(searchable);
            }
        }

        /// <summary>
        /// Parses the text and starts the search; SearchPerformed reports the matches, possibly on
        /// another thread.
        /// </summary>
        public void BeginSearch(string searchString, bool autocomplete)
        {
            string original = (searchString ?? string.Empty).Trim();
            string prepared = original;
            if (aoeRegex.IsMatch(prepared))
                prepared = ":" + SearchTree.ANDOR_ENABLE + " " + aoeRegex.Replace(prepared, " ").Trim();
            SearchTree<TIdentifier> tree = SearchTree<TIdentifier>.FromString(prepared, config);
            currentSearchTree = tree;
            AddHistory(original);

            int guid = Interlocked.Increment(ref searchGuid);
            TOwner[] owners;
            TIdentifier[] configidentifiers;
            ISearchable<TIdentifier, TOwner>[] sources;
            lock (searchables)
            {
                owners = currentOwnerIds.ToArray();
                configidentifiers = currentIdentifiers.ToArray();
                sources = searchables.ToArray();
            }

            if (tree.IsEmpty)
            {
                List<SearchItem<TOwner, TIdentifier>> all = new List<SearchItem<TOwner, TIdentifier>>();
                if (config.ShowAllWhenEmpty)
                {
                    foreach (TOwner owner in owners)
                        all.Add(new SearchItem<TOwner, TIdentifier>(owner, default(TIdentifier)));
                }
                // Reported from the pool like every other search, so handlers of the event that
                // started the search (a group selection) have all run first.
                ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(state => Report(guid, all, original)));
                return;
            }

            List<SearchTree<TIdentifier>.Or> ors = new List<SearchTree<TIdentifier>.Or>();
            List<TIdentifier> identifiers = new List<TIdentifier>();
            SearchFlags flags = SearchFlags.None;
            foreach (SearchTree<TIdentifier>.And and in tree.Ands)
            {
                flags |= and.Flags;
                foreach (SearchTree<TIdentifier>.Or or in and.Ors)
                {
                    ors.Add(or);
                    flags |= or.Flags;
                    if (!IsDefault(or.Identifier) && !identifiers.Contains(or.Identifier))
                        identifiers.Add(or.Identifier);
                }
            }
            SearchObject<TIdentifier, TOwner> search = new SearchObject<TIdentifier, TOwner>(guid, original, ors.ToArray(), tree.Ands, identifiers.ToArray(),
                owners, flags, config, configidentifiers, GroupDN, UserDN);

            ThreadPool.QueueUserWorkItem(WorkerWrapper.PrepareWaitCallBack(state => Run(guid, search, sources, original)));
        }

        private void Run(int guid, SearchObject<TIdentifier, TOwner> search, ISearchable<TIdentifier, TOwner>[] sources, string original)
        {
            List<SearchItem<TOwner, TIdentifier>> results = new List<SearchItem<TOwner, TIdentifier>>();
            foreach (ISearchable<TIdentifier, TOwner> source in sources)
            {
                if (guid != searchGuid)
                    return;
                try
                {
                    source.Search(guid, search, (g, items) =>
                    {
                        if (items != null)
                        {
                            lock (results)
                                results.AddRange(items);
                        }
                    });
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "Search for \"" + original + "\" failed in " + source.GetType().Name, ex);
                }
            }
            results.Sort((a, b) => CompareOwner(a.OwnerId, b.OwnerId));
            Report(guid, results, original);
        }

        private void Report(int guid, List<SearchItem<TOwner, TIdentifier>> results, string original)
        {
            if (guid != searchGuid)
                return;
            Log.LogOkLowLevel(logId, string.Format("Search \"{0}\" found {1}", original, results.Count));
            if (SearchPerformed != null)
                SearchPerformed(this, new SearchEventArgs<TOwner, TIdentifier>(results, original));
        }

        /// <summary>
        /// Records the owner selected; the current results stay.
        /// </summary>
        public void BeginUserSearch(string dn)
        {
            UserDN = dn;
        }

        /// <summary>
        /// Drops the answers of searches still running.
        /// </summary>
        public void ClearResultList()
        {
            Interlocked.Increment(ref searchGuid);
        }

        #region History
        private void AddHistory(string searchString)
        {
            lock (history)
            {
                if (searchString.Length > 0 && (history.Count == 0 || history[history.Count - 1] != searchString))
                    history.Add(searchString);
                historyIndex = history.Count;
            }
        }

        /// <summary>
        /// The search before the one shown; empty when there is none.
        /// </summary>
        public string GetSearchBack()
        {
            lock (history)
            {
                if (historyIndex > 0)
                    historyIndex--;
                return historyIndex < history.Count ? history[historyIndex] : string.Empty;
            }
        }

        /// <summary>
        /// The search after the one shown; empty past the newest.
        /// </summary>
        public string GetSearchForward()
        {
            lock (history)
            {
                if (historyIndex < history.Count)
                    historyIndex++;
                return historyIndex < history.Count ? history[historyIndex] : string.Empty;
            }
        }

        public void ResetSearchHistoryIndex()
        {
            lock (history)
                historyIndex = history.Count;
        }

        public void ClearSearchHistory()
        {
            lock (history)
            {
                history.Clear();
                historyIndex = 0;
            }
        }
        #endregion

        #region Search field
        /// <summary>
        /// Tells whether favourites hide while searching, then that the field is empty.
        /// </summary>
        public void OnSearchFieldEmpty(EventArgs e)
        {
            OnFavorites();
            if (SearchFieldEmpty != null)
                SearchFieldEmpty(this, e);
        }

        public void OnSearchFieldFilled(EventArgs e)
        {
            OnFavorites();
            if (SearchFieldFilled != null)
                SearchFieldFilled(this, e);
        }

        private void OnFavorites()
        {
            EventHandler handler = config.HideFavoritesWhenSearch ? HideFavorites : UnhideFavorites;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion
    }
}
