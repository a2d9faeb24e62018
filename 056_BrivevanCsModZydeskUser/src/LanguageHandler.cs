/*
 * Manages languages and their entries stored in a SQL database through an MsSqlHandler, with a
 * LanguageParser building every statement and row parser. Languages are kept in a cached list that
 * LanguagesNoEntries loads on demand and that Languages fills with entries; inserting or deleting
 * a language clears that cache so the next read reloads it. Text imports go through FromLines,
 * which either inserts a new language or updates a matching one, and both of those paths first
 * push the parser's identifier list to the database. Results are reported through events, and most
 * failures are sent to the Error event instead of being thrown.
 */
namespace Brivevan.Cs.Mod.ZydeskUser {
	using System;

	using System.Windows.Forms;

	using System.Collections.Generic;

	using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

	using Brivevan.Cs.Lib.Data;
	using Brivevan.Cs.Lib.Data.Sql;
	using Brivevan.Cs.Mod.Form;


	public class LanguageHandler<TIdentifier> {

		private static string logId = "LanguageHandler";

		public IEnumerable<TIdentifier> Identifiers { get { return this.languageParser.IdentifierList; } }

		/// <summary>
		/// Only reports whether the connection is open, not whether any language rows exist.
		/// </summary>
		public bool HasLanguages { get { return this.sqlHandler.IsOpen; } }

		/// <summary>
		/// Queries only while the cache is empty, so a query that returns zero rows is repeated on
		/// every access. On failure or a closed handler the current, possibly empty, cached list is
		/// returned as it is.
		/// </summary>
		public IEnumerable<Language<TIdentifier>> LanguagesNoEntries {
			get {
				if(languages.Count == 0) {
					if(this.sqlHandler.IsOpen) {
						try {
							Statement stmt = this.languageParser.SelectFromLanguageSQL();
							this.languages = new List<Language<TIdentifier>>(sqlHandler.Request<Language<TIdentifier>>(stmt, this.languageParser.ParseLanguage));
						}
						catch(Exception exp) {
							Log.LogExceptionMiddleLevel(logId, "Could not return langauge", exp);
							this.OnError(new LanguageHandlerErrorEventArgs("Could not return Languages", exp));
						}
					}
					else {
						Log.LogWarningMiddleLevel(logId, "Could not return Language, MsSqlHandler not open");
					}
				}
				return this.languages;
			}
		}

		/// <summary>
		/// Loads entries only for cached languages that lack them. An exception stops the loop, so
		/// the languages after the failing one keep no entries.
		/// </summary>
		public IEnumerable<Language<TIdentifier>> Languages {
			get {
				if(this.sqlHandler.IsOpen) {
					try {
						foreach(Language<TIdentifier> lang in this.LanguagesNoEntries) {
							if(!lang.HasEntries) {
								Statement stmt = this.languageParser.SelectFromLanguageItemsSQL(lang);
								lang.SetEntries(sqlHandler.Request(stmt, this.languageParser.ParseLanguageEntry));
							}
						}
					}
					catch(Exception exp) {
						Log.LogExceptionMiddleLevel(logId, "Could not return langauge", exp);
						this.OnError(new LanguageHandlerErrorEventArgs("Could not return Languages", exp));
					}
				}
				else {
					Log.LogWarningMiddleLevel(logId, "Could not return Language, MsSqlHandler not open");
				}
				// Reads through LanguagesNoEntries again, which queries only if the cache is still
				// empty.
				return this.LanguagesNoEntries;
			}
		}

		#region fields

		private MsSqlHandler sqlHandler;
		/// <summary>
		/// Empty means "not loaded yet"; DeleteLanguage and InsertNewLanguage clear it to force a
		/// reload.
		/// </summary>
		private List<Language<TIdentifier>> languages = new List<Language<TIdentifier>>();
		
		public LanguageParser<TIdentifier> languageParser;

		#endregion


		public LanguageHandler(MsSqlHandler sqlHandler) {
			this.sqlHandler = sqlHandler;
			this.languageParser = new LanguageParser<TIdentifier>();
		}

		#region methods

		/// <summary>
		/// Read all the data from the database belonging to the language
		/// </summary>
		/// <param name="langid"></param>
		public Language<TIdentifier> ReadFromDB(string langid) {

			// Unlike the property getters, this path neither checks IsOpen nor catches, so
			// database exceptions reach the caller, and the result is not added to the cache.
			Statement langstmt = this.languageParser.SelectFromLanguageSQL(langid);
			Language<TIdentifier>[] langcoll = sqlHandler.Request(langstmt, this.languageParser.ParseLanguage);

			// Only the first matching row is used; when none match, null is returned.
			if(langcoll.Length > 0) {
				this.SetEntries(langcoll[0]);
				return langcoll[0];
			}
			return null;
		}

		private void SetEntries(Language<TIdentifier> language) {
			Statement selectStmt = this.languageParser.SelectFromLanguageItemsSQL(language);
			language.SetEntries(sqlHandler.Request(selectStmt, this.languageParser.ParseLanguageEntry));
		}

