/*
 * Builds the MobilePresenceProvider from the Mobile and interfaces configuration and the logged-in
 * user. This component is also the provider's collection source. It hands over the users in the
 * gantt's current view and raises CollectionUpdated each time the gantt grid is invalidated from
 * its timer.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The mobile presence of the colleagues in view, keyed by the phone number column the
    /// interfaces configuration names, with numbers in the country's international form
    /// (countryCode of the Mobile configuration, "+45" as "0045").
    /// </summary>
    public class cMobilePresenceProvider : FeatureComponent<MobilePresenceProvider>, ICollectionProvider
    {
        /// <summary>
        /// Assigned only in Init, so GetCurrentCollection needs Init to have run first.
        /// </summary>
        private IGant<User> gant;

        public event EventHandler CollectionUpdated;

        public cMobilePresenceProvider()
            : base(FeatureLicense.Time)
        {
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
            RequireBackendComponent<ZUserSource, Features.User.Components.cZUserSource>();
            RequireBackendComponent<Mod.User.UserBaseProvider, Features.User.Components.cUserBaseProvider>();
            RequireBackendComponent<ConfReader, Configuration.Components.cConfReader>();
        }

        protected override void Init(out MobilePresenceProvider data)
        {
            ConfReader conf = GetArgument<ConfReader>();
            string countryCode = Extension.GetMobileConfig(conf)[Brivevan.Cs.App.Zydesk.Mobile.countryCode];
            // The code is trimmed and every "+" becomes "00", so "+47" gives "0047". A missing or
            // empty code gives null, while a code of only spaces passes the check and ends up as
            // an empty string.
            string countryCodeNumber = string.IsNullOrEmpty(countryCode) ? null : countryCode.Trim().Replace("+", "00");
            User own = GetArgument<ZUserSource>().LoggedIn;
            // With no logged-in user, or a user with no mobile number, the own number is an empty
            // string rather than null.
            string ownNumber = own == null ? string.Empty : own.MobilePhonenumber ?? string.Empty;

            data = new MobilePresenceProvider(ownNumber, GetArgument<Mod.User.UserBaseProvider>().OwnUser.Dn,
                GetArgument<LanguageConfig>().EntryString(LanguageIdentifiers.mobile), this, countryCode, countryCodeNumber);
            // Reads which directory number column is used for the mobile presence, passing
            // mobile_phonenumber to Read as the default.
            data.NumberColumn = conf.GetInterfacesConfig().AsEnum<MobilePresenceProvider.MobileNumberColumn>()
                .Read(ConfInterfaces.mobileNumberColumn, MobilePresenceProvider.MobileNumberColumn.mobile_phonenumber);

            gant = GetArgument<IGant<User>>();
            // The handler checks for subscribers before raising CollectionUpdated, so timer ticks
            // with nobody listening do nothing.
            gant.Grid.InvalidatedFromTimer += (s, e) => { if (CollectionUpdated != null) CollectionUpdated(this, EventArgs.Empty); };
        }

        IEnumerable<User> ICollectionProvider.GetCurrentCollection()
        {
            return gant.CurrentView;
        }
    }
}
