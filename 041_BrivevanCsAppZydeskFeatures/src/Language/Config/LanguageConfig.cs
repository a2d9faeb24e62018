/*
 * Thin wrapper over LanguageProvider lookups. Callers that omit a default get the literal "NULL"
 * back for a missing entry.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Language.Config
{
	public class LanguageConfig
	{
		private LanguageProvider provider;

		public LanguageConfig(LanguageProvider languageProvider)
		{
			this.provider = languageProvider;
		}

		public string EntryString(LanguageIdentifiers identifier)
		{
			// The provider also treats a stored "NULL" as missing, so a caller gets "NULL" in both
			// cases.
			return this.provider.EntryString(identifier, "NULL");
		}

		public string EntryString(LanguageIdentifiers identifier, string defaultValue)
		{
			return this.provider.EntryString(identifier, defaultValue);
		}
	}
}
