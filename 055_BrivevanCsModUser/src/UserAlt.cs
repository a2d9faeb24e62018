using System;
using System.Linq;

namespace Brivevan.Cs.Mod.User
{
    /// <summary>
    /// Alternative contact data of a user (zydesk_usr_alternative): free text, own keywords and an
    /// alternative user, plus the keywords, description and info imported from the directory.
    /// </summary>
    public class UserAlt
    {
        /// <summary>
        /// Directory description and info count as keywords only when the configuration enables
        /// them; the separator splits them into lines.
        /// </summary>
        public static bool ADDescEnabled;
        public static bool ADinfoEnabled;
        public static string ADDescSeperator = ";";

        public static readonly UserAlt Empty = new UserAlt(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

        public readonly string Dn;
        public readonly string Text;
        public readonly string Keywords;
        public readonly string ADn;
        public readonly string UsrDescription;
        public readonly string ImportedKeywords;
        public readonly string UsrInfo;

        public bool HasKeywords
        {
            get { return this.Keywords.Trim().Length > 0; }
        }
        public bool HasUsrDescription
        {
            get { return ADDescEnabled && this.UsrDescription.Length > 0; }
        }
        public bool HasUsrInfo
        {
            get { return ADinfoEnabled && this.UsrInfo.Length > 0; }
        }
        public bool HasImportedKeywords
        {
            get { return this.ImportedKeywords.Length > 0; }
        }
        public bool HasADn
        {
            get { return this.ADn.Length > 0; }
        }

        /// <summary>
        /// Null values are stored as empty strings.
        /// </summary>
        public UserAlt(string dn, string text, string keywords, string adn, string usrdescription, string importedkeywords, string usrinfo)
        {
            this.Dn = dn ?? string.Empty;
            this.Text = text ?? string.Empty;
            this.Keywords = keywords ?? string.Empty;
            this.ADn = adn ?? string.Empty;
            this.UsrDescription = usrdescription ?? string.Empty;
            this.ImportedKeywords = importedkeywords ?? string.Empty;
            this.UsrInfo = usrinfo ?? string.Empty;
        }

        /// <summary>
        /// The keywords one per line, sorted, without empty lines.
        /// </summary>
        public string GetSortedKeywords()
        {
            return string.Join(Environment.NewLine, this.Keywords.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).Where(k => k.Length > 0).OrderBy(k => k, StringComparer.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// A user without a stored alternative row gets one for its own dn, so it can be saved.
        /// </summary>
        public UserAlt UpdateDnIfEmpty(string dn)
        {
            if (this.Dn.Length > 0)
            {
                return this;
            }
            return new UserAlt(dn, this.Text, this.Keywords, this.ADn, this.UsrDescription, this.ImportedKeywords, this.UsrInfo);
        }
    }
}
