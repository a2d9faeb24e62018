/*
 * Declares the application's shared enums and two interfaces. FeatureModule numbers UI modules
 * implicitly from zero, so a member's value depends on its position. ConfigIDs and FeatureLicense
 * mix explicit anchors with implicit plus-one runs, and add alias names that share an existing
 * member's value for plug-ins. IZydeskForm describes the main window: its lifecycle events and
 * methods for registering tool strips, menu items, MDI children and status controls. IGant<T>
 * describes a grid with a time column: row mapping, selection, column registration and input
 * events. Every declaration here is a contract with no behaviour and no shared state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// No member has an explicit number, so values count up from zero in source order: Touch_Target
    /// is 0, Operator_Target 3, Switch_Target 19, Time_Target 26 and Time_Gantt_Queues 44.
    /// Inserting a member anywhere but the end renumbers every member after it, which changes any
    /// value already held as a number.
    /// </summary>
    public enum FeatureModule
    {
        /// <summary>This is set if the Feature is available at Touch/Operator.</summary>
        Touch_Target,
        Touch_Form,
        /// <summary>This is set if the Feature is available at CallAction.</summary>
        CallAction_All,
        /// <summary>This is set if the Feature is available at Operator.</summary>
        Operator_Target,
        /// <summary>
        /// The Operator_ members after Operator_Target take 4 to 18, ending with
        /// Operator_Softphone_Record; Switch_Target follows at 19.
        /// </summary>
        Operator_Main_Toolstrip_Item,
        Operator_Log_Window,
        Operator_Active_Call_Window,
        Operator_Gantt_Context_Menu,
        Operator_Gantt_Phone_Status_Column,
        Operator_Attention,
        Operator_Forward,
        Operator_PermanentForward,
        Operator_TransferDirect,
        Operator_Redirect,
        Operator_Shortcuts,
        Operator_PBX_Connection_Status,
        Operator_Huntgroups,
        Operator_Softphone,
        Operator_Softphone_Record,
        /// <summary>This is set if the Feature is available at Switch.</summary>
        Switch_Target,
        /// <summary>
        /// Switch_CampOnBusy through Switch_Secretary take 20 to 23, so the Switch_ members
        /// declared here form one block next to Switch_Target.
        /// </summary>
        Switch_CampOnBusy,
        Switch_FollowMe,
        Switch_CanRecord,
        Switch_Secretary,                  //Sekretariat
        /// <summary>This is set if the Feature is available at ContactCenter.</summary>
        ContactCenter_Target,
        /// <summary>This is set if the Feature is available at ServiceCenter.</summary>
        ServiceCenter_Target,
        /// <summary>This is set if the Feature is available at Time</summary>
        Time_Target,
        /// <summary>
        /// Time_Main_Window through Time_ProfilePicture take 27 to 43, and Time_Gantt_Queues after
        /// the blank line is 44.
        /// </summary>
        Time_Main_Window,
        Time_Replication_Window,
        Time_OutOfOffice,
        Time_Extend_User,
        Time_Custom_User,
        Time_Absence,
        Time_Absence_Quick,
        Time_SMS,
        Time_OCS,
        Time_Sametime,
        Time_Mobile_Presence,
        Time_Calendardetails_Window,
        Time_Debug_Window,
        Time_Dockstrip,
        Time_ContactCenterColumn,
        Time_ManagedByColumn,
        Time_ProfilePicture,

        Time_Gantt_Queues,

        /// <summary>
        /// The switch plug-in's modules, appended so no earlier value shifts.
        /// </summary>
        Switch_AgentMode,
        Switch_AcdAdministrate,
        Switch_AdvancedQueueing,
        Switch_AgentBasic,
        Switch_Queue,
        Switch_ExternalDialing,
        Switch_DialOut,
        Switch_QueueWindow,
        Switch_CallWindow,
        Switch_ChatLog,
        Switch_Standby,
        Switch_PresenceAndService,
        Switch_HybridAgent,
        Switch_AgentOverview,
        /// <summary>
        /// UCCS_Standard is 59 and CallControl_ChangeCallerIdOnCall 60, the highest value; a new
        /// member keeps earlier numbers only if it is added after this one.
        /// </summary>
        UCCS_Standard,
        CallControl_ChangeCallerIdOnCall
    };

    /// <summary>
    /// Both members are implicit, so publicKeyPublicExponent is 0 and publicKeyModulus is 1; the
    /// names are the two parts of an RSA public key.
    /// </summary>
    public enum GateKeeperConfig
    {
        publicKeyPublicExponent,
        publicKeyModulus
    }

    /// <summary>
    /// The four proxy members number 0 to 3 in the order shown: address, port, user, password.
    /// </summary>
    public enum Internet
    {
        internetProxyAddress,
        internetProxyPort,
        internetProxyUser,
        internetProxyPassword
    };

    /// <summary>A List of the user configuration</summary>
    public enum ConfigIDs
    {

        /// <summary>
        /// A member written without "=" takes the value of the member before it plus one. From
        /// sql_datasource at 1001 this gives sql_userid 1002, sql_password 1003, sql_initialcatalog
        /// 1004, offlinemode_enabled 1005 and program_autorestart_enabled 1006. Moving a line
        /// without an anchor therefore changes its ID. backend_switch_phonenumber at 666 lies below
        /// that range.
        /// </summary>
        backend_switch_phonenumber = 666,
        /// <summary>SQL-Server Instanz/DNS</summary>
        sql_datasource = 1001,
        /// <summary>SQL-Server Dienstbenutzer</summary>
        sql_userid,
        /// <summary>Kennwort des SQL-Server Dienstbenutzers</summary>
        sql_password,
        /// <summary>SQL-Server Datenbank</summary>
        sql_initialcatalog,
        /// <summary>Zydesk im Offline-Modus starten</summary>
        offlinemode_enabled,
        /// <summary>Zydesk nach Versionsupdate automatisch neustarten</summary>
        program_autorestart_enabled,
        /// <summary>
        /// The count restarts at 1011, so 1007 to 1010 have no name, and sql_username_translator
        /// becomes 1012.
        /// </summary>
        sql_usersession_translator = 1011,
        sql_username_translator,
        /// <summary>Stunden muss ich keine Termine anzeigen</summary>
        time_paint_skiphoursbegin = 1041, time_paint_skiphoursend,
        /// <summary>
        /// Counting on from skiphoursbegin at 1041, skiphoursend is 1042, colorlegends 1043 and
        /// colorlegend_count 1044.
        /// </summary>
        time_paint_colorlegends, time_paint_colorlegend_count,
        /// <summary>Farbe</summary>
        time_paint_colorbookfreetime = 1051, time_paint_colortentative, time_paint_colorvacation, time_paint_defaultbackcolor, time_paint_defaultforecolor = 10541, time_paint_defaultdesc = 10542,
        /// <summary>
        /// time_dateformat at 1055 comes directly after the run bookfreetime 1051 to
        /// defaultbackcolor 1054. defaultforecolor and defaultdesc use 10541 and 10542, 1054 with a
        /// digit added, which keeps them clear of 1055.
        /// </summary>
        time_dateformat = 1055, time_timeformat, time_weekstart, time_refresh,
        /// <summary>
        /// The run from 1055 continues: timeformat 1056, weekstart 1057, refresh 1058,
        /// time_available_from_grace_period 1059. time_absence_quick then jumps to 1061, and
        /// time_absence_predefined is 1062.
        /// </summary>
        time_available_from_grace_period, time_absence_quick = 1061, time_absence_predefined,
        /// <summary>
        /// 10638 is a base of 1063 with a digit added. It lies outside the operator end shortcuts
        /// further down, which use 10631 and 10632.
        /// </summary>
        time_administration_hide_subject = 10638,

        /// <summary>
        /// The main_ run counts from 10063 to main_component_shortcuts at 10069. ZyDesk_CC_Layout
        /// near the end of the enum is pinned to 10070, the next number after this run.
        /// </summary>
        main_minimize_tray = 10063, main_title, main_customize_toolbars, main_menu, main_outerlayout_param, main_move_toolbars, main_component_shortcuts,

        /// <summary>
        /// Dock-Frame im Hauptfenster sperren.
        /// </summary>
        main_lock_dockstrip = 100691,

        /// <summary>
        /// Each operator shortcut group has its own anchor: pickown 10611 and pickglobal 10612,
        /// dialuser 10621 to dialglobal 10623, end 10631 and endglobal 10632.
        /// </summary>
        operator_shortcut_pickown = 10611,
        operator_shortcut_pickglobal,
        operator_shortcut_dialuser = 10621,
        operator_shortcut_dialnumber,
        operator_shortcut_dialglobal,
        operator_shortcut_end = 10631,
        operator_shortcut_endglobal,
        /// <summary>
        /// hold is 1064 while resume and toggle_hold are 10642 and 10643, so the three hold
        /// shortcuts do not form one implicit run.
        /// </summary>
        operator_shortcut_hold = 1064,
        operator_shortcut_resume = 10642,
        operator_shortcut_toggle_hold = 10643,
        /// <summary>
        /// transferdirect at 1065 starts a run: transfer 1066, redirect 1067, toggle_own_forward
        /// 1068 and toggle_forward_for 1069.
        /// </summary>
        operator_shortcut_transferdirect = 1065,
        operator_shortcut_transfer,
        operator_shortcut_redirect,
        operator_shortcut_toggle_own_forward,
        operator_shortcut_toggle_forward_for,
        /// <summary>
        /// From attention at 10690 the run continues with no further anchor: toggle_dnd 10691,
        /// xfer_to_vm 10692, softphone_outerlayout_param 10693, cleardialfield 10694,
        /// toggle_button_layout 10695 and transferto 10696.
        /// </summary>
        operator_shortcut_attention = 10690,
        operator_shortcut_toggle_dnd, operator_shortcut_xfer_to_vm,
        operator_softphone_outerlayout_param, operator_softphone_cleardialfield,
        operator_shortcut_toggle_button_layout,
        operator_shortcut_transferto,
        /// <summary>
        /// The call-centre run counts from targetcollection at 1071 to operator_user_mapping at
        /// 1078.
        /// </summary>
        operator_callcenter_targetcollection = 1071, operator_callcenter_internaltionalprefix, operator_callcenter_countrycode,
        operator_callcenter_usearecode0, operator_callcenter_usedialmask, operator_callcenter_externalprefix,
        operator_callcenter_numbersize, operator_user_mapping,
        /// <summary>
        /// subscription and incomming take 10781 and 10782. security returns to a four-digit value
        /// at 1079.
        /// </summary>
        operator_subscription = 10781, operator_incomming,
        operator_security = 1079, operator_security_readpublic = 10791,

        /// <summary>
        /// operator_broadworks_userpassword has no anchor of its own, so it counts on from
        /// security_readpublic at 10791 to 10792. default_target and softphone_docked follow as
        /// 10793 and 10794, and moving any of these three lines changes its value.
        /// </summary>
        operator_broadworks_userpassword,

        operator_default_target,
        operator_softphone_docked,

        /// <summary>
        /// The storage members and the first time_ shortcuts run from time_storage_today at 1081 to
        /// time_shortcut_contactcard at 1090.
        /// </summary>
        time_storage_today = 1081, time_storage_past, time_storage_past_interval, time_storage_future,
        time_storage_future_interval, time_shortcut_email, time_shortcut_absence_quick, time_shortcut_absence_create,
        time_shortcut_sms, time_shortcut_contactcard,
        /// <summary>
        /// The sorting shortcuts run from default_sorting at 10181 to custom01_sorting at 10187,
        /// and reverse_sorting is pinned apart at 101185.
        /// </summary>
        time_shortcut_default_sorting = 10181, time_shortcut_organization_sorting,
        time_shortcut_officename_sorting,
        time_shortcut_department_sorting,
        time_shortcut_keyword_sorting,
        time_shortcut_company_sorting,
        time_shortcut_custom01_sorting,
        time_shortcut_reverse_sorting = 101185,

        user_display_configuration_pre_4_0 = 1091,      // no longer used
        /// <summary>
        /// 1098 comes just after the Tab1 run below, which ends with pagerphonenumber at 1097.
        /// </summary>
        user_display_configuration = 1098,

        // User-Details Tab1 (=registry 1.Ebene, UserDisplayConfiguration)
        user_display_ci_smtpaddress = 10910,
        /// <summary>
        /// The Tab1 run restarts at 1092 and ends with pagerphonenumber at 1097. smtpaddress above
        /// uses 10910, outside this run.
        /// </summary>
        user_display_ci_faxphonenumber = 1092,
        user_display_ci_homephonenumber,
        user_display_ci_mobilphonenumber,
        user_display_ci_office,
        user_display_ci_officephonenumber,
        user_display_ci_pagerphonenumber,
        // User-Details Tab2 (=registry 2.Ebene, UserDisplayConfiguration)
        user_display_cii_city = 1101,
        /// <summary>
        /// The Tab2 run goes from city at 1101 to streetaddress at 1106.
        /// </summary>
        user_display_cii_country,
        user_display_cii_department,
        user_display_cii_postalcode,
        user_display_cii_stateProvince,
        user_display_cii_streetaddress,
        // User-Details Tab3 (=registry 3.Ebene, UserDisplayConfiguration)
        user_display_di_alias = 1111,
        /// <summary>
        /// The Tab3 run continues from alias at 1111 through di_dnDC at 1125 with no further
        /// anchor.
        /// </summary>
        user_display_di_id,
        user_display_di_displayname,
        user_display_di_dn,
        user_display_di_dnCN,
        user_display_di_dnL,
        user_display_di_dnST,
        user_display_di_dnO,
        user_display_di_dnOU1,
        user_display_di_dnOU2,
        user_display_di_dnOU3,
        user_display_di_dnOU4,
        user_display_di_dnC,
        user_display_di_dnSTREET,
        user_display_di_dnDC,
        // User-Details Tab4 (=registry 4.Ebene, UserDisplayConfiguration)
        user_display_pi_name = 1131,
        /// <summary>
        /// The Tab4 run gives company 1132, title 1133 and initials 1134. surname is pinned to
        /// 1136, so 1135 has no name.
        /// </summary>
        user_display_pi_company,
        user_display_pi_title,
        user_display_pi_initials,
            user_display_pi_surname = 1136,

        user_login_last_profile = 1136, user_login_last_freeseat,
        /// <summary>
        /// license_port counts on from license_host at 1151 to 1152.
        /// </summary>
        language_selected = 1141, license_host = 1151, license_port,
        /// <summary>
        /// The mail client run goes from mailclient_selected at 1161 to
        /// mailclient_create_appointment at 1168.
        /// </summary>
        mailclient_selected = 1161, mailclient_outofoffice_server, mailclient_outofoffice_database,
        mailclient_processline, mailclient_own_email, mailclient_display_name, mailclient_cc,
        mailclient_create_appointment,

        help_shortcut = 1172, views_shortcut = 1181, layouts_shortcut = 1191,
        window_layout_autosave = 1201, window_startup_startuplayout = 1202,
        /// <summary>
        /// window_shortcut and window_startup_lastsetid count on from window_startup_startuplayout
        /// at 1202 to 1203 and 1204.
        /// </summary>
        window_shortcut,
        window_startup_lastsetid,
        /// <summary>
        /// The location run goes from emailaddress at 1221 to location_authlevelconfig at 1228.
        /// </summary>
        location_login_emailaddress = 1221, location_login_password, location_use_windows_auth,
        location_prompt_form, location_environment, location_runinmemory, location_authlevel,
        location_authlevelconfig,

        switch_softphone_serverip = 1231, switch_softphone_username, switch_softphone_password,
        /// <summary>
        /// The switch shortcuts count on from 12341 with no later anchor: globalpickfromqueue is
        /// 12353, toggle 12354 and callhistory 12371. Adding a member in the middle of this list
        /// moves every shortcut after it.
        /// </summary>
        switch_shortcuts_pickfromqueue = 12341, switch_shortcuts_dial, switch_shortcuts_end,
        switch_shortcuts_hold, switch_shortcuts_resume, switch_shortcuts_transfer,
        switch_shortcuts_camponhold, switch_shortcuts_redirect,
        switch_shortcuts_rejectchannel, switch_shortcuts_rejectqueue, switch_shortcuts_rejectall,
        switch_shortcuts_park,
        switch_shortcuts_globalpickfromqueue,
        /// <summary>
        /// Sipek pickup or hold the call.
        /// </summary>
        switch_shortcuts_toggle,
        switch_shortcuts_withdraw,
        switch_shortcuts_endWrapup,
        switch_shortcuts_playCallbackMessage,
        switch_shortcuts_lookup,
        switch_shortcuts_setstatusunavailable,
        switch_shortcuts_setstatusavailable,
        switch_shortcuts_setstatusoffline,
        switch_shortcuts_record,
        switch_shortcuts_notes,
        switch_shortcuts_dtmfpad,
        switch_shortcuts_extendWrapup,
        switch_shortcuts_setstatusstandby,
        switch_shortcuts_dialcallback,
        switch_shortcuts_administerqueue,
        switch_shortcuts_reason_finish,
        switch_shortcuts_followme,
        switch_shortcuts_callhistory,

        /// <summary>
        /// This run gives siptrunk 1238, extension 1239, workmode 1240, hide_set_own_forward 1241,
        /// jabra_disablebuttons 1242 and plantronics_proximitylocking 1243.
        /// </summary>
        switch_extension_siptrunk = 1238,
        switch_extension_extension, //Durchwahl
        switch_extension_workmode, //Arbeitsmodus
        switch_extension_hide_set_own_forward,
        switch_jabra_disablebuttons,
        switch_plantronics_proximitylocking,


        /// <summary>
        /// Counting on from proximitylocking at 1243, the Plantronics standby and hold members take
        /// 1244 to 1249.
        /// </summary>
        switch_plantronics_proximityenterstandby,
        switch_plantronics_equippedstandby,
        switch_plantronics_unequippedstandby,
        switch_plantronics_equippedresumehold,
        switch_plantronics_unequippedhold,
        switch_plantronics_proximityleavestandby,
        /// <summary>
        /// usequeuewhispers restarts at 12140. whisperprefix, disablehookbuttoninwrapup and
        /// sennheiser_disablebuttons follow as 12141 to 12143.
        /// </summary>
        switch_plantronics_usequeuewhispers = 12140, switch_plantronics_whisperprefix,
        switch_disablehookbuttoninwrapup,
        switch_sennheiser_disablebuttons,

        /// <summary>
        /// The ringtone run goes from 1251 to play_whenever_new_call at 1260 and ends just before
        /// switch_followme_siptrunk at 1261.
        /// </summary>
        switch_ringtone_sounddevice_ringing = 1251, switch_ringtone_wavequeue, switch_ringtone_delay,
        switch_ringtone_wavephone, switch_ringtone_ringonce_queue, switch_ringtone_ringonce_phone,
        switch_ringtone_sounddevice_softphone,
        switch_ringtone_notify_ring_on_enqueueud, switch_ringtone_play_if_more_calls_in_queue, switch_ringtone_play_whenever_new_call,

        switch_followme_siptrunk = 1261, switch_followme_extension = 1262,

        /// <summary>
        /// The switch queue subscriptions have their own ID. The contact centre ones (1602) and
        /// service centre ones (1701) are separate, and the plug-in aliases near the end of the
        /// enum map onto all three.
        /// </summary>
        switch_subscribed_queues = 1271,

        switch_chat_standard_messages = 1281,
        switch_mail_standard_messages = 1291,
        switch_activecall_settings = 1292,

        switch_social_standard_messages = 1296,

        event_intents = 1331,

        audio_shortcut_mute = 1335,

        /// <summary>
        /// focus is 1341 and clear 1342, while previous and next take 13421 and 13422.
        /// </summary>
        search_shortcut_focus = 1341,
        search_shortcut_clear,
        search_shortcut_previous = 13421,
        search_shortcut_next,
        /// <summary>
        /// company_department at 13431 sits beside department_office at 1343, and alt_contact is
        /// 1344.
        /// </summary>
        search_shortcut_search_department_office = 1343,
        search_shortcut_search_company_department = 13431,
        search_shortcut_search_alt_contact = 1344,

        time_shortcut_goto_today = 1345,
        time_shortcut_goto_available = 1346,
        /// <summary>
        /// find_above_organization and find_same_organization count on to 1348 and 1349. The
        /// calendar details toggles take 13491 and 13492.
        /// </summary>
        search_shortcut_search_department = 1347,
        search_shortcut_find_above_organization,
        search_shortcut_find_same_organization,

        calendar_details_shortcut_toggle_show_previous = 13491,
        calendar_details_shortcut_toggle_show_available,

        skin_current = 1361, skin_text_scale,

        callaction_profile = 1371,

        /// <summary>
        /// The switch_ run goes from minimize_mode at 1381 to set_inactive_when_windows_is_locked
        /// at 1389. trayicon_hide follows at 1391.
        /// </summary>
        switch_minimize_mode = 1381, switch_keyboard, switch_connectstartup, switch_keyboard_enterdial,
        switch_handle_direct_calls, switch_show_queue_warning, switch_administer_queue_at_startup,

        switch_gantt_search_auto_select_queue,

        switch_set_inactive_when_windows_is_locked,

        /// <summary>
        /// Das Tray-Icon ausblenden
        /// </summary>
        trayicon_hide = 1391,

        /// <summary>
        /// The e-mail shortcuts run from reply at 1460 to print at 1468.
        /// </summary>
        email_shortcut_reply = 1460,
        email_shortcut_reply_to_all,
        email_shortcut_forward,
        email_shortcut_send,
        email_shortcut_close,
        email_shortcut_mark_as_spam,
        email_shortcut_postpone,
        email_shortcut_transfer,
        email_shortcut_print,

        /// <summary>
        /// The string formatter run goes from 1491 to switch_ddelookup at 1499. calendar_days is
        /// pinned to 1501 and calendar_weeks is 1502.
        /// </summary>
        stringformatter_grid_phonenumber = 1491,
        stringformatter_outgoingprefix,
        stringformatter_db_phonenumber,
        stringformatter_environment_scripts,
        stringformatter_switch_siptrunkextension,
        stringformatter_switch_prepareextension,
        stringformatter_active_phonenumber,
        stringformatter_switch_stripextension,
        stringformatter_switch_ddelookup,
        calendar_days = 1501, calendar_weeks,

        /// <summary>
        /// andor is 1512 and startonly 1513. The whitespace variant takes 15131, hide_when_empty
        /// returns to 1514, and hide_favorites_when_search uses 151401.
        /// </summary>
        search_soundex = 1511, search_andor, search_startonly, search_startonly_whitespace_as_delimiter = 15131, search_hide_when_empty = 1514,
        search_hide_favorites_when_search = 151401,
        /// <summary>
        /// search_by_alias to search_by_surname run from 1515 to 1519.
        /// </summary>
        search_by_alias = 1515, search_by_displayname, search_by_email, search_by_name, search_by_surname,
        /// <summary>
        /// From 15100 the run has no further anchor up to search_on_dialfield at 15112. Counting on
        /// gives search_by_user_keywords 15108, search_keyboard 15109, search_aliases 15110 and
        /// search_numberlookup 15111.
        /// </summary>
        search_by_office_phonenumber = 15100,
        search_by_mobile_phonenumber,
        search_by_department,
        search_by_country,
        search_by_city,
        search_by_entry_subject,
        search_by_user_groups,
        search_by_all,
        search_by_user_keywords,
        search_keyboard, search_aliases, search_numberlookup, search_on_dialfield,

        import_disc_groups = 1521,

        user_favorites = 1531,

        /// <summary>
        /// The Sametime credentials take 1541 to 1543, and presence_sametime_enabled is pinned to
        /// 15144.
        /// </summary>
        presence_sametime_username = 1541, presence_sametime_password, presence_sametime_jvm_path,
        presence_sametime_enabled = 15144,
        /// <summary>
        /// ocs_password is 1545 and ocs_username 15451. use_windows_authentication is 1546 and
        /// presence_ocs_enabled counts on to 1547.
        /// </summary>
        presence_ocs_password = 1545,
        presence_ocs_username = 15451,
        presence_ocs_use_windows_authentication = 1546, presence_ocs_enabled,

        /// <summary>
        /// sipUri 15143, ocs_sets_switch_status 15141 and switch_sets_ocs_status 15142 share the
        /// 1514x range with presence_sametime_enabled at 15144.
        /// </summary>
        presence_ocs_sipUri = 15143,
        presence_ocs_sets_switch_status = 15141,
        presence_switch_sets_ocs_status,

        /// <summary>
        /// The aggregation run goes from sametime at 1570 to activity at 1578. presence_phone sits
        /// inside it at 1575, and EnableSIPMerge at the end of the enum takes the next number,
        /// 1579.
        /// </summary>
        presence_aggregation_sametime = 1570,
        presence_aggregation_ocs,
        presence_aggregation_mobile,
        presence_aggregation_calendar,
        presence_aggregation_linestate,
        presence_phone,
        presence_aggregation_jabber,
        presence_aggregation_contact_center,
        presence_aggregation_activity,

        /// <summary>
        /// group_tree_cur_setting counts on to 1582. The BroadWorks run below goes from
        /// broadWorksPort at 1591 to broadWorksProxyPort at 1597.
        /// </summary>
        groups_select_all = 1581, group_tree_cur_setting,

        broadWorksPort = 1591, broadWorksUser, broadWorksPassword, broadWorksAddress, useHttps, broadWorksProxyAddress, broadWorksProxyPort,

        /// <summary>
        /// The contact centre run goes from autolookup at 1601 to samequeuesonly_filter at 1606.
        /// listengreeting is 1607, and Disable_help_on_control 1608 and AdministrateFilterUpdate
        /// 1609 fill the gap before idlookup at 1610.
        /// </summary>
        contactcenter_autolookup = 1601,
        contactcenter_subscribed_queues,  // Q's that an agent is subscribed
        contactcenter_activate_on_call,
        contactcenter_can_show_help,
        contactcenter_allqueues_filter,
        contactcenter_samequeuesonly_filter,

        contactcenter_adminstrate_queues = 1686,

        contactcenter_phone_listengreeting = 1607,

        /// <summary>
        /// The ID lookup run goes from queuelookup_enabled at 1610 to idlookup_directory_id at
        /// 1616.
        /// </summary>
        idlookup_queuelookup_enabled = 1610, idlookup_internaldb_enabled, idlookup_centraldb_enabled,
        idlookup_externalid_enabled, idlookup_cache_enabled, idlookup_cache_expires, idlookup_directory_id,

        user_admin_custom_edit = 1621, user_admin_ad_edit, user_admin_custom_delete = 1223,

        /// <summary>
        /// The Gantt key run goes from mousewheel at 1631 to keyescape at 1644. gant_columns is
        /// 1645 and gant_columns_custom_column_text is 1646.
        /// </summary>
        time_gantt_mousewheel = 1631, time_gantt_keydown, time_gantt_keyup, time_gantt_keypagedown, time_gantt_keypageup,
        time_gantt_keyenter, time_gantt_keyspace, time_gantt_keyadd, time_gantt_keysubtract, time_gantt_keymultiply, time_gantt_keydivide,
        time_gantt_keyhome, time_gantt_keyend, time_gantt_keyescape,

        gant_columns = 1645,
        gant_columns_custom_column_text,

        servicecenter_subscribed_queues = 1701,

        /// <summary>
        /// The agent overview filters take 1750 to 1752. AgentOverview_FilterCM and
        /// AgentOverview_FilterBW at the end fill 1753 and 1754, and the queue overview filters
        /// take 1755 to 1757.
        /// </summary>
        servicecenter_agentoverview_filter = 1750,
        contactcenter_agentoverview_filter = 1751,
        switch_agentoverview_filter = 1752,

        servicecenter_queueoverview_filter = 1755,
        contactcenter_queueoverview_filter = 1756,
        switch_queueoverview_filter = 1757,

        /// <summary>
        /// The link collection alternates label and URL from 1780 to 1785, so label n is 1778 + 2n
        /// and url n is 1779 + 2n.
        /// </summary>
        linkcollection_label1 = 1780, linkcollection_url1, linkcollection_label2, linkcollection_url2, linkcollection_label3, linkcollection_url3,

        supervisor_enabled = 1801,

        /// <summary>
        /// Both device names are pinned, at 1851 and 1852.
        /// </summary>
        device_capture_device_name = 1851, device_playback_device_name = 1852,

        /// <summary>The presence settings under the names the Sametime and OCS plug-ins use.</summary>
        stm_enabled = presence_sametime_enabled, stm_username = presence_sametime_username,
        /// <summary>
        /// Each alias is declared as an existing member, so the two names are one value and compare
        /// equal. A plug-in using PresenceEnabled and other code using presence_ocs_enabled refer
        /// to the same ID, 1547.
        /// </summary>
        stm_password = presence_sametime_password, stm_jvmpath = presence_sametime_jvm_path,
        /// <summary>
        /// Enum.ToString and Enum.GetName return one name for a value that has several, and which
        /// one is not guaranteed. A switch over ConfigIDs also cannot use both names of a pair as
        /// separate case labels.
        /// </summary>
        PresenceEnabled = presence_ocs_enabled, WindowsAuthentication = presence_ocs_use_windows_authentication,
        PresenceUsername = presence_ocs_username, PresencePassword = presence_ocs_password, PresenceSipUri = presence_ocs_sipUri,

        /// <summary>The switch plug-in's settings under the names it uses.</summary>
        ContactCenterQueueSubscriptions = contactcenter_subscribed_queues,
        /// <summary>
        /// ContactCenterQueueSubscriptions is 1602, SwitchServiceCenterQueueSubscriptions 1701 and
        /// SwitchboardQueueSubscriptions 1271, the same numbers as the members they name.
        /// </summary>
        SwitchServiceCenterQueueSubscriptions = servicecenter_subscribed_queues,
        SwitchboardQueueSubscriptions = switch_subscribed_queues,
        SwitchServiceCenterQueueOverviewFilter = servicecenter_queueoverview_filter,
        SwitchContactCenterQueueOverviewFilter = contactcenter_queueoverview_filter,
        SwitchSwitchboardQueueOverviewFilter = switch_queueoverview_filter,
        AgentOverview_FilterSwitch = switch_agentoverview_filter,
        AutoLookup = contactcenter_autolookup,
        Activate_centered_call_view = contactcenter_activate_on_call,
        ShowAllQueuesFilter = contactcenter_allqueues_filter,
        ShowSameQueues = contactcenter_samequeuesonly_filter,
        SIPPhone_ListenGreeting = contactcenter_phone_listengreeting,
        OCSSetSwitchStatus = presence_ocs_sets_switch_status,
        SwitchSetOCSStatus = presence_switch_sets_ocs_status,
        StringFormatterEditorPrepareExtension = stringformatter_switch_prepareextension,

        /// <summary>Disable_help_on_control is the inverse of contactcenter_can_show_help.</summary>
        Disable_help_on_control = 1608, AdministrateFilterUpdate = 1609,
        /// <summary>
        /// These two sit between switch_agentoverview_filter at 1752 and
        /// servicecenter_queueoverview_filter at 1755.
        /// </summary>
        AgentOverview_FilterCM = 1753, AgentOverview_FilterBW = 1754,
        EnableSIPMerge = 1579,
        ZyDesk_CC_Layout = 10070
    }


    /// <summary>
    /// Denotes the supported features with its related license number.
    /// each feature also will set its own available FeatureModules
    /// </summary>
    public enum FeatureLicense
    {
        /// <summary>
        /// The feature is not defined.
        /// </summary>
        NotDefined = 0,

        /// <summary>
        /// NotDefined is 0, the default of the enum, so an unassigned field or a cast from 0 reads
        /// as NotDefined. Base features are spaced out: CallAction 1, Touch 5, Time 10, Operator
        /// 20, Switch 30, ContactCenter 40, ServiceCenter 50. Add-ons take numbers just above their
        /// base, such as Sametime 11 and LIC_ZYDESK_OCS 12 above Time.
        /// </summary>
        CallAction = 1,

        Touch = 5,

        Time = 10,

        /// <summary>Sametime presence (SametimePlugin.dll).</summary>
        Sametime = 11,

        /// <summary>OCS/Lync presence (OcsPlugin.dll).</summary>
        LIC_ZYDESK_OCS = 12,

        /// <summary>
        /// SIPEK_SOFTPHONE 21 and OptionalSoftphone 22 follow Operator at 20.
        /// </summary>
        Operator = 20,

        /// <summary>The operator softphone plug-in's SIP softphone.</summary>
        SIPEK_SOFTPHONE = 21,

        /// <summary>The operator softphone plug-in's optional softphone centre.</summary>
        OptionalSoftphone = 22,

        Switch = 30,

        ContactCenter = 40,

        ServiceCenter = 50,

        /// <summary>The switch plug-in's licence under the names its components use.</summary>
        SWITCH_PLUGIN_LICENSE_TYPE = Switch,

        /// <summary>
        /// SWITCH_PLUGIN_LICENSE_TYPE and ZydeskSwitch are both 30, so they are equal to Switch and
        /// to each other.
        /// </summary>
        ZydeskSwitch = Switch,

        /// <summary>Further licences that the switch plug-in's components ask for.</summary>
        SwitchCallCenter = 31,

        /// <summary>
        /// SwitchCallCenter 31 through CONNECTIONSTATUSDISPLAY 38 fill the numbers above Switch.
        /// Every value is written out, so reordering these lines changes no number.
        /// </summary>
        SwitchGold = 32,

        SwitchFullAccess = 33,

        SwitchTransferWindow = 34,

        SwitchChat = 35,

        Switch_AdvancedAgentView = 36,

        FAC_SWITCH = 37,

        CONNECTIONSTATUSDISPLAY = 38,

        /// <summary>
        /// NewContactCenter through EnhancedPerformanceMetrics take 41 to 44, above ContactCenter
        /// at 40.
        /// </summary>
        NewContactCenter = 41,

        CallCenter = 42,

        Agenten = 43,

        EnhancedPerformanceMetrics = 44,

        /// <summary>
        /// From TextChat at 60 to Iota at 71 every member has its own explicit number, and the
        /// trailing comma after Iota is allowed in C#.
        /// </summary>
        TextChat = 60,

        CallControl = 61,

        CallerLookup = 62,

        Media = 63,

        Core = 64,

        LiveLicense = 65,

        LAN_LIC = 66,

        RPC_GenesysCtiLicense = 67,

        STANDARD = 68,

        ENTERPRISE = 69,

        Zeta = 70,

        Iota = 71,
    }


    /// <summary>
    /// The single member mapping has the value 0, which is also the default of the enum.
    /// </summary>
    public enum CustomPresence
    {
        mapping
    }

    /// <summary>
    /// The events and the WindowState, TopMost, Activate, Show, Close and Invalidate members use
    /// the same names and delegate types as the Windows Forms Form members. Form gives direct
    /// access to the ZydeskForm behind the interface.
    /// </summary>
    public interface IZydeskForm
    {
        event FormClosingEventHandler FormClosing;
        event EventHandler Load;
        event EventHandler WindowStateChanged;
        event EventHandler Activated;
        event LayoutEventHandler Layout;

        FormWindowState WindowState { get; set; }

        /// <summary>
        /// Both methods take an itemid string and return a ToolStripItemProvider, whose use is up
        /// to the caller.
        /// </summary>
        Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider RegisterMdiChildForm(Brivevan.Cs.Mod.Form.MdiChildForm child, String itemid);
        Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider RegisterToolStrip(object group, Brivevan.Cs.Lib.Windows.Forms.CustomizableToolStrip toolStrip, string itemid);
        void Activate();
        bool IsAnyActive();
        bool TopMost { get; }
        /// <summary>
        /// group is typed object, so the interface sets no type for group keys. The Register,
        /// Unregister and separator methods all take one.
        /// </summary>
        void RegisterToolStripMenuBaseItem(object group, Brivevan.Cs.Lib.Windows.Forms.IExtendedToolStripItem item);
        void UnregisterToolStripMenuItem(object group, Brivevan.Cs.Lib.Windows.Forms.IExtendedToolStripItem item);
        /// <summary>
        /// The three RegisterToolStripMenuItem overloads differ only in placement: an int index, a
        /// MenuStripItemPosition, or neither.
        /// </summary>
        void RegisterToolStripMenuItem(object group, int index, Brivevan.Cs.Lib.Windows.Forms.IExtendedToolStripItem item);
        void RegisterToolStripMenuItem(object group, Brivevan.Cs.Lib.Windows.Forms.IExtendedToolStripItem item, Brivevan.Cs.App.Zydesk.Features.MainForm.MenuStripItemPosition position);
        void RegisterToolStripMenuItems(object group, IEnumerable<Brivevan.Cs.Lib.Windows.Forms.IExtendedToolStripItem> items, Brivevan.Cs.App.Zydesk.Features.MainForm.MenuStripItemPosition position);
        void RegisterToolStripMenuItem(object group, Brivevan.Cs.Lib.Windows.Forms.IExtendedToolStripItem item);
        /// <summary>
        /// The separator overload without a position returns an int, while the one with a
        /// MenuStripItemPosition returns nothing.
        /// </summary>
        int RegisterToolStripSeperator(object group, Brivevan.Cs.Lib.Windows.Forms.ExtendedToolStripSeparator item);
        void RegisterToolStripSeperator(object group, Brivevan.Cs.Lib.Windows.Forms.ExtendedToolStripSeparator item, Brivevan.Cs.App.Zydesk.Features.MainForm.MenuStripItemPosition position);
        /// <summary>
        /// Unlike the menu item methods, this takes a plain ToolStripItem and reports the outcome
        /// as a bool.
        /// </summary>
        bool RegisterToolStripItem(object group, ToolStripItem item);
        void Close();
        void Invalidate();
        void Invalidate(bool children);
        void AddSystemMessage(String msg);
        /// <summary>
        /// The status methods are keyed by an object id. GetStatusLabel and GetStatusControl take
        /// the same kind of id that RegisterStatusLabel and RegisterTControl take.
        /// </summary>
        Brivevan.Cs.Lib.Windows.Forms.LabelWrapper GetStatusLabel(object id);
        Brivevan.Cs.Lib.Windows.Forms.LabelWrapper RegisterStatusLabel(object id);
        /// <summary>
        /// Register a status label, with clicklistener
        /// </summary>
        Brivevan.Cs.Lib.Windows.Forms.LabelWrapper RegisterStatusLabelWithClick(object id,
            EventHandler labelClick);
        Control GetStatusControl(object id);
        /// <summary>
        /// The constraint Control, new() lets an implementation create the T itself with its
        /// parameterless constructor, so the caller passes only the id.
        /// </summary>
        T RegisterTControl<T>(object id) where T : Control, new();
        void Show();
        Brivevan.Cs.App.Zydesk.Features.MainForm.ZydeskForm Form { get; }
    }

    /// <summary>
    /// T must be a reference type implementing IEquatable&lt;T&gt;, so an implementation can
    /// compare data items by the type's own equality. Selection, Invalidate(T) and
    /// RowFromScreenIndex all work in terms of these items.
    /// </summary>
    public interface IGant<T> where T : class, IEquatable<T>
    {
        /// <summary>
        /// Maps the grid row index from the rendered control to the data item
        /// </summary>
        /// <param name="index">The rendered control row index</param>
        /// <returns>Returns the corresponding data item to the index.</returns>
        T RowFromScreenIndex(int index);

        /// <summary>
        /// Gets a value indicating whether the Gant has a selection.
        /// </summary>
        bool HasSelection { get; }

        /// <summary>
        /// Gets a enumerable of currently selected data items.
        /// </summary>
        IEnumerable<T> Selected { get; }

        /// <summary>
        /// Gets the underlying data item of the last selected grid data row.
        /// </summary>
        T LastSelected { get; }

        /// <summary>
        /// Gets the underlying <see cref="MdiGrid<T>"/> implementation.
        /// </summary>
        Brivevan.Cs.Mod.Form.MdiGrid<T> Grid { get; }

        /// <summary>
        /// Register an additional column for the grid.
        /// </summary>
        /// <param name="column">The the column to be available for use.</param>
        /// <remarks>
        /// Newly registered columns will be available in the "Select Columns" toolbar menu-item.
        /// </remarks>
        void RegisterColumn(Brivevan.Cs.Lib.Windows.Forms.IGridColumn<T> column);

        /// <summary>
        /// Register an additional gant column for the grid.
        /// </summary>
        /// <param name="column">The the column to be available for use.</param>
        /// <remarks>
        /// Newly registered gant columns will be available in the "Select Gant Columns" toolbar menu-item.
        /// </remarks>
        void RegisterGantColumn(Brivevan.Cs.Lib.Windows.Forms.IGridColumn<T> column);

        /// <summary>
        /// Invalidate the view for a certain data item.
        /// </summary>
        /// <param name="data">The data item to invalidate the view.</param>
        void Invalidate(T data);

        /// <summary>
        /// Gets the <see cref="Brivevan.Cs.Lib.Windows.Forms.GridSource<T>" /> that has to be set to make the grid show stuff.
        /// </summary>
        Brivevan.Cs.Lib.Windows.Forms.GridSource<T> Source { get; }

        /// <summary>
        /// 全操作对象数据的可枚举
        /// </summary>
        IEnumerable<T> CurrentView { get; }

        /// <summary>
        /// 选择所有行（一致性）。
        /// </summary>
        void SelectAll();

        /// <summary>
        /// UnselectAll is the counterpart of SelectAll and clears the selection that HasSelection
        /// and Selected report.
        /// </summary>
        void UnselectAll();

        /// <summary>
        /// This has the same signature as Control.PointToClient, taking and returning a
        /// System.Drawing.Point.
        /// </summary>
        Point PointToClient(Point p);

        /// <summary>
        /// BusyTimePanel exposes a Windows Forms Panel, which lets callers reach that control
        /// directly.
        /// </summary>
        Panel BusyTimePanel { get; }

        /// <summary>
        /// SelCurrentDate is a method, while SelectCurrentDate further down is an event of the same
        /// interface.
        /// </summary>
        void SelCurrentDate();

        /// <summary>
        /// Both take a string id for a column, in the same form OnSelectColumn receives.
        /// </summary>
        void UpdateExpandCollapseColumns(string id);

        void OnSelectColumn(string columnId);

        /// <summary>
        /// SelectedChanged uses a plain EventHandler, so handlers read the new selection through
        /// Selected or LastSelected.
        /// </summary>
        event EventHandler SelectedChanged;
        event EventHandler MouseHover;
        event MouseEventHandler MouseDoubleClick;
        event MouseEventHandler MouseMove;
        /// <summary>
        /// This event's delegate is generic over T, so its handlers work with the same data item
        /// type as the grid.
        /// </summary>
        event Brivevan.Cs.Lib.Windows.Forms.GridContextMenuStripOpeningEventHandler<T>
            GridContextMenuStripOpening;
        /// <summary>
        /// The arrow key events carry only EventArgs, and the key is known from which event fired.
        /// </summary>
        event EventHandler KeyArrowRightPressed;
        event EventHandler KeyArrowLeftPressed;
        event EventHandler SelectCurrentDate;
        /// <summary>
        /// GantColumnAdded and SelectColumn use delegate types from the Features.Gant namespace,
        /// which resolves relative to Brivevan.Cs.App.Zydesk.
        /// </summary>
        event Features.Gant.GantColumnAddedHandler GantColumnAdded;
        event Features.Gant.SelectColumnEventHandler SelectColumn;
    }
}
