/*
 * Configuration keys as enums. The small enums name values inside config sections; for example
 * cZydeskUserIdentifier reads ConfInterfaces.AuthenticationServerAddress and
 * ConfSecurity.autogenerateZydeskUsers. ConfigEndpoint gives each configuration page or endpoint a
 * fixed numeric id. Members without explicit values are numbered from 0 in declaration order, so
 * inserting or reordering them changes the numbers of every member after them. ConfigEndpoint pins
 * its values and adds alias names that share existing values.
 */
namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// Implicit values 0 to 5, from startTimeInMinAfterMidnight to subject.
    /// </summary>
    public enum Absence
    {
        startTimeInMinAfterMidnight,
        forwarding,
        durationInMin,
        category,
        language,
        subject,
    }

    public enum Authentication
    {
        serverAddress,
    }

    public enum BroadWorks
    {
        useBwAuthForClients,
        voicemailPrefix,
        CallCenterUrl,
    }

    public enum CiscoUserProxy
    {
        overridePartition,
    }

    public enum ClientManager
    {
        useSslTrustedPort,
        useSslUntrustedPort,
        trustedSslValidation,
        untrustedSslValidation,
    }

    /// <summary>
    /// AuthenticationServerAddress is 4; cZydeskUserIdentifier uses it as an index into the
    /// interfaces config.
    /// </summary>
    public enum ConfInterfaces
    {
        adminUrl,
        helpUrl,
        idUrl,
        messagingUrl,
        AuthenticationServerAddress,
        smtpAddress,
        smtpPort,
        smtpSsl,
        smtpAuthenticate,
        smtpUser,
        smtpPassword,
        smtpDomain,
        statUrl,
        zcdAddress,
        zcdPort,
        zygoAddress,
        ciscoUserProxyAddress,
        ciscoUserProxyPort,
        zygoPort,
        zyDeskUpdate,
        primaryPbx,
        cucmFailoverZyGoEvent,
        cucmFailoverNumberFormat,
        cucmFailoverWhiteList,
        zyDeskLogSizeInKb,
        zyDeskLogFiles,
        mobileNumberColumn,
        zyMoGatekeeperUrl,
        sqlProxyServerHost,
        sqlProxyServerPort,
        cucmFailoverPrefix,
        broadWorksAddress,
        broadWorksPort,
        broadWorksProxyAddress,
        broadWorksProxyPort,
        useHttps,
        broadWorksClientAddress,
        broadWorksClientPort,
        broadWorksRelease,
        mailQueueHandlerHostName,
        mailQueueHandlerClientPort,
        launchCommand,
        identityServerAddress,
        authProvider,
        thisIP,
        switchmail_outgoing_uniquehandle,
        switchmail_outgoing_cmdline,
        UC,
        BackendDistributionHost,
    }

    public enum ConfNumberplan
    {
        countrycodePrefix,
        countrycode,
        shortnumberLength,
        extLinePrefix,
    }

    /// <summary>
    /// autogenerateZydeskUsers is 1; cZydeskUserIdentifier reads it as a bool with true passed as
    /// the default.
    /// </summary>
    public enum ConfSecurity
    {
        allowZyDeskPwOnClient,
        autogenerateZydeskUsers,
        allowEditingOfZyDeskIni,
        hiddenClientGroups,
        encryptSalt,
    }

    /// <summary>
    /// Ids are grouped by area, mostly in tens per page family (1–6 connections, 21–29 user, 41–48
    /// time, 51–54 startup). Numbers with an extra digit, such as 390, 490 or 1190, add more pages
    /// to a family, and a 50000 range holds general, device, event and browser settings.
    /// </summary>
    public enum ConfigEndpoint
    {
        general_runlocation_available = 504,
        general_autorestart_enabled = 506,
        connections_sql = 1,
        connections_ipp = 2,
        connections_license = 4,
        connections_id = 6,
        langauge_selected = 11,
        langauge_administrate = 12,
        user_display_contact_i = 21,
        user_display_contact_ii = 22,
        user_display_directory = 23,
        user_display_personal = 24,
        user_details = 26,
        user_custom = 27,
        user_extended = 28,
        user_admin = 29,
        operator_shortcuts = 31,
        operator_callcenter = 32,
        operator_security = 33,
        operator_numbermapping = 34,
        operator_phonecall_display = 35,
        operator_subscription = 36,
        operator_incomming = 37,
        operator_broadworks = 38,
        operator_defaults = 39,
        /// <summary>
        /// operator_softphone_docked, 390, extends the operator family 31–39 with an extra digit.
        /// </summary>
        operator_softphone_docked = 390,
        time_gantcolors = 41,
        time_ganthours = 42,
        time_storage = 43,
        time_gantcolors_legends = 44,
        time_datetimeformat = 45,
        time_refresh = 46,
        time_absence = 47,
        time_shortcuts = 48,
        time_administration = 490,
        time_gantshortcuts = 491,
        startup = 51,
        startup_login = 52,
        startup_identification = 53,
        startup_window_state = 54,
        license_modules = 61,
        license_profiles = 62,
        mailclient = 71,
        linkcollection = 81,
        views = 91,
        layouts = 92,
        app_shortcut = 101,
        app_behaviour = 102,
        app_customization = 103,
        app_gantcustomization = 104,
        switch_extension = 112,
        switch_shortcuts = 113,
        switch_ringtone = 114,
        switch_followme = 115,
        switch_minimize = 116,
        switch_keyboard = 117,
        switch_startup = 118,
        switch_jabra = 119,
        /// <summary>
        /// 1190 to 1199, and 1290, extend the switch family 112–120.
        /// </summary>
        switch_plantronics = 1190,
        switch_headsets = 1191,
        switch_speech = 1192,
        switch_audio_devices = 1193,
        switch_autolookup = 1195,
        switch_chat_standard_messages = 1196,
        switch_mail_standard_messages = 1197,
        switch_social_standard_messages = 1198,
        switch_sennheiser = 1290,
        switch_headset_general = 120,
        switch_activecall_info = 1199,
        events = 121,
        search_shortcuts = 131,
        skin = 141,
        call_action = 151,
        trayicon = 161,
        stringformatter_scripts = 171,
        stringformatter_base = 172,
        calendar = 181,
        available_from = 182,
        search_soundex = 191,
        search_andor = 192,
        search_fromstart_only = 193,
        search_hide_when_empty = 194,
        search_keyboard = 195,
        search_aliases = 196,
        search_numberlookup = 197,
        presence = 201,
        presence_sametime = 202,
        presence_ocs = 203,
        presence_aggregation = 204,
        presence_phone = 205,
        components = 211,
        contactcenter = 220,
        contactcenter_filter = 221,
        contactcenter_general = 222,
        contactcenter_admin_queues = 223,
        contactcenter_phone = 224,
        idlookup = 230,
        audio = 240,
        audio_shortcut = 250,
        email_shortcut = 260,
        /// <summary>
        /// Settings range: 50010–50011 for regex, 50100–50106 for event actions, 50200–50203 for
        /// balloon, browser and run-auto.
        /// </summary>
        GeneralSettings = 50000,
        DeviceSettings = 50001,
        LogSettings = 50002,
        BlackListSettings = 50003,
        NumberTranslationSettings = 50004,
        NumberOrigin = 50005,
        RegexSettings = 50010,
        NumberOriginRegex = 50011,
        EventActionSettings = 50100,
        IncommingEventSettings = 50101,
        PickupEventSettings = 50102,
        OutgoingEventSettings = 50103,
        HoldEventSettings = 50104,
        ResumeEventSettings = 50105,
        EndingEventSettings = 50106,
        BalloonSettings = 50200,
        UrlDefaultBrowserSettings = 50201,
        UrlLocalBrowser = 50202,
        RunautoSettings = 50203,
        /// <summary>
        /// The highest int value, 2147483647, far from every other id.
        /// </summary>
        USER_PRIVATE = 2147483647,
        /// <summary>The presence endpoints under the names the Sametime and OCS plug-ins use.</summary>
        SametimeConnection = presence_sametime,
        /// <summary>
        /// Aliases reuse values; e.g. ZYDESK_CLIENTS_PRESENCE and OCSPRESENCE are both 203. Turning
        /// 203 back into a name with ToString or Enum.GetName may give any of presence_ocs,
        /// ZYDESK_CLIENTS_PRESENCE or OCSPRESENCE, so compare values, not names.
        /// </summary>
        ZYDESK_CLIENTS_PRESENCE = presence_ocs,
        /// <summary>The switch plug-in's pages under the names it uses.</summary>
        OCSPRESENCE = presence_ocs,
        StringFormatters = stringformatter_base,
        Behaviour = app_behaviour,
        /// <summary>
        /// General and KEYBOARD_SHORTCUTS are both 113 (switch_shortcuts), while SHORTCUTS and
        /// LimitedBehaviour are both 117 (switch_keyboard).
        /// </summary>
        General = switch_shortcuts,
        KEYBOARD_SHORTCUTS = switch_shortcuts,
        SHORTCUTS = switch_keyboard,
        LimitedBehaviour = switch_keyboard,
        /// <summary>
        /// trn_ClientAuth is 112, and ROPRIVATEDATA and TARGETDEVICE_LOOKUP are both 1195.
        /// </summary>
        trn_ClientAuth = switch_extension,
        SWITCHCONTACTCENTER = contactcenter,
        ROPRIVATEDATA = switch_autolookup,
        TARGETDEVICE_LOOKUP = switch_autolookup,
        ACDADMINISTRATESTANDARD = contactcenter_general,
        /// <summary>
        /// Names that point at no other member take new values: 1194 fills the gap between
        /// switch_audio_devices (1193) and switch_autolookup (1195), 225 and 226 follow
        /// contactcenter_phone (224), and 206 follows presence_phone (205).
        /// </summary>
        VOICEMAIL = 1194,
        CONTACTCENTER_QUEUEATTRIBUTES = 225,
        SWITHCONTACTCENTERFILTERUPDATE = 226,
        SWITCHPRESENCE = 206,
    }
}