		/// <summary>
		/// Entries are loaded and EnsureIdentifiers is applied only when the language has no
		/// entries yet; a language that already has entries is formatted as it is.
		/// </summary>
		public virtual string ToString(Language<TIdentifier> language) {
			if(!language.HasEntries) {
				this.SetEntries(language);
				language.EnsureIdentifiers(this.Identifiers);
			}

			return this.languageParser.ToStringBuilder(language).ToString();
		}

		public virtual void FromLines(string[] sarr) {
			LanguageId langid;
			LanguageName langname;
			Dictionary<TIdentifier, LanguageEntry<TIdentifier>> entrylist;

			// A parse failure is reported with a message box and nothing is written.
			if(!this.languageParser.ParseLanguage(sarr, out langid, out langname, out entrylist)) {
				MdiMessageBox.Show("File is not recognized as a valid Language file", "Error");
				return;
			}

			// Entries are filtered and ordered before either path below uses them.
			List<LanguageEntry<TIdentifier>> sortedEntryList = this.CreateEntryList(entrylist);

			// check if it is a new language
			if(langid.Equals(LanguageId.Empty)) {
				this.InsertNewLanguage(langname, sortedEntryList);
			}
			else {
				// Iterating Languages loads the entries of every cached language, even though only
				// the identifier is compared.
				foreach(Language<TIdentifier> language in this.Languages) {
					if(language.LanguageId.Equals(langid)) {
						// A fresh object holding only the imported entries replaces the stored
						// one, marked not deleted and stamped with the current ticks.
						Language<TIdentifier> csvLanguage = new Language<TIdentifier>(langid, langname, new Deleted(false), DateTime.Now.Ticks);
						csvLanguage.SetEntries(sortedEntryList);

						this.UpdateLanguage(csvLanguage);
						return;
					}
				}
				MdiMessageBox.Show("Could not update language. Are you sure the language ID is present in the database?", "Could not update language");
			}
		}

		/// <summary>
		/// Keeps only entries whose identifier appears in the parser's IdentifierList, so imported
		/// keys outside that list are dropped.
		/// </summary>
		private List<LanguageEntry<TIdentifier>> CreateEntryList(Dictionary<TIdentifier, LanguageEntry<TIdentifier>> entries) {
			List<LanguageEntry<TIdentifier>> sortedEntryList = new List<LanguageEntry<TIdentifier>>();
			TIdentifier defaultIdentifier = default(TIdentifier);

			foreach(TIdentifier id in this.languageParser.IdentifierList) {
				// The default identifier is skipped; for example, with an int TIdentifier, an
				// entry keyed 0 never reaches the list.
				if(entries.ContainsKey(id) && !id.Equals(defaultIdentifier)) {
					sortedEntryList.Add(entries[id]);
				}
			}

			// sort list by identifier pos
			sortedEntryList.Sort();

			return sortedEntryList;
		}

		/// <summary>
		/// On success, LanguageDeleted is raised before Update, and the cleared cache makes the
		/// next read reload from the database.
		/// </summary>
		public virtual void DeleteLanguage(Language<TIdentifier> language) {
			if(this.sqlHandler.IsOpen) {
				try {
					Statement deleteCmd = this.languageParser.DeleteLanguageSQL(language);
					this.sqlHandler.Request(deleteCmd);
					this.languages.Clear();

					Log.LogOkMiddleLevel(logId, "Langauge deleted");
					this.OnLanguageDeleted(new LanguageHandlerEventArgs<TIdentifier>(language));
					this.OnUpdate(EventArgs.Empty);
				}
				catch(Exception exp) {
					Log.LogExceptionMiddleLevel(logId, "Could not delete langauge", exp);
					this.OnError(new LanguageHandlerErrorEventArgs("Could not delete language", exp));
				}
			}
			else {
				Log.LogWarningMiddleLevel(logId, "Could not delete language, MsSqlHandler not open");
			}
		}

		/// <summary>
		/// The identifier update runs first and shows a blocking message box. The entries are
		/// inserted only when the language insert affects exactly one row; otherwise null is
		/// returned with no event. Exceptions go only to the Error event.
		/// </summary>
		public virtual Language<TIdentifier> InsertNewLanguage(LanguageName langName, IEnumerable<LanguageEntry<TIdentifier>> entries) {
			try {
				if(!this.UpdateLanguageIdentifers()) {
					return null;
				}

				Language<TIdentifier> language = new Language<TIdentifier>(langName);
				language.SetEntries(entries);

				Statement createLanguageStmt = this.languageParser.InsertLanguageSQL(language);
				if(sqlHandler.Request(createLanguageStmt) == 1) {
					Statement insertEntriesStmnt = this.languageParser.InsertLanguageEntriesSQL(language);
					// The row count of the entries insert is not checked.
					sqlHandler.Request(insertEntriesStmnt);
					this.languages.Clear();

					OnLanguageInserted(new LanguageHandlerEventArgs<TIdentifier>(language));
					OnUpdate(new EventArgs());

					return language;
				}
			}
			catch(Exception exp) {
				this.OnError(new LanguageHandlerErrorEventArgs("Could not create new language", exp));
			}
			return null;
		}

