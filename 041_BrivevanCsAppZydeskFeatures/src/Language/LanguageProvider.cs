/*
 * Loads the available languages from SQL once, on first access, and caches them. It selects one of
 * them from MiscData.Environment_Language, and EntryString translates identifiers through that
 * selection. Each cached language gets an EntriesRequest handler that fetches its entries from the
 * database when asked. The constructor calls FindLanguage, so the language query already runs
 * during construction. SetLanguages replaces the cached list and repeats the selection.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Language
{
	public class LanguageProvider
	{
		private LanguageParser<LanguageIdentifiers> languageParser;
		private MsSqlHandler sqlhandler;
		private MiscData miscdata;

		/// <summary>
		/// Stays null only when no languages could be loaded; EntryString then returns every
		/// default unchanged.
		/// </summary>
		private Language<LanguageIdentifiers> selected;
		private List<Language<LanguageIdentifiers>> languages;

		public bool HasLanguage
		{
			get { return this.selected != null; }
		}

		public IEnumerable<Language<LanguageIdentifiers>> Languages
		{
			get
			{
				// The empty list is assigned before the query, so a failed load leaves an empty,
				// non-null cache and later reads do not retry the query.
				if(this.languages == null)
				{
					this.languages = new List<Language<LanguageIdentifiers>>();
					try
					{
						var stmt = languageParser.SelectFromLanguageSQL();
						this.languages = new List<Language<LanguageIdentifiers>>(this.sqlhandler.Request<Language<LanguageIdentifiers>>(stmt, new Brivevan.Cs.Lib.Data.Sql.DataParser<Language<LanguageIdentifiers>>(this.languageParser.ParseLanguage)));
						foreach (var item in this.languages)
						{
							item.EntriesRequest += new Language<LanguageIdentifiers>.LanguageEventHandler(lang_EntriesRequest);
						}
					}
					catch(Exception exc)
					{
						this.OnError(new LanguageHandlerErrorEventArgs("Could not return Languages", exc));
					}
				}
				return this.languages;
			}
		}

		/// <summary>
		/// Each language calls back here when it needs its entries. The query is built for that
		/// language, and the parsed rows go to SetEntries.
		/// </summary>
		void lang_EntriesRequest(Language<LanguageIdentifiers>.LanguageEventArgs e)
		{
			var stmt = languageParser.SelectFromLanguageItemsSQL(e.Language);
			e.Language.SetEntries(this.sqlhandler.Request<Brivevan.Cs.Mod.ZydeskUser.InnerTypes.LanguageEntry<LanguageIdentifiers>>(stmt, new Brivevan.Cs.Lib.Data.Sql.DataParser<Brivevan.Cs.Mod.ZydeskUser.InnerTypes.LanguageEntry<LanguageIdentifiers>>(this.languageParser.ParseLanguageEntry)));
		}

		/// <summary>
		/// Returns the first cached language whose id equals langid exactly, or null if none
		/// matches.
		/// </summary>
		public Language<LanguageIdentifiers> GetLanguage(string langid)
		{
			foreach (var item in this.Languages)
			{
				if(item.LanguageId.Value.Equals(langid))
				{
					return item;
				}
			}
			return null;
		}

		public LanguageProvider(MsSqlHandler sqlhandler, MiscData miscdata)
		{
			this.sqlhandler = sqlhandler;
			this.miscdata = miscdata;
			this.languageParser = new Brivevan.Cs.Mod.ZydeskUser.LanguageParser<LanguageIdentifiers>();
			this.FindLanguage();
		}

		/// <summary>
		/// Example: an entry "/" gives an empty string; an empty entry or "NULL" with default "Ok"
		/// gives "Ok"; any other text is returned as stored. With no selected language, the result
		/// is always defaultValue.
		/// </summary>
		public string EntryString(LanguageIdentifiers identifier, string defaultValue)
		{
			if(this.selected != null)
			{
				string s = this.selected.EntryString(identifier);
				if(s == "/")
				{
					s = string.Empty;
				}
				else if(s == string.Empty || s == "NULL")
				{
					s = defaultValue;
				}
				return s;
			}
			return defaultValue;
		}

		public void SetLanguages(IEnumerable<Language<LanguageIdentifiers>> languages)
		{
			// The constructor's FindLanguage has already filled the cache, so languages is
			// non-null here, and the list is replaced in place.
			this.languages.Clear();
			this.languages.AddRange(languages);
			this.selected = null;
			this.FindLanguage();
		}

		/// <summary>
		/// The first language acts as a fallback, and an exact id match replaces it and stops the
		/// search. Example with [en, de]: environment "de" selects de, environment "fr" selects en,
		/// and an empty list leaves selected null.
		/// </summary>
		private void FindLanguage()
		{
			string language_id = this.miscdata.Environment_Language;
			foreach (var item in this.Languages)
			{
				if(this.selected == null)
				{
					this.selected = item;
				}
				if(item.LanguageId.Value.Equals(language_id))
				{
					this.selected = item;
					break;
				}
			}
		}

		/// <summary>
		/// Load failures are reported through this event rather than thrown. A failure during
		/// construction happens before anyone can subscribe, so it goes unreported.
		/// </summary>
		public event Brivevan.Cs.Mod.ZydeskUser.LanguageHandlerErrorEventHandler Error;

		private void OnError(LanguageHandlerErrorEventArgs e)
		{
			if(this.Error != null)
			{
				this.Error(this, e);
			}
		}
	}
}
