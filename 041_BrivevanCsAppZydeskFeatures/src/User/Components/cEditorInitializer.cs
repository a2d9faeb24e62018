/*
 * Builds the EditorInitializer that the user-editing feature uses, and supplies every localized
 * text its editors show. Init registers a TrivialContents built from the user and group providers,
 * and passes this component as the language source. It also subscribes to EditorDisposed so that
 * closing an editor clicks the Time feature's refresh component. The language getters and the
 * disposal handler read fields that only Init sets, so they rely on Init having run first.
 */
using System;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.ExtendedDirectory;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    /// <summary>
    /// Acts both as the component that produces the EditorInitializer and as the language provider
    /// for the TrivialContents.ILang and UsrGroupEditor.Lang interfaces.
    /// </summary>
    public class cEditorInitializer : FeatureComponent<EditorInitializer>, TrivialContents.ILang, UsrGroupEditor.Lang
    {
        ZydeskUsrImporter usrimporter;
        /// <summary>
        /// Set in Init. Every language getter below reads through it on each access, and no result
        /// is cached.
        /// </summary>
        LanguageConfig langconf;
        /// <summary>
        /// The Time feature's refresh component, which is clicked once an editor is disposed.
        /// </summary>
        Refresh refresh;
        /// <summary>
        /// Declares the dependencies that Init later fetches with GetArgument. The base argument
        /// ties the component to the Time feature license.
        /// </summary>
        public cEditorInitializer()
            : base(FeatureLicense.Time)
        {
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireLoginComponent<GroupProvider, cZGroupProvider>();
            RequireLoginComponent<ZydeskUsrImporter, cZydeskUsrImporter>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireFeatureComponent<Refresh, Brivevan.Cs.App.Zydesk.Features.Time.Components.cRefresh>();
        }
        /// <summary>
        /// Fills the fields first and only then builds and registers contents, because the
        /// registered TrivialContents receives this object and may read its language properties.
        /// </summary>
        protected override void Init(out EditorInitializer data)
        {
            data = new EditorInitializer();

            usrimporter = GetArgument<ZydeskUsrImporter>();
            langconf = GetArgument<LanguageConfig>();
            refresh = GetArgument<Refresh>();

            UserProvider usrprovider = GetArgument<UserProvider>();
            GroupProvider groupprovider = GetArgument<GroupProvider>();

            // The component itself is passed for two of the arguments, since it implements both
            // language interfaces that the class declares.
            data.Register(new TrivialContents(usrprovider, groupprovider, this, this));

            // Hooking this event makes every disposed editor trigger a refresh, handled by
            // data_EditorDisposed.
            data.EditorDisposed += data_EditorDisposed;
        }
        private void data_EditorDisposed(object sender, EventArgs e)
        {
            // Runs on whatever thread raises EditorDisposed, and forwards to the refresh component
            // with the argument true.
            refresh.Click(true);
        }


        /// <summary>
        /// Each ILang member maps one interface name to one LanguageIdentifiers entry and looks it
        /// up on every read.
        /// </summary>
        string TrivialContents.ILang.WindowTitle { get { return langconf.EntryString(LanguageIdentifiers.custom_user_window_title); } }
        string TrivialContents.ILang.EmptyName { get { return langconf.EntryString(LanguageIdentifiers.custom_user_empty_name); } }
        string TrivialContents.ILang.Public { get { return langconf.EntryString(LanguageIdentifiers.custom_user_public); } }
        string TrivialContents.ILang.Edit { get { return langconf.EntryString(LanguageIdentifiers.edit); } }
        /// <summary>
        /// Removes every '&amp;' from the entry, so "User &amp;details" would be shown as "User
        /// details".
        /// </summary>
        string TrivialContents.ILang.ContactInfo { get { return langconf.EntryString(LanguageIdentifiers.user_details).Replace("&", ""); } }
        string TrivialContents.ILang.DirectoryInfo { get { return langconf.EntryString(LanguageIdentifiers.user_details_directory); } }
        string TrivialContents.ILang.Create { get { return langconf.EntryString(LanguageIdentifiers.custom_user_create); } }
        string TrivialContents.ILang.Remove { get { return langconf.EntryString(LanguageIdentifiers.custom_user_remove); } }
        string TrivialContents.ILang.RemoveAreYouSure { get { return langconf.EntryString(LanguageIdentifiers.custom_user_remove_ensure); } }
        string TrivialContents.ILang.Availability { get { return langconf.EntryString(LanguageIdentifiers.user_details_ispublic); } }
        string TrivialContents.ILang.Location { get { return langconf.EntryString(LanguageIdentifiers.custom_user_location); } }
        string TrivialContents.ILang.ShowForMe { get { return langconf.EntryString(LanguageIdentifiers.custom_user_showforme); } }
        string TrivialContents.ILang.OfficePhonenumber { get { return langconf.EntryString(LanguageIdentifiers.user_details_contacti_officephonenumber); } }
        string TrivialContents.ILang.Department { get { return langconf.EntryString(LanguageIdentifiers.user_details_contactii_department); } }
        string TrivialContents.ILang.Title { get { return langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_title); } }
        string TrivialContents.ILang.Company { get { return langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_company); } }
        string TrivialContents.ILang.Surname { get { return langconf.EntryString(LanguageIdentifiers.user_details_surname); } }
        string TrivialContents.ILang.Name { get { return langconf.EntryString(LanguageIdentifiers.user_details_name); } }
        string TrivialContents.ILang.Displayname { get { return langconf.EntryString(LanguageIdentifiers.user_details_directory_displayname); } }
        string TrivialContents.ILang.City { get { return langconf.EntryString(LanguageIdentifiers.user_details_contactii_city); } }
        string TrivialContents.ILang.PostalCode { get { return langconf.EntryString(LanguageIdentifiers.user_details_contactii_postalcode); } }
        string TrivialContents.ILang.Address { get { return langconf.EntryString(LanguageIdentifiers.user_details_contactii_streetaddress); } }
        string TrivialContents.ILang.Smtpaddress { get { return langconf.EntryString(LanguageIdentifiers.user_details_contacti_smtpaddress); } }
        string TrivialContents.ILang.Mobilephonenumber { get { return langconf.EntryString(LanguageIdentifiers.user_details_contacti_mobilephonenumber); } }
        string TrivialContents.ILang.Alias { get { return langconf.EntryString(LanguageIdentifiers.user_details_directory_alias); } }
        string TrivialContents.ILang.NtAccount { get { return langconf.EntryString(LanguageIdentifiers.user_details_directory_ntaccount); } }
        string TrivialContents.ILang.Initials { get { return langconf.EntryString(LanguageIdentifiers.user_details_personalinformation_initials); } }
        string TrivialContents.ILang.NtDomain { get { return langconf.EntryString(LanguageIdentifiers.user_details_directory_ntdomain); } }
        /// <summary>
        /// Save uses the same identifier as Ok, so both buttons show the same text.
        /// </summary>
        string TrivialContents.ILang.Save { get { return langconf.EntryString(LanguageIdentifiers.ok); } }
        string TrivialContents.ILang.Cancel { get { return langconf.EntryString(LanguageIdentifiers.cancel); } }
        string TrivialContents.ILang.FaxPhonenumber { get { return langconf.EntryString(LanguageIdentifiers.user_details_contacti_faxphonenumber); } }
        string TrivialContents.ILang.PagerPhonenumber { get { return langconf.EntryString(LanguageIdentifiers.user_details_contacti_pagerphonenumber); } }
        string TrivialContents.ILang.HomePhonenumber { get { return langconf.EntryString(LanguageIdentifiers.user_details_contacti_homephonenumber); } }
        string TrivialContents.ILang.Country { get { return langconf.EntryString(LanguageIdentifiers.user_details_contactii_country); } }
        string TrivialContents.ILang.StateProvince { get { return langconf.EntryString(LanguageIdentifiers.user_details_contactii_stateprovince); } }
        string TrivialContents.ILang.OfficeInformation { get { return langconf.EntryString(LanguageIdentifiers.user_details_contacti_office); } }
        string TrivialContents.ILang.Groups { get { return langconf.EntryString(LanguageIdentifiers.custom_user_groups); } }
        string TrivialContents.ILang.Ok { get { return langconf.EntryString(LanguageIdentifiers.ok); } }
        string TrivialContents.ILang.ClearBeforeImportUsersTitle { get { return langconf.EntryString(LanguageIdentifiers.custom_user_user_import); } }
        string TrivialContents.ILang.ClearBeforeImportUsersQuestion { get { return langconf.EntryString(LanguageIdentifiers.custom_user_clear_before_import_question); } }
        string TrivialContents.ILang.Users { get { return langconf.EntryString(LanguageIdentifiers.custom_user_users); } }
        string TrivialContents.ILang.ErrorCannotReadFile { get { return langconf.EntryString(LanguageIdentifiers.custom_user_error_cannot_read_file); } }
        string TrivialContents.ILang.Error { get { return langconf.EntryString(LanguageIdentifiers.error); } }
        /// <summary>
        /// These four use the two-argument EntryString overload with an English literal, while the
        /// other getters pass only the identifier.
        /// </summary>
        string TrivialContents.ILang.ShortPhonenumber { get { return langconf.EntryString(LanguageIdentifiers.user_details_shortphonemumber, "Short phone number"); } }
        string TrivialContents.ILang.LyncPhonenumber { get { return langconf.EntryString(LanguageIdentifiers.user_details_lyncnumber, "Lync phone number"); } }
        string TrivialContents.ILang.RoutingPriority { get { return langconf.EntryString(LanguageIdentifiers.user_settings_extdir_routing_priority, "Routing priority"); } }
        string TrivialContents.ILang.QueueName { get { return langconf.EntryString(LanguageIdentifiers.user_settings_extdir_queue_name, "Priority queue"); } }
        /// <summary>
        /// The UsrGroupEditor.Lang members reuse the identifiers of the matching TrivialContents
        /// members: ok, cancel and custom_user_groups.
        /// </summary>
        string UsrGroupEditor.Lang.Ok { get { return langconf.EntryString(LanguageIdentifiers.ok); } }
        string UsrGroupEditor.Lang.Cancel { get { return langconf.EntryString(LanguageIdentifiers.cancel); } }
        string UsrGroupEditor.Lang.groups { get { return langconf.EntryString(LanguageIdentifiers.custom_user_groups); } }
    }
}