		/// <summary>
		/// Always refreshes the identifier collection before updating.
		/// </summary>
		public virtual bool UpdateLanguage(Language<TIdentifier> language) {
			return this.UpdateLanguage(language, true);
		}

		public virtual bool UpdateLanguage(Language<TIdentifier> language, bool updateidentifiers) {
			try {
				if(updateidentifiers) {
					if(!this.UpdateLanguageIdentifers()) {
						return false;
					}
				}

				Statement langstrmt = this.languageParser.UpdateLanguageSQL(language);
				Statement entrystmt = this.languageParser.UpdateLanguageEntriesSQL(language);

				int langrows = sqlHandler.Request(langstrmt);
				int entryrows = sqlHandler.Request(entrystmt);

				// Either change counts as success; for example, langrows 0 with entryrows 3 still
				// raises the events. The cache is not cleared here.
				if(langrows == 1 || entryrows > 0) {
					this.OnLanguageUpdated(new LanguageHandlerEventArgs<TIdentifier>(language));
					this.OnUpdate(new EventArgs());
					return true;
				}
				else {
					MdiMessageBox.Show("No rows where affected in the database. Are you sure the language ID is present in the database?", "Error");
				}
			}
			catch(Exception exp) {
				this.OnError(new LanguageHandlerErrorEventArgs("Could not update language", exp));
			}
			return false;
		}

		/// <summary>
		/// Copies the parser's identifiers without default values, then sends them in one
		/// statement. Any exception raises Error and returns false, which stops the caller's insert
		/// or update.
		/// </summary>
		protected bool UpdateLanguageIdentifers() {
			List<TIdentifier> identifiers = new List<TIdentifier>(this.languageParser.IdentifierList);
			identifiers.RemoveAll(i => i.Equals(default(TIdentifier)));
			try {
				Statement identifierstmt = this.languageParser.UpdateIdentifierCollection(identifiers);
				Cursor oldcursor = Cursor.Current;
				// The prompt is modal, so the request waits until the user confirms; the wait
				// cursor covers only the request itself.
				MdiMessageBox.Show("Importing language might take a while.\nPress OK to begin", "Press OK to import");
				Cursor.Current = Cursors.WaitCursor;
				this.sqlHandler.Request(identifierstmt);
				Cursor.Current = oldcursor;
			}
			catch(Exception exp) {
				this.OnError(new LanguageHandlerErrorEventArgs("Could not add identifiers", exp));
				return false;
			}
			return true;
		}
		#endregion methods

		#region Events

		public event EventHandler Update;
		public event LanguageHandlerEventHandler<TIdentifier> LanguageInserted;
		public event LanguageHandlerEventHandler<TIdentifier> LanguageUpdated;
		public event LanguageHandlerEventHandler<TIdentifier> LanguageDeleted;
		public event LanguageIdentifierEventHandler<TIdentifier> IdentifersDeleted;
		public event LanguageIdentifierEventHandler<TIdentifier> IdentifiersInserted;
		public event LanguageHandlerErrorEventHandler Error;

		/// <summary>
		/// Each raiser checks for null, so raising an event with no subscribers does nothing.
		/// </summary>
		private void OnUpdate(EventArgs e) {
			if(this.Update != null) {
				this.Update.Invoke(this, e);
			}
		}
		private void OnIdentifersDeleted(LanguageIdentifierEventArgs<TIdentifier> e) {
			if(this.IdentifersDeleted != null) {
				this.IdentifersDeleted.Invoke(this, e);
			}
		}
		private void OnIdentifiersInserted(LanguageIdentifierEventArgs<TIdentifier> e) {
			if(this.IdentifiersInserted != null) {
				this.IdentifiersInserted.Invoke(this, e);
			}
		}
		private void OnLanguageInserted(LanguageHandlerEventArgs<TIdentifier> e) {
			if(this.LanguageInserted != null) {
				this.LanguageInserted.Invoke(this, e);
			}
		}
		private void OnLanguageUpdated(LanguageHandlerEventArgs<TIdentifier> e) {
			if(this.LanguageUpdated != null) {
				this.LanguageUpdated.Invoke(this, e);
			}
		}
		private void OnLanguageDeleted(LanguageHandlerEventArgs<TIdentifier> e) {
			if(this.LanguageDeleted != null) {
				this.LanguageDeleted.Invoke(this, e);
			}
		}
		private void OnError(LanguageHandlerErrorEventArgs e) {
			if(this.Error != null) {
				this.Error.Invoke(this, e);
			}
		}
		#endregion
	}

	/// <summary>
	/// Exception stays null when only a message is given.
	/// </summary>
	public class LanguageHandlerErrorEventArgs : EventArgs {
		private Exception exception = null;
		private string msg = null;
		public Exception Exception { get { return this.exception; } }
		public string Message { get { return this.msg; } }

		public LanguageHandlerErrorEventArgs(string msg) {
			this.msg = msg;
			this.exception = null;
		}
		public LanguageHandlerErrorEventArgs(string msg, Exception exception) {
			this.msg = msg;
			this.exception = exception;
		}
	}
}
