/*
 * Shows a colleague's details by handing a DetailsTransformer to the DetailsDisplay base and
 * passing the transformer's callbacks on as this control's events. The public constructor chains
 * to the private one first, which subscribes to DialNumber and takes the transformer's back
 * colour. After that it fills in the transformer's providers. The font and colour setters write
 * into the transformer and invalidate the control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The details of one colleague as the user details settings lay them out. A double-clicked
    /// phone number is handed on through dialEvent, an e-mail address opens the message form to
    /// the colleague, and the organization through OrganizationClicked.
    /// </summary>
    public class UserDetailsDisplay : DetailsDisplay<User>
    {
        public delegate void OrganizationEventHandler(object sender, string e);

        private readonly DetailsTransformer transformer;

        public event DetailsDoubleClickEventHandler dialEvent;

        public event OrganizationEventHandler OrganizationClicked;

        /// <summary>
        /// The transformer gets no mail client, so e-mail goes only through mailprovider via
        /// SendMail.
        /// </summary>
        public UserDetailsDisplay(Display display, LanguageConfig lang, MessageForm mailprovider, UserBaseProvider userbaseprovider, Brivevan.Cs.Lib.Data.StringFormatter phonenumberformatter,
            GroupProvider groupprovider, SearchAccessor searchaccessor, Grid<User> grid, bool enablemanagedby, UserManagedByProvider managedbyprovider,
            UserPictureProvider pictureprovider, MobilePresenceProvider presenceprovider, UserOrganizationProvider organizationprovider)
            : this(new DetailsTransformer(null, display, lang))
        {
            transformer.PhonenumberFormatter = phonenumberformatter;
            transformer.UserBaseProvider = userbaseprovider;
            // Group names come from the local group provider, looked up by the colleague's id and
            // dn.
            transformer.Groups = u => groupprovider.LocalUsersGroups(u.Id, u.Dn).Select(g => g.Name).ToList();
            if (enablemanagedby)
            {
                // Without enablemanagedby no delegate is set, and GetValue then returns null for
                // the manager field.
                transformer.ManagedBy = u =>
                {
                    UserBase manager = managedbyprovider.Request(u);
                    // An empty manager record gives an empty value, which Fields hides unless
                    // ShowEmpty is set.
                    return manager.IsEmpty ? string.Empty : manager.DisplayName;
                };
            }
            transformer.SendMail = u => mailprovider.SendTo(u);
            // The transformer's callback is passed on with this control as sender; with no
            // subscriber the click does nothing.
            transformer.OrganizationClicked = dn =>
            {
                if (OrganizationClicked != null)
                    OrganizationClicked(this, dn);
            };
        }

        private UserDetailsDisplay(DetailsTransformer transformer)
            : base(transformer)
        {
            this.transformer = transformer;
            // Raised with this control as sender, so handlers see the display and not the
            // transformer.
            this.transformer.DialNumber += (s, e) =>
            {
                if (dialEvent != null)
                    dialEvent(this, e);
            };
            Dock = System.Windows.Forms.DockStyle.Fill;
            BackColor = transformer.BackColor;
        }

        public Font DisplaynameFont
        {
            set { transformer.DisplaynameFont = value; Invalidate(); }
        }

        public Font DetailsFont
        {
            set { transformer.DetailsFont = value; Invalidate(); }
        }

        public Color BackgroundColor
        {
            // The transformer's colour reaches the entries on the next build and the control's
            // colour reaches its own background, so both are set.
            set { transformer.BackColor = value; BackColor = value; Invalidate(); }
        }
    }
}
