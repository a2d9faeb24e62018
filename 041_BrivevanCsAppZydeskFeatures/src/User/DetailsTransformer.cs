/*
 * Builds the entries the details view shows for one colleague, reading the user details
 * configurator that the display holds. ToDetails takes the favourites and then each active
 * category. Fields reads every checked field through GetValue; it skips a field that fails and,
 * unless ShowEmpty is set, an empty one. ToField wraps each value in a key/value entry and gives
 * phone numbers, the e-mail address and the organization a double-click handler. The fonts,
 * colour, delegates and providers set after construction are read while the details are built, so
 * they only need to be assigned before the first build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// Turns a colleague into the details the user details settings ask for: the favourites
    /// first, then each checked category with its checked fields, in the configured order, under
    /// a header with the display name. Double-clicking a phone number raises DialNumber with the
    /// number as tag; an e-mail address opens a memo to the colleague in the mail client.
    /// </summary>
    public class DetailsTransformer : IDetails<User>
    {
        /// <summary>
        /// Tag used in the log lines of this transformer.
        /// </summary>
        private const string logId = "UserDetailsTransformer";

        /// <summary>
        /// May be null, as UserDetailsDisplay passes it; a double-clicked e-mail address then does
        /// nothing unless SendMail is set.
        /// </summary>
        private readonly MailClient mailClient;
        private readonly Display display;
        private readonly LanguageConfig langconf;

        /// <summary>
        /// The second argument of the event args is true only for the lync number and false for
        /// every other phone field.
        /// </summary>
        public event DetailsDoubleClickEventHandler DialNumber;

        public DetailsTransformer(MailClient mailClient, Display display, LanguageConfig langconf)
        {
            this.mailClient = mailClient;
            this.display = display;
            this.langconf = langconf;
            // Defaults only. The properties are read on every build, so a later change shows up
            // the next time details are built.
            DetailsFont = new Font("Arial", 8F, FontStyle.Regular, GraphicsUnit.Point);
            DisplaynameFont = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point);
            BackColor = Color.White;
        }

        public Font DetailsFont { get; set; }

        public Font DisplaynameFont { get; set; }

        public Color BackColor { get; set; }

        /// <summary>
        /// Formats phone numbers for display; the raw number stays the tag.
        /// </summary>
        public Brivevan.Cs.Lib.Data.StringFormatter PhonenumberFormatter { get; set; }

        /// <summary>
        /// Names the alternative contact of a colleague.
        /// </summary>
        public Mod.User.UserBaseProvider UserBaseProvider { get; set; }

        /// <summary>
        /// The manager of a colleague, when the display knows one.
        /// </summary>
        public Func<User, string> ManagedBy { get; set; }

        /// <summary>
        /// The names of the groups a colleague is in, when the display knows them.
        /// </summary>
        public Func<User, IEnumerable<string>> Groups { get; set; }

        /// <summary>
        /// Called with the colleague when an e-mail address is double-clicked; without it the
        /// mail client opens a memo.
        /// </summary>
        public Action<User> SendMail { get; set; }

        /// <summary>
        /// Called with the organization dn when the organization is double-clicked.
        /// </summary>
        public Action<string> OrganizationClicked { get; set; }

        /// <summary>
        /// An iterator: nothing is read until the result is enumerated, and then the configurator
        /// is read as it stands at that moment. It yields exactly one group: the display name as
        /// header, holding one sub-group per non-empty category.
        /// </summary>
        public IEnumerable<Details> ToDetails(User user)
        {
            UserDetailsConfigurator configurator = display.Configurator;
            List<Details> categories = new List<Details>();
            // The favourites heading appears only when at least one favourite is active, and it
            // always comes before the categories.
            if (configurator.ActiveFavorites.Count > 0)
                AddCategory(categories, configurator.FavoritesCategory.ToString(), Fields(user, configurator.ActiveFavorites));
            foreach (SettingsObject category in configurator.ActiveCategories)
            {
                // A category type not handled here adds nothing.
                switch (category.Type)
                {
                    case DetailTypes.category_personal:
                        AddCategory(categories, category.ToString(), Fields(user, configurator.ActivePersonal));
                        break;
                    case DetailTypes.category_work:
                        AddCategory(categories, category.ToString(), Fields(user, configurator.ActiveWork));
                        break;
                    case DetailTypes.category_contact:
                        AddCategory(categories, category.ToString(), Fields(user, configurator.ActiveContact));
                        break;
                    case DetailTypes.category_system:
                        AddCategory(categories, category.ToString(), Fields(user, configurator.ActiveSystem));
                        break;
                    // Group names come from the Groups delegate instead of from Fields. Each name
                    // becomes a plain value with no handler, and the whole category is left out
                    // when no delegate is set.
                    case DetailTypes.category_groups:
                        if (Groups != null)
                        {
                            List<Details> groups = new List<Details>();
                            foreach (string name in Groups(user))
                                groups.Add(new DetailsValue(name, BackColor));
                            AddCategory(categories, category.ToString(), groups);
                        }
                        break;
                }
            }
            // For example, with no favourites and the personal and work categories each yielding
            // two fields, the header holds two sub-groups of two entries each.
            yield return new DetailsGroup(user.DisplayName, categories, DisplaynameFont, BackColor);
        }

        /// <summary>
        /// An empty category is dropped, so a heading never stands alone. This happens when every
        /// field is empty and ShowEmpty is off.
        /// </summary>
        private void AddCategory(List<Details> categories, string caption, List<Details> fields)
        {
            if (fields.Count > 0)
                categories.Add(new DetailsGroup(caption, fields, DetailsFont, BackColor));
        }

        private List<Details> Fields(User user, IEnumerable items)
        {
            List<Details> fields = new List<Details>();
            // The foreach casts each item to SettingsObject, so an item of any other type throws
            // InvalidCastException.
            foreach (SettingsObject item in items)
            {
                string value;
                // A property or provider that throws is logged and its field counted as empty, so
                // one failing field does not lose the whole details view.
                try
                {
                    value = GetValue(user, item.Type) ?? string.Empty;
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "Could not read " + item.Type + " of " + user.Dn, ex);
                    value = string.Empty;
                }
                // With ShowEmpty on, an empty field is still listed, but ToField gives it no
                // handler.
                if (value.Length == 0 && !display.Configurator.ShowEmpty)
                    continue;
                fields.Add(ToField(user, item, value));
            }
            return fields;
        }

        private Details ToField(User user, SettingsObject item, string value)
        {
            // A double-click handler is attached only to a non-empty value.
            if (value.Length > 0)
            {
                switch (item.Type)
                {
                    case DetailTypes.officePhonenumber:
                    case DetailTypes.mobilPhonenumber:
                    case DetailTypes.homePhonenumber:
                    case DetailTypes.pagerPhonenumber:
                    case DetailTypes.faxPhonenumber:
                    case DetailTypes.shortphonenumber:
                        // The tag keeps the raw number and the text shows the formatted one; the
                        // handler passes e.Tag on, so the raw number is what gets dialled.
                        return new DetailsKeyValue(value, item.ToString(), Format(value), null, (s, e) => OnDialNumber(new DetailsDoubleClickEventArgs(e.Tag, false)), DetailsFont, BackColor);
                    case DetailTypes.lyncnumber:
                        return new DetailsKeyValue(value, item.ToString(), Format(value), null, (s, e) => OnDialNumber(new DetailsDoubleClickEventArgs(e.Tag, true)), DetailsFont, BackColor);
                    case DetailTypes.smtpAddress:
                        // The address is shown as it is; a double click hands on the whole
                        // colleague, not just the address text.
                        return new DetailsKeyValue(value, item.ToString(), value, null, (s, e) => OnSendMail(user), DetailsFont, BackColor);
                    // The tag is the organization dn while the shown text is the organization
                    // value. Without a subscriber the break falls through to a plain entry.
                    case DetailTypes.organization:
                        if (OrganizationClicked != null)
                            return new DetailsKeyValue(user.OrganizationDn, item.ToString(), value, null, (s, e) => OrganizationClicked(user.OrganizationDn), DetailsFont, BackColor);
                        break;
                }
            }
            // Plain entry: the tag and the shown text are both the value, and it has no
            // double-click handler.
            return new DetailsKeyValue(value, item.ToString(), value, null, null, DetailsFont, BackColor);
        }

        private string Format(string number)
        {
            // Without a formatter the number is shown as it is stored.
            return PhonenumberFormatter != null ? PhonenumberFormatter.FormatString(number) : number;
        }

        /// <summary>
        /// The value of one detail field of a colleague; null for a field this transformer does
        /// not know.
        /// </summary>
        public string GetValue(User u, DetailTypes type)
        {
            // Public and not guarded: a provider or property that throws passes the exception to
            // the caller. Fields catches it.
            switch (type)
            {
                case DetailTypes.name: return u.Name;
                case DetailTypes.surname: return u.Surname;
                case DetailTypes.company: return u.Company;
                case DetailTypes.title: return u.Title;
                case DetailTypes.initials: return u.Initials;
                case DetailTypes.smtpAddress: return u.SmtpAddress;
                case DetailTypes.faxPhonenumber: return u.FaxPhonenumber;
                case DetailTypes.homePhonenumber: return u.HomePhonenumber;
                case DetailTypes.mobilPhonenumber: return u.MobilePhonenumber;
                case DetailTypes.office: return u.Office;
                case DetailTypes.officePhonenumber: return u.OfficePhonenumber;
                case DetailTypes.pagerPhonenumber: return u.PagerPhonenumber;
                case DetailTypes.shortphonenumber: return u.ShortPhonenumber;
                case DetailTypes.lyncnumber: return u.LyncNumber;
                case DetailTypes.city: return u.City;
                case DetailTypes.country: return u.Country;
                case DetailTypes.department: return u.Department;
                case DetailTypes.postalcode: return u.PostalCode;
                case DetailTypes.stateProvince: return u.StateProvince;
                case DetailTypes.streetaddress: return u.StreetAddress;
                case DetailTypes.alias: return u.Alias;
                case DetailTypes.id: return u.Id.ToString();
                case DetailTypes.displayname: return u.DisplayName;
                case DetailTypes.dn: return u.Dn;
                case DetailTypes.ntAccount: return u.NtAccount;
                case DetailTypes.ntDomain: return u.NtDomain;
                case DetailTypes.organization: return u.Organization;
                case DetailTypes.custom: return u.Custom01;
                case DetailTypes.keywords:
                    // The configurator chooses sorted or stored keyword order on every read.
                    return display.Configurator.SortKeywords ? u.UserAlt.GetSortedKeywords() : u.UserAlt.Keywords;
                case DetailTypes.keywordsAD: return u.UserAlt.UsrDescription;
                case DetailTypes.note: return u.UserAlt.Text;
                case DetailTypes.alternativeContact:
                    // Empty when the colleague has no alternative dn or no provider is set;
                    // otherwise the provider resolves the dn to a display name.
                    return u.UserAlt.HasADn && UserBaseProvider != null ? UserBaseProvider.GetUserBaseFromDn(u.UserAlt.ADn).DisplayName : string.Empty;
                case DetailTypes.managedBy:
                    // Null without the delegate; Fields turns null into an empty value.
                    return ManagedBy != null ? ManagedBy(u) : null;
                case DetailTypes.groups:
                    return Groups != null ? string.Join(", ", Groups(u)) : null;
            }
            return null;
        }

        private void OnDialNumber(DetailsDoubleClickEventArgs e)
        {
            // Every dial is logged, even when no one subscribes.
            Log.LogOkLowLevel(logId, "Dial " + e.Tag);
            if (DialNumber != null)
                DialNumber(this, e);
        }

        private void OnSendMail(User user)
        {
            // A SendMail delegate takes precedence over the mail client.
            if (SendMail != null)
            {
                SendMail(user);
            }
            else if (mailClient != null)
            {
                mailClient.Active.CreateMemo(new IMailItem[] { user });
            }
        }
    }
}
