namespace Brivevan.Cs.App.Zydesk
{
	/// <summary>
	/// The languages identifier beeing used
	/// </summary>
	[System.Serializable()]
	public enum LanguageIdentifiers
	{
		/// <summary>
		/// The first member gets the value 0, which is also default(LanguageIdentifiers), so an
		/// unset field or a zeroed array element reads as this member rather than as a real text
		/// key.
		/// </summary>
		emptyidentifier,
		/// <summary>
		/// Values are implicit and follow declaration order: emptyidentifier is 0, about_components
		/// is 1, about_framework is 2, and so on. Inserting, removing or reordering a member
		/// renumbers every member after it.
		/// </summary>
		about_components,
		about_framework,
		about_logged_in_as,
		about_memory,
		about_memory_usage,
		about_profile,
		about_system,
		about_version,
		about_interfaces,
		/// <summary>
		/// Members are grouped by prefix, but grouping is only for reading. The numeric value comes
		/// from position alone, so moving a member next to its group still renumbers every member
		/// in between.
		/// </summary>
		absence,
		absence_cancel,
		absence_context_create_absence_for,
		absence_create,
		absence_create_subject,
		absence_create_time_from,
		absence_create_time_to,
		absence_create_user,
		absence_default_quick_absence_text,
		absence_error_custom_user_selected,
		absence_error_no_absence_deleted,
		absence_error_no_absence_inserted,
		absence_error_no_sql_connection,
		absence_error_no_users_visible,
		absence_error_no_user_selected,
		absence_error_no_authority,
		absence_for,
		absence_from,
		absence_category_label,
		/// <summary>
		/// Days between absences
		/// </summary>
		absence_days_between_absences,

		/// <summary>
		/// Forward
		/// </summary>
		absence_forward,
		absence_forward_to_mobile_text,
		absence_one_long_absence,
		absence_operator_forward_cancel_forward,
		absence_operator_forward_create_forward,
		absence_operator_forward_from_user,
		absence_operator_forward_permanent,
		absence_operator_forward_to_user_or_number,
		absence_operator_forward_phone,
		absence_quick_create,
		absence_repeat_absence,
		absence_select_all,
		absence_settings_quick_absence,
		absence_settings_predefined_absence,
		absence_subject,
		absence_templates,
		absence_time,
		absence_user,
		absence_firstday,
		absence_lastday,
		/// <summary>
		/// This member and the next one differ in their prefix spelling. Each is a separate member
		/// with its own value, and code that builds a name from a prefix matches only one of them.
		/// </summary>
		activcallinfo_numberwarning,
		activecallinfo_categorynotchosen,
		/// <summary>
		/// Call category group box label
		/// </summary>
		activecallinfo_settings_label,
		activecallinfo_groupbox,
		activecallinfo_category,
		activecallinfo_person,
		activecallinfo_company,
		activecallinfo_notes,
		activecallinfo_queue,
		activecallinfo_misc,
		activecallinfo_callback,
		/// <summary>
		/// Date until which to forward
		/// </summary>
		activecallinfo_forward,
		activecallinfo_unifiedpresence,
		activecallinfo_name,
		activecallinfo_number,
		activecallinfo_email,
		activecallinfo_phonetype,
		activecallinfo_country,
		activecallinfo_postalcode,
		activecallinfo_city,
		activecallinfo_street,
		/// <summary>
		/// The member name is used exactly as written. Renaming it changes the string from ToString
		/// and the name that Enum.Parse accepts.
		/// </summary>
		activecallinfo_orginization,
		activecallinfo_department,
		activecallinfo_title,
		activecallinfo_info,
		activecallinfo_ivrdigits,
		activecallinfo_priority,
		activecallinfo_custid,
		activecallinfo_custsegname,
		activecallinfo_queuecolor,
		activecallinfo_queuename,
		activecallinfo_queuetime,
		activechannels_header,
		activechannels_nochannels,
		activechannels_answerVoiceText,
		activechannels_answerChatText,
		activechannels_answerMailText,
		activechannels_acceptCallbackText,
		activechannels_dialCallbackText,
		activechannels_calldialout,
		activechannels_callbackmessageplaytooltip,
		activechannels_callbackmessagestoptooltip,
		activechannels_dialcustomcallbacknumbertooltip,
		activechannels_dialcustomcallbacknumberoriginaltooltip,
		activechannels_historyTooltip,
		activechannels_lookupTooltip,
		activechannels_selectreasoncodes,
		/// <summary>
		/// This run uses the singular prefix activechannel_, while the members above use
		/// activechannels_. Code that builds names from a prefix must use the exact one.
		/// </summary>
		activechannel_channelcard_channelstatequeued,
		activechannel_channelcard_channelstateringing,
		activechannel_channelcard_channelstatetransferring,
		activechannel_channelcard_channelstateannouncing,
		activechannel_channelcard_channelstateaccepted,
		activechannel_channelcard_channelstatecallbackaccepted,
		activechannel_channelcard_channelstatedialoutaccepted,
		activechannel_channelcard_channelstatespying,
		activechannel_channelcard_channelstateonhold,
		activechannel_channelcard_channelstateparked,
		activechannel_channelcard_channelstatecamped,
		activechannel_channelcard_channelstateended,
		activechannel_channelcard_channelstatehandled,
		activechannel_channelcard_channelstatehandling,
		activechannel_channelcard_channelstateoffering,
		activechannel_channelcard_channelstatecallbackoffering,
		activechannel_channelcard_channelstatedialoutoffering,
		activechannel_channelcard_channelstatecallbackmessageplaying,
		activechannel_channelcard_channeldirectionincoming,
		activechannel_channelcard_channeldirectionoutgoing,
		activechannel_channelcard_customcallbacktooltip,
		activechannel_channelcard_originalqueuetooltip,
		activechannel_channelcard_prioritytooltip,
		activechannel_channelcard_queueweighttooltip,
		activechannel_channelcard_ivrtooltip,
		activechannel_channelcard_companytooltip,
		activechannel_channelcard_emailtooltip,
		activechannel_channelcard_notetooltip,
		activity_status_column,
		activity_description_column,
		activity_column,
		administer_queue_message,
		administer_queues,
		administer_queues_subscribed,
		administer_queues_subscribed_tooltip,
		administer_queues_not_subscribed,
		administer_queues_not_subscribed_tooltip,
		administer_queues_save,
		administer_queues_cancel,
		agent_overview_header,
		/// <summary>
		/// and
		/// </summary>
		and,
		aggregated_presence,
		/// <summary>
		/// Filter text for all filter index on all files in the filter combobox
		/// </summary>
		all_files,
		attention,
		attention_label_message,
		attention_label_sendto,
		attention_label_sound,
		attention_sending,
		auth_level_default_user,
		auth_level_supervisor,
		auth_level_administrator,
		/// <summary>
		/// A member ending in _null is still an ordinary value with its own number. It is not the
		/// null reference and not the zero value; emptyidentifier is the zero value.
		/// </summary>
		auth_level_null,
		autoupdate_new_update_available_for_zydesk_do_you_wish_to_install,
		autoupdate_please_restart_zydesk_manually_after_update,
		autoupdate_zydesk_update,
		break_through_title,
		break_through_question,
		broadcast,
		browse,
		browser_browser,
		browser_back,
		browser_forward,
		browser_refresh,
		calendar_april,
		calendar_august,
		calendar_december,
		calendar_february,
		calendar_friday,
		calendar_full_friday,
		calendar_full_monday,
		calendar_full_saturday,
		calendar_full_sunday,
		calendar_full_thursday,
		calendar_full_tuesday,
		calendar_full_wednesday,
		calendar_january,
		calendar_july,
		calendar_june,
		calendar_march,
		calendar_may,
		calendar_menuitem,
		calendar_monday,
		calendar_november,
		calendar_october,
		calendar_saturday,
		calendar_september,
		calendar_sunday,
		calendar_thursday,
		calendar_tooltip_day,
		calendar_tooltip_days,
		calendar_tooltip_month,
		calendar_tooltip_multiple_horizontal,
		calendar_tooltip_multiple_vertical,
		calendar_tooltip_one_week,
		calendar_tooltip_two_weeks,
		calendar_tooltip_vacation,
		calendar_entry_appointment_details,
		calendar_entry_participants,
		calendar_entry_participants_title,
		calendar_entry_participants_ok,
		calendar_entry_participants_starts,
		calendar_entry_participants_ends,
		calendar_entry_participants_duration,
		calendar_entry_participants_location,
		calendar_tuesday,
		calendar_wednesday,
		calendar_weekends,
		callaction_default,
		callaction_create,
		callaction_delete,
		callaction_new_profile_name,
		callaction_select_profile,
		callaction_version,
		callaction_configuration,
		callaction_general_settings,
		callaction_misc_settings,
		callaction_misc_settings_transform_calls,
		callaction_log_settings,
		callaction_log_settings_enable_log,
		callaction_log_settings_nr_of_log_files,
		callaction_log_settings_max_log_size,
		callaction_log_settings_browse,
		callaction_log_settings_log_file_path,
		callaction_log_settings_log_file_path_not_valid,
		callaction_log_settings_max_log_size_not_valid,
		callaction_log_settings_nr_of_log_files_not_valid,
		callaction_device_settings,
		callaction_blacklist_settings,
		callaction_blacklist_settings_blacklist_files,
		callaction_blacklist_settings_blacklisted_numbers,
		callaction_numbertranslation_settings,
		callaction_numbertranslation_settings_test_all_regex,
		callaction_numbertranslation_settings_test_all_regex_failed_validation,
		callaction_numbertranslation_settings_create_translation,
		callaction_numbertranslation_settings_remove_translation,
		callaction_numbertranslation_settings_multi_regex_test_dialog,
		callaction_numbertranslation_settings_regex_test_dialog,
		callaction_numberorigin_settings,
		callaction_numberorigin_settings_origin_match,
		callaction_numberorigin_settings_test_number_matches,
		callaction_numberorigin_settings_number_list,
		callaction_numberorigin_settings_create_regex_match,
		callaction_numberorigin_settings_remove_regex_match,
		callaction_numberorigin_settings_regex_settings,
		callaction_numberorigin_settings_test_regex,
		callaction_numberorigin_settings_number_regex_match,
		callaction_numberorigin_settings_number_regex_match_not_valid,
		callaction_numberorigin_settings_number_regex_replace_not_valid,
		callaction_event_action_settings,
		callaction_event_action_settings_create_action,
		callaction_event_action_settings_remove_action,
		callaction_event_action_settings_active_call_origins,
		callaction_event_action_settings_active_call_types,
		callaction_event_action_settings_allowed_parameters,
		callaction_event_action_settings_balloon_action,
		callaction_event_action_settings_balloon_popup_text,
		callaction_event_action_settings_balloon_popup_settings,
		callaction_event_action_settings_url_default_browser_action,
		callaction_event_action_settings_url,
		callaction_event_action_settings_url_default_browser_settings,
		callaction_event_action_settings_url_local_browser_action,
		callaction_event_action_settings_url_local_browser_reuse_browser,
		callaction_event_action_settings_url_local_browser_settings,
		callaction_event_action_settings_runauto_action,
		callaction_event_action_settings_runauto_settings,
		callaction_event_action_settings_runauto_command,
		callaction_event_action_settings_runauto_command_not_valid,
		/// <summary>
		/// The name is matched as written. A corrected spelling would be a different member.
		/// </summary>
		callaction_event_incomming_call_settings,
		callaction_event_pickup_call_settings,
		callaction_event_outgoing_call_settings,
		callaction_event_hold_call_settings,
		callaction_event_resume_call_settings,
		callaction_event_ending_call_settings,
		callaction_config_error,
		callaction_url_not_valid,
		callaction_local_browser_no_support_html5,
		callaction_url_not_specified,
		callaction_runtime_error,
		callaction_runauto_load_error,
		callaction_no_profile_available,
		callaction_config_save_error,
		callaction_config_load_error,
		callaction_default_config_load_error,
		callaction_config_load_default_settings_error,
		callaction_config_not_valid_error,
		callaction_config_verify_delete_profile,
		callaction_config_delete_error,
		/// <summary>
		/// The name is matched as written. Enum.Parse without ignoreCase matches names
		/// case-sensitively and letter for letter.
		/// </summary>
		callaction_profile_allready_exists,
		callaction_profile_allready_exists_at_path,
		callaction_create_profile_error,
		callaction_default_profile_not_exists_new_generated,
		callaction_event_action_settings_balloon_message_invalid,
		callaction_event_action_settings_parameter_tag_invalid,
		callaction_event_action_settings_parameter_tag_count_invalid,
		callaction_url_navigate_error,
		callaction_logs,
		callaction_log_file,
		callaction_show_last_balloon,
		callaction_start,
		callaction_stop,
		callaction_diplay_log_file_error,
		callaction_start_error,
		callaction_start_action_controller_error,
		callaction_callerlookup_settings,
		callaction_event_action_settings_only_matched_caller_lookup,
		callaction_callerlookup_settings_caller_lookup_file,
		callcenter_call_incoming,
		callcenter_forward_permanent_question,
		callcenter_forward_permanent,
		callcenter_is_not_a_valid_phone_number,
		callcenter_phone_to_pick,
		callcenter_select_phonecall,
		callcenter_select_phonenumber,
		callcenter_select_user,
		callcenter_subscriptionlist_empty,
		callcenter_type_or_select,
		callcenter_type_phonenumber,
		callcontrol_number,
		callcontrol_header,
		cancel,
		clock_week,
		close,
		component_layout_dockable,
		component_layout_general_options,
		connect_manually_at_startup,
		connection_lost,
		connectionstatus,
		connectionstatus_closed,
		connectionstatus_connect_failed,
		connectionstatus_connect_timeout,
		connectionstatus_connected,
		connectionstatus_connecting,
		connectionstatus_database,
		connectionstatus_database_not_responding_keep_wait,
		connectionstatus_disconnected,
		connectionstatus_disconnecting,
		connectionstatus_internal_error,
		connectionstatus_logged_in,
		connectionstatus_logged_off,
		connectionstatus_login_failed,
		connectionstatus_no_account_found,
		connectionstatus_no_server_configured,
		connectionstatus_ocs_cannot_parse_uri_no_at_found,
		connectionstatus_ocs_cannot_parse_uri_no_colon_found,
		connectionstatus_reconnecting,
		connectionstatus_sametime_jvm_not_found_please_install_or_enter_path,
		connectionstatus_softphone,
		connectionstatus_switch_server,
		connectionstatus_unknown,
		connectionstatus_window_close,
		connectionstatus_window_connect,
		connectionstatus_window_connect_all,
		connectionstatus_window_disconnect,
		connectionstatus_window_disconnect_all,
		connectionstatus_window_listview_connection,
		connectionstatus_window_listview_details,
		connectionstatus_window_system_connections,
		contactcenter,
		contactcenter_bridgefailed,
		contactcenter_bridgesuccess,
		contactcenter_callbackdial,
		contactcenter_callbackofferaccepted,
		contactcenter_callbackofferfailed,
		contactcenter_callbackoffertrying,
		contactcenter_callbackofferlistening,
		contactcenter_resolved,
		contactcenter_dialtrying,
		contactcenter_dialfailed,
		contactcenter_dialsuccess,
		contactcenter_transfertrying,
		contactcenter_transferfailed,
		contactcenter_transfersuccess,
		contactcenter_handle_status_undefined,
		contactcenter_handle_status_unknown,
		contactcenter_handle_status_none,
		contactcenter_admin_queues,
		contactcenter_agent,
		contactcenter_agents,
		contactcenter_agents_dropdown_all,
		contactcenter_agents_dropdown_logged_in,
		contactcenter_agents_dropdown_inactive,
		contactcenter_agents_dropdown_same_department,
		contactcenter_agents_dropdown_same_queuegroup,
		contactcenter_anumber,
		contactcenter_answer,
		contactcenter_answer_info,
		contactcenter_answered_calls_today,
		contactcenter_average_call_duration,
		contactcenter_busy,
		contactcenter_call_status,
		/// <summary>
		/// Used in tooltip for green cell to indicate that a call in the Contact Center 'Call history' list has notes attached
		/// </summary>
		contactcenter_call_has_notes,
		/// <summary>
		/// Used in tooltip for empty cell to indicate that a call in the Contact Center 'Call history' list has no notes attached
		/// </summary>
		contactcenter_call_has_no_notes,

		contactcenter_callback,
		contactcenter_callback_call,
		contactcenter_callback_custom_call,
		contactcenter_callback_dialing,
		contactcenter_enter_custom_callback_number,
		contactcenter_callback_message,
		contactcenter_callback_number,
		contactcenter_callback_on_hold,
		contactcenter_callback_play,
		contactcenter_callback_talking,
		contactcenter_calls,
		contactcenter_current,
		contactcenter_custom,
		contactcenter_day,
		contactcenter_days,
		contactcenter_dde_cannot_perform_lookup,
		contactcenter_dialback_number,
		contactcenter_dialout_queue,
		contactcenter_description,
		contactcenter_end_wrapup,
		contactcenter_enqueued,
		contactcenter_extend_wrapup,
		contactcenter_extend_offertimeout,
		contactcenter_firstqueue,
		contactcenter_filters,
		contactcenter_handle_status_no_answer,
		contactcenter_handle_status_other,
		contactcenter_handle_status_success,
		contactcenter_hangup,
		contactcenter_history,
		contactcenter_hold,
		contactcenter_hour,
		contactcenter_hours,
		contactcenter_idle,
		contactcenter_login,
		contactcenter_login_as_standby,
		contactcenter_logged_out,
		contactcenter_disconnected,
		contactcenter_logout,
		contactcenter_mail_accepted,
		contactcenter_standby_in,
		contactcenter_standby_enter,
		contactcenter_standby_leave,
		contactcenter_lookup,
		contactcenter_message_left_stop_calling_and_hear_now,
		contactcenter_minute,
		contactcenter_minutes,
		contactcenter_name,
		contactcenter_new_call,
		contactcenter_new_call_on_hold,
		contactcenter_new_call_talking,
		contactcenter_new_callback,
		contactcenter_number,
		contactcenter_caller_hung_up,
		contactcenter_no_calls,
		contactcenter_note,
		contactcenter_outgoing_dialing,
		contactcenter_outgoing_on_hold,
		contactcenter_outgoing_talking,
		contactcenter_playing_message,
		contactcenter_playing_message_stop,
		contactcenter_postpone_callback,
		contactcenter_private_queue_name,
		contactcenter_queue,
		contactcenter_queue_no_name,
		contactcenter_queues,
		contactcenter_queues_all_queues,
		contactcenter_queues_my_queues,
		contactcenter_queues_queuegroup,
		contactcenter_queues_subscribed_queues,
		contactcenter_queues_subscribed_queues_edit,
		contactcenter_queues_unavailable,
		contactcenter_queues_standby,
		contactcenter_reason,
		contactcenter_reason_accept,
		contactcenter_reason_cancel,
		contactcenter_reason_code_logout,
		contactcenter_reason_code_standby,
		contactcenter_remove_callback,
		contactcenter_reschedule,
		contactcenter_rescheduled,
		contactcenter_resume,
		contactcenter_seconds,
		contactcenter_select,
		contactcenter_service_name,
		contactcenter_skip_wrapup,
		contactcenter_time,
		contactcenter_time_column,
		/// <summary>
		/// Toggle login
		/// </summary>
		contactcenter_toggle,
		contactcenter_unknown,
		contactcenter_waiting_time,
		contactcenter_wrapup,
		contactcenter_offline,
		contactcenter_wrapup_callback,
		contactcenter_wrapup_finish,
		contactcenter_wrapup_reasons,
		contactcenter_wrapup_result,
		contactcenter_mainmenu_openhistory,
		contactcenter_mainmenu,

		/// <summary>
		/// This member sits among the text keys and has a value like any other member. Nothing in
		/// this file treats it differently.
		/// </summary>
		current_language_code,
		custom_user_clear_before_import_question,
		custom_user_create,
		custom_user_empty_name,
		custom_user_error_cannot_read_file,
		custom_user_groups,
		custom_user_location,
		custom_user_public,
		custom_user_remove,
		/// <summary>
		/// do you really wish to remove this group from the list of custom groups?
		/// </summary>
		custom_user_remove_ensure,
		custom_user_settings,
		custom_user_showforme,
		/// <summary>
		/// User import wizard
		/// </summary>
		custom_user_user_import,
		custom_user_users,
		/// <summary>
		/// Group Wizard
		/// </summary>
		custom_user_window_title,
		debugwindow,
		debugcallsimulator,
		devicemanager_devices,
		/// <summary>
		/// No device found
		/// </summary>
		devicemanager_nodevicefound,
		/// <summary>
		/// No device selected
		/// </summary>
		devicemanager_nodeviceselected,
		dial_failed,
		/// <summary>
		/// The destination is unavailable - `someone`
		/// </summary>
		dial_failed_message,
		/// <summary>
		/// unavailable
		/// </summary>
		dial_failed_unavailable,
		/// <summary>
		/// busy
		/// </summary>
		dial_failed_busy,
		/// <summary>
		/// no answer
		/// </summary>
		dial_failed_noanswer,
		dialed,
		dialling,
		/// <summary>
		/// Disconnected
		/// </summary>
		disconnected,
		dtmf,
		duration_day,
		duration_days,
		duration_hour,
		duration_hours,
		duration_minute,
		duration_minutes,
		edit,
		/// <summary>
		/// End of message
		/// </summary>
		eom,
		error,
		error_notes_returned_an_error,
		/// <summary>
		/// Startup failed
		/// </summary>
		error_startup_failed,
		/// <summary>
		/// Startup aborted, please contact helpdesk
		/// </summary>
		error_startup_failed_contact_support,
		/// <summary>
		/// Export Users
		/// </summary>
		export,
		extend_user_addescription,
		/// <summary>
		/// Alternative description
		/// </summary>
		extend_user_alternative,
		/// <summary>
		/// Alternative contact info
		/// </summary>
		extend_user_alternative_contact,
		extend_user_info,
		extend_user_keywords,
		extend_user_keywords_one_per_line,
		extend_user_not_set,
		extend_user_title,
		extend_user_use_selected,

		/// <summary>
		/// Displayed hours menubutton
		/// </summary>
		gantt_button_displayhours,
		/// <summary>
		/// Time Options
		/// </summary>
		gantt_button_options,
		/// <summary>
		/// Menu button for selecting groups of users shown in Gantt
		/// </summary>
		gantt_button_source,
		/// <summary>
		/// Menu button for selecting all user groups shown in Gantt
		/// </summary>
		gantt_button_source_all,
		/// <summary>
		/// Menu button for selecting persons shown in Gantt
		/// </summary>
		gantt_button_source_persons,
		/// <summary>
		/// Menu button for selecting resources shown in Gantt
		/// </summary>
		gantt_button_source_resources,
		/// <summary>
		/// Menu button for selecting rooms shown in Gantt
		/// </summary>
		gantt_button_source_rooms,
		/// <summary>
		/// Menu button for sorting the Gantt
		/// </summary>
		gantt_button_columnsort_source,
		/// <summary>
		/// Menu button for sorting the Gantt by department
		/// </summary>
		gantt_button_columnsort_source_department,
		/// <summary>
		/// Menu button for sortning the Gantt by name
		/// </summary>
		gantt_button_columnsort_source_name,
		/// <summary>
		/// Menu button for sortning the Gantt by officename
		/// </summary>
		gantt_button_columnsort_source_officename,
		/// <summary>
		/// Menu button for sorting the Gantt by organization
		/// </summary>
		gantt_button_columnsort_source_organization,
		/// <summary>
		/// Reverse order
		/// </summary>
		gantt_button_columnsort_source_reverseorder,
		/// <summary>
		/// Menu button for sorting the Gantt by keywords
		/// </summary>
		gantt_button_columnsort_source_keywords,
		/// <summary>
		/// Menu button for sorting the Gantt by office phone number
		/// </summary>
		gantt_button_columnsort_source_officephonenumber,
		/// <summary>
		/// Members with no summary are no less valid. All members take part in numbering the same
		/// way.
		/// </summary>
		gantt_contextmenu_favorites,
		gantt_contextmenu_selection,
		gantt_contextmenu_selection_all,
		gantt_contextmenu_selection_none,
		gantt_deselectprimary_tooltip,
		/// <summary>
		/// Empty view, no search for content, 'You have not entered any search text '
		/// </summary>
		gantt_empty_search_for_content,
		/// <summary>
		/// Empty view, you are not connected to database
		/// </summary>
		gantt_empty_no_users_found,
		gantt_expand_collapse,
		grid_type,
		groupdisplay,
		groupdisplay_contextmenu_add_to_favorites,
		groupdisplay_contextmenu_add_to_groups,
		groupdisplay_contextmenu_edit_user,
		/// <summary>
		/// New User
		/// </summary>
		groupdisplay_contextmenu_create_user,
		groupdisplay_contextmenu_new_user,
		groupdisplay_contextmenu_delete_user,
		groupdisplay_contextmenu_privategroupcreate,
		groupdisplay_contextmenu_privategroupremove,
		groupdisplay_contextmenu_privategroupremoveall,
		groupdisplay_contextmenu_privategrouprename,
		/// <summary>
		/// Remove User
		/// </summary>
		groupdisplay_contextmenu_privatememberremove,
		groupdisplay_contextmenu_privatenewgroup,
		/// <summary>
		/// Export All Users
		/// </summary>
		groupdisplay_contextmenu_export_all_users,

		/// <summary>
		/// Import Users Additional
		/// </summary>
		groupdisplay_contextmenu_import_additional_users,
		/// <summary>
		/// Import Replace Users
		/// </summary>
		groupdisplay_contextmenu_import_replace_users,
		groupdisplay_custom_users,
		/// <summary>
		/// How would you like to import the users?
		/// </summary>
		groupdisplay_dialog_delete_existing,
		/// <summary>
		/// Import Users
		/// </summary>
		groupdisplay_dialog_import_users,
		groupdisplay_dialog_want_delete,
		/// <summary>
		/// Delete group logged on task complete
		/// </summary>
		groupdisplay_dialog_confirm_delete,
		/// <summary>
		/// Delete group failed.
		/// </summary>
		groupdisplay_dialog_delete_failed,
		/// <summary>
		/// Delete failed
		/// </summary>
		groupdisplay_dialog_delete_failed_title,
		/// <summary>
		/// Error no connection to database, cannot display group
		/// </summary>
		groupdisplay_error_no_connection_to_database_cannot_display_group,
		groupdisplay_huntgroups,
		groupdisplay_organization,
		groupdisplay_private,
		groupdisplay_public,
		/// <summary>
		/// The word Queue
		/// </summary>
		groupdisplay_queue,
		groupdisplay_resources,
		groupdisplay_rooms,
		groupdisplay_showall,
		groupdisplay_sources,
		/// <summary>
		/// Cannot add user to group because user is already in selected group
		/// </summary>
		groupdisplay_warning_cannot_add_group_already_contained,

		history_default_note_text,
		history_lastlink_column_date,
		history_lastlink_column_forwardedto,
		history_lastlink_column_handledby,
		history_notes_column_created,
		history_notes_column_note,
		history_showhistorybutton,
		huntgroups,
		huntgroups_active,
		huntgroups_all_huntgroups,
		huntgroups_error_unknown_user,
		huntgroups_my_huntgroups,
		huntgroups_name,
		huntgroups_number,
		huntgroups_subscribers,
		/// <summary>
		/// Mixed-case names like this one keep their case in ToString. A case-sensitive lookup with
		/// an all-lowercase key does not match.
		/// </summary>
		huntgroups_StatusLabel_You_are_active,
		huntgroups_StatusLabel_You_are_inactive,
		huntgroups_StatusLabel_not_a_member,
		import,
		jabber_column,
		jabber_status_column,
		contactcenter_column,
		layouts_deleteuserlayouts_message,
		layouts_deleteuserlayouts_caption,
		layouts_savelayouts_message,
		layouts_savelayouts_caption,
		leave_followme_message,

		license_error_license_does_not_match_host,
		license_error_license_has_expired,
		license_error_license_is_about_to_expire,
		license_error_unsupported_license_version_detected,
		license_error_license_could_not_be_verified,
		link_collection_header,
		locatefreetime,
		locatefreetime_button_copy_to_clipboard,
		locatefreetime_button_createmeeting,
		locatefreetime_button_search,
		locatefreetime_checkbox_exclude_hours,
		locatefreetime_checkbox_includeweekends,
		locatefreetime_createmeeting_no_mail_client_has_been_selected_please_create_meeting_manually,
		locatefreetime_createmeeting_no_mail_client_selcted,
		locatefreetime_day,
		locatefreetime_error_no_sql_connection_cannot_locate_freetime,
		locatefreetime_label_duration_hours,
		locatefreetime_label_duration_minutes,
		locatefreetime_label_meeting_duration,
		locatefreetime_label_no_free_timeslots,
		locatefreetime_listbox_searchresult,
		locatefreetime_listbox_users,
		locatefreetime_notice_norecipents,
		locatefreetime_notice_title,
		locatefreetime_radiobutton_allday,
		locatefreetime_radiobutton_workhours,
		locatefreetime_search_in_dates,
		locatefreetime_search_in_hours,
		locatefreetime_search_result_date,
		locatefreetime_search_result_time_period,
		locatefreetime_time,
		locatefreetime_to,
		location_authentication_level,
		location_email_address,
		location_location,
		location_manual_login,
		location_remember,
		location_run_in_memory,
		location_run_mode,
		location_type_office,
		location_type_offline,
		/// <summary>
		/// User identification
		/// </summary>
		location_user_identification,
		location_which_user_level_do_you_wish_to_log_in_to,
		location_windows_authentication,
		location_zydesk_password,
		logform,
		logform_clear,
		logout_will_abandon_queues,
		/// <summary>
		/// This name starts with a capital L, while its neighbours start with lower case.
		/// Enum.Parse with ignoreCase false finds it only under the exact casing.
		/// </summary>
		Logout_will_abandon_calls,
		logout_active_calls,
		logout_call_in_private_queue,
		logout_call_on_hold,
		lookup_tooltip,

		lync_column,
		lync_location_column,
		lync_activity_column,
		lync_forwarded_to,
		lync_forward_to_error,
		lync_forward_to_failed,
		lync_cmd_timed_out,
		lync_forwardset,
		lync_forwardcancel,
		mail_appointment,
		mail_appointmentcreate,
		mail_control_name,
		mail_meetingcreate,
		mail_memocreate,
		mail_menuitem,
		mail_outoffoffice,
		mail_outoffoffice_needs_to_be_configured,
		mailform_error_caller_name_needs_to_be_filled_in,
		/// <summary>
		/// phone number needs to be filled in
		/// </summary>
		mailform_error_caller_phone_needs_to_be_filled_in,
		mailform_error_message_is_incomplete,
		mailform_error_message_needs_to_be_filled_in,
		mailform_error_subject_needs_to_be_filled_in,
		mailform_error_to_needs_to_be_filled_in,
		mailform_error_user_cannot_receive_attention_messages,
		mailform_status_sending_mail,
		menu_actions,
		menu_actions_time,
		menu_actions_find_available_time,
		menu_actions_time_refresh,
		menu_actions_time_selectall,
		menu_actions_time_unselectall,
		menu_actions_time_expandall,
		menu_actions_time_collapseall,
		menu_component_header,
		menu_component_layout,
		menu_components,
		menu_components_toolbars,
		menu_component_toolstrip,
		menu_debugging,
		menu_file,
		menu_file_connect,
		menu_file_connections,
		menu_file_disconnect,
		menu_file_exit,
		menu_file_print,
		menu_file_printpreview,
		menu_file_reconnect,
		menu_file_settings,
		menu_help,
		/// <summary>
		/// help link empty
		/// </summary>
		menu_help_link_empty,
		/// <summary>
		/// could not open link
		/// </summary>
		menu_help_could_not_open_link,
		menu_help_about,
		menu_help_admin_portal,
		/// <summary>
		/// Error report
		/// </summary>
		menu_help_error_report,
		menu_help_error_report_bug_in,
		menu_help_error_report_report_error,
		menu_help_error_report_write_message_here,
		menu_help_help,
		menu_help_hide_shortcuts_in_buttons,
		menu_help_releasenotes,
		menu_help_shortcuts,
		menu_help_show_shortcuts_in_buttons,
		menu_help_statistics_portal,
		menu_help_email_dialog_title,
		menu_help_email_dialog_label,
		menu_help_email_dialog_ok,
		menu_help_email_dialog_cancel,
		menu_layouts,
		menu_layouts_restore,
		menu_layouts_create,
		menu_layouts_delete,
		menu_layouts_grids,
		menu_layouts_moveup,
		menu_layouts_rename,
		menu_layouts_saveas,
		menu_view,
		menu_view_create,
		menu_view_delete,
		menu_view_moveup,
		menu_view_rename,
		menu_view_saveas,
		messagebox_send_message,
		messagebox_cancel,
		messagebox_clear,
		messagebox_send,
		mobile,
		mobile_phone_state_idle,
		mobile_phone_state_busy,
		mobile_phone_state_forwarded_to,
		mobile_phone_state_turned_off,
		mobile_phone_state_roaming,
		mobile_presence_connection_description,
		mobile_presence_time_column,
		no,

		not_answered,
		not_available,
		number_busy,
		ok,

		/// <summary>
		/// Open Line - line established
		/// </summary>
		open_line_on_line_established,
		/// <summary>
		/// Open Line - line not established
		/// </summary>
		open_line_on_line_not_established,
		/// <summary>
		/// Open Line - off line
		/// </summary>
		open_line_off,
		/// <summary>
		/// Open Line - changing state
		/// </summary>
		open_line_changing_state,
		/// <summary>
		/// Open line button - establish
		/// </summary>
		open_line_button_establish,
		/// <summary>
		/// Open line button - cancel
		/// </summary>
		open_line_button_cancel,
		/// <summary>
		/// Open line button - close line
		/// </summary>
		open_line_button_close_line,
		/// <summary>
		/// Open line - line established
		/// </summary>
		open_line_line_established,
		/// <summary>
		/// Open line - line not established
		/// </summary>
		open_line_line_not_established,
		/// <summary>
		/// Open line - line establishing
		/// </summary>
		open_line_line_establishing,
		/// <summary>
		/// Open line - waiting for call to end
		/// </summary>
		open_line_line_waiting_call_end,
		operator_activecalls,
		/// <summary>
		/// answer any state
		/// </summary>
		operator_activecalls_answer_any,
		/// <summary>
		/// Answer own selected tooltip
		/// </summary>
		operator_activecalls_answer_any_selected_tooltip,
		/// <summary>
		/// Answer call to state
		/// </summary>
		operator_activecalls_answer_call_to,
		/// <summary>
		/// answer own state
		/// </summary>
		operator_activecalls_answer_own,
		operator_activecalls_attention,
		operator_activecalls_cols_duration,
		operator_activecalls_cols_from,
		operator_activecalls_cols_original_to,
		/// <summary>
		/// State
		/// </summary>
		operator_activecalls_cols_state,
		operator_activecalls_cols_to,
		operator_activecalls_dial_number,
		operator_activecalls_dial_selected,
		operator_activecalls_dial_to_tooltip,
		/// <summary>
		/// end own state
		/// </summary>
		operator_activecalls_end_own,
		/// <summary>
		/// hold own state
		/// </summary>
		operator_activecalls_hold_own,
		operator_activecalls_hold_toggle,
		operator_activecalls_hold_toggle_hold_tooltip,
		operator_activecalls_hold_toggle_resume_tooltip,
		operator_activecalls_hold_toggle_swap_tooltip,
		/// <summary>
		/// resume own state
		/// </summary>
		operator_activecalls_resume_own,
		/// <summary>
		/// Toggle redirect - own state
		/// </summary>
		operator_activecalls_redirect_own,
		/// <summary>
		/// Redirect to tooltip - own state
		/// </summary>
		operator_activecalls_redirect_own_to_tooltip,
		/// <summary>
		/// Toggle set forward for
		/// </summary>
		operator_activecalls_toggle_forward_for,
		operator_activecalls_toggle_forward_for_cancel,
		operator_activecalls_toggle_forward_for_set,
		/// <summary>
		/// do you with to cancel the forwardings
		/// </summary>
		operator_activecalls_toggle_forward_for_cancel_forward_confirmation,
		operator_activecalls_toggle_forward_for_cancel_forward_title,
		operator_activecalls_toggle_own_forward,
		operator_activecalls_toggle_own_forward_cancel,
		operator_activecalls_toggle_own_forward_set,
		/// <summary>
		/// transfer direct state
		/// </summary>
		operator_activecalls_transfer_direct,
		operator_activecalls_transfer_direct_to_tooltip,
		operator_activecalls_transfer_to,
		/// <summary>
		/// transfer to tooltip - own state
		/// </summary>
		operator_activecalls_transfer_to_tooltip,
		/// <summary>
		/// transfer own state
		/// </summary>
		operator_activecalls_transfer_own,
		operator_activecalls_transfer_to_voice_mail,
		operator_activecalls_transfer_to_voice_mail_tooltip,
		operator_attention,
		operator_details,
		operator_details_forwarded,
		operator_details_forwarded_destination,
		operator_details_forwarded_filter,
		operator_details_forwarded_permanent,
		operator_details_forwarded_permanent_no,
		operator_details_forwarded_permanent_yes,
		operator_details_phonecalls,
		operator_details_phonecalls_incomming,
		operator_details_phonecalls_outgoing,
		operator_details_terminals,
		operator_details_terminals_model,
		operator_details_terminals_terminalid,
		operator_dial,
		/// <summary>
		/// Could not dial the user
		/// </summary>
		operator_dial_could_not_dial_user,
		operator_dialnumber,
		operator_do_not_disturb,
		operator_do_not_disturb_cancel_for,
		operator_do_not_disturb_cancel_for_me,
		operator_do_not_disturb_do_you_wish_to_enable_ring_splash,
		operator_do_not_disturb_set_for,
		operator_do_not_disturb_set_for_me,
		operator_dropdown_huntgroups,
		operator_dropdown_huntgroups_sign_in,
		operator_dropdown_huntgroups_sign_out,
		operator_end,
		operator_forwardcancel,
		operator_forwardset,
		operator_forwardsetto,
		operator_free_seating,
		operator_free_seating_no_phone_selected,
		operator_free_seating_no_phone_selected_please_select_a_phone,
		operator_free_seating_no_freeseating,
		operator_free_seating_please_select_phone,
		operator_free_seating_selected_phone_in_use,
		operator_free_seating_selected_phone_in_use_take_ownership,
		operator_free_seating_request_for_free_seating_failed_please_pick_different_phone,
		operator_free_seating_request_for_free_seating_failed_seek_assistance,
		operator_free_seating_search,
		operator_free_seating_remember_selection,
		operator_free_seating_you_have_been_removed,
		operator_free_seating_status_label,
		operator_free_seating_status_label_deactivated,
		operator_free_seating_desiredseatoccupied,
		operator_gantt_column_line_state,
		operator_gantt_column_phone,
		operator_hold,
		operator_mask_text,
		operator_menu,
		/// <summary>
		/// Forwarded to blank
		/// </summary>
		operator_phonestate_calendar_forwarded_to,
		operator_phonestate_disconnected,
		operator_phonestate_do_not_disturb,
		operator_phonestate_forwarded_to,
		operator_phonestate_forwarded_to_remote_office,
		operator_phonestate_incoming,
		operator_phonestate_no_calls,
		operator_phonestate_outgoing,
		operator_phonestate_permanently_forwarded_to,
		operator_phonetype_fax,
		operator_phonetype_home,
		operator_phonetype_mobile,
		operator_phonetype_office,
		operator_pick,
		operator_redirect,
		operator_redirectto,
		operator_resume,
		operator_switch,
		operator_hangup,
		operator_reject,
		operator_answer,
		operator_callswaiting,
		operator_callonhold,
		operator_nocallonhold,
		operator_anouncement,
		operator_dialing,
		operator_idle,
		operator_onhold,
		operator_ringing,
		operator_record,
		operator_cleardialfield,
		operator_talking,
		operator_settings,
		/// <summary>
		/// Names can carry a product word, but the enum holds only identifiers. How each key turns
		/// into text lies outside this file.
		/// </summary>
		operator_settings_broadworks,
		operator_settings_broadworks_user_password,
		operator_settings_call_window,
		operator_settings_call_window_delay_before_showing_collegue_calls,
		operator_settings_callcenter,
		operator_settings_callcenter_requestsource,
		operator_settings_defaults,
		operator_settings_defaults_default_user_phonenumber,
		operator_settings_defaults_none,
		operator_settings_numbermapping,
		operator_settings_security,
		operator_settings_security_allow,
		operator_settings_security_call_information_incoming,
		operator_settings_security_call_information_outgoing,
		operator_settings_security_call_information_other,
		operator_settings_security_external,
		operator_settings_security_forward,
		operator_settings_security_internal,
		operator_settings_security_option_all,
		operator_settings_security_option_same_group,
		operator_settings_security_option_none,
		operator_settings_security_pick,
		operator_settings_shortcuts,
		operator_settings_shortcuts_dialnumber,
		operator_settings_shortcuts_endcall,
		operator_settings_shortcuts_holdcall,
		operator_settings_shortcuts_resumecall,
		operator_settings_shortcuts_pickcall,
		operator_settings_shortcuts_transfercalldirect,
		operator_settings_softphone_window,
		operator_settings_softphone_docked,
		/// <summary>
		/// Formatting your numbers before dialling
		/// </summary>
		operator_settings_string_formatting_country_code,
		/// <summary>
		/// Country code prefix
		/// </summary>
		operator_settings_string_formatting_country_code_prefix,
		/// <summary>
		/// Scripts
		/// </summary>
		operator_settings_string_formatting_environment_scripts,
		/// <summary>
		/// Export formatting to clipboard
		/// </summary>
		operator_settings_string_formatting_export_formatting_to_clipboard,
		/// <summary>
		/// External prefix
		/// </summary>
		operator_settings_string_formatting_external_prefix,
		/// <summary>
		/// General
		/// </summary>
		operator_settings_string_formatting_general_environment_vars,
		/// <summary>
		/// Formatters for targeted groups
		/// </summary>
		operator_settings_string_formatting_group_formatters,
		/// <summary>
		/// Applied to all of Zydesk
		/// </summary>
		operator_settings_string_formatting_group_global_environment,
		/// <summary>
		/// Max Number of digits in internal number
		/// </summary>
		operator_settings_string_formatting_internal_number_length,
		/// <summary>
		/// Outgoing number prefix
		/// </summary>
		operator_settings_string_formatting_outgoing_number_prefix,
		/// <summary>
		/// When a call is active
		/// </summary>
		operator_settings_string_formatting_phone_number_active,
		/// <summary>
		/// In the Zydesk
		/// </summary>
		operator_settings_string_formatting_phone_number_db,
		/// <summary>
		/// on the Gant chart
		/// </summary>
		operator_settings_string_formatting_phone_number_gantt,
		operator_settings_subscriptions,
		operator_startup_error_invalid_password_entered,
		/// <summary>
		/// Broadworks password prompt
		/// </summary>
		operator_startup_broadworks_password_prompt,
		operator_startup_broadworks_password_prompt_please_enter_your_broadworks_password,
		operator_startup_broadworks_password_prompt_disable_call_control,
		/// <summary>
		/// Menubutton, showing the operator column in the time grid
		/// Operator column
		/// </summary>
		operator_toolstrip_time_operator_column,
		/// <summary>
		/// Hide disconnected icon
		/// </summary>
		operator_toolstrip_time_operator_column_hide_disconnected_icon,
		/// <summary>
		/// Show disconnected icon
		/// </summary>
		operator_toolstrip_time_operator_column_show_disconnected_icon,
		operator_transfer,
		operator_transferdirect,
		operator_transferdirectto,
		operator_transferto,
		operator_softphone,
		operator_softphone_header,
		operator_softphone_enter_number,
		operator_softphone_errormsg_header,
		operator_softphone_errorheader,
		operator_softphone_missed_calls,
		operator_softphone_registration_failed,
		operator_softphone_error_occurred,
		operator_softphone_error_not_perform_action,
		operator_softphone_error_not_connected,
		operator_softphone_error_not_injected,
		operator_softphone_see_manual_details,
		operator_softphone_contact_administrator,
		operator_softphone_checkprofile,
		operator_softphone_ringing,
		operator_softphone_calling,
		operator_softphone_handling_two_calls,
		operator_softphone_talking_incoming,
		operator_softphone_talking_outgoing,
		operator_softphone_no_active_calls,
		operator_softphone_history_time,
		operator_softphone_history_caller,
		operator_softphone_history_dir,
		operator_softphone_history_phonenumber,
		operator_softphone_history_title,
		operator_softphone_history_department,
		operator_softphone_history_company,
		operator_softphone_history_incoming,
		operator_softphone_history_outgoing,
		operator_softphone_toggle_button_layout,
		phone,
		/// <summary>
		/// extension is empty or null
		/// </summary>
		phoneaction_extension_is_null_or_empty,
		/// <summary>
		/// selectedcount is more than one
		/// </summary>
		phoneaction_grid_selected_count_is_more_than_one,
		/// <summary>
		/// selectedcount is zero
		/// </summary>
		phoneaction_grid_selected_count_is_zero,
		/// <summary>
		/// selected is null
		/// </summary>
		phoneaction_grid_selected_is_null,
		/// <summary>
		/// Grid has no selected column
		/// </summary>
		phoneaction_has_no_selected_column,
		/// <summary>
		/// Unknown error occured when performing the action
		/// </summary>
		phoneaction_UnknownError,
		phonemessage,
		phonemessage_alert_fill_in_red_message,
		phonemessage_alert_fill_in_asterisk_fields,
		/// <summary>
		/// Phonemessage only possible for one person
		/// </summary>
		phonemessage_alert_phonemessage_only_one_person,
		phonemessage_autotext,
		phonemessage_autotext_regarding,
		phonemessage_button_clearall,
		phonemessage_button_send,
		phonemessage_checkbox_leftpackage,
		phonemessage_checkbox_pleasecall,
		phonemessage_checkbox_pleaseseeme,
		phonemessage_checkbox_returnedcall,
		phonemessage_checkbox_telephoned,
		phonemessage_checkbox_urgent,
		phonemessage_checkbox_wasin,
		phonemessage_checkbox_willcallagain,
		phonemessage_checkbox_willreturn,
		phonemessage_defaultsubject,
		phonemessage_error_could_not_send_phone_message,
		phonemessage_error_could_not_send_phone_message_do_you_need_to_open_your_mail_client,
		phonemessage_groupbox_caller_information,
		phonemessage_groupbox_message_subject,
		phonemessage_label_cc,
		phonemessage_label_company,
		phonemessage_label_fax,
		phonemessage_label_message,
		phonemessage_label_name,
		phonemessage_label_of,
		phonemessage_label_phonecaller,
		phonemessage_label_phonenumber,
		phonemessage_label_sendto,
		phonemessage_label_subject,
		phonemessage_label_to,
		phonemessage_label_info,
		phonemessage_label_title,
		phonemessage_label_customerId,
		phonemessage_label_customerSegName,
		phonemessage_label_priority,

		/// <summary>
		/// Caller warned you for
		/// </summary>
		phonemessage_message_template,
		phonemessage_message_template1,
		phonemessage_message_template2,
		phonemessage_message_template3,
		/// <summary>
		/// The message itself
		///	Holds information about: Please call back   /  Someone from company  /    Regarding   (using TIMESTAMP)
		/// </summary>
		phonemessage_body_message_template,
		/// <summary>
		/// Holds information about  Please call back  /  Regarding
		/// </summary>
		phonemessage_body_auto_signature_template,
		/// <summary>
		/// Someone from company
		/// </summary>
		phonemessage_message_template_from_company,
		/// <summary>
		/// number
		/// </summary>
		phonemessage_message_template_number,
		/// <summary>
		/// please call back
		/// </summary>
		phonemessage_message_template_please_call_back,
		/// <summary>
		/// regarding
		/// </summary>
		phonemessage_message_template_regarding,
		/// <summary>
		/// someone
		/// </summary>
		phonemessage_message_template_someone,
		phonemessage_template_title,
		phonemessage_template_info,
		phonemessage_template_priority,
		phonemessage_template_customerid,
		phonemessage_template_custinfo,
		phonemessage_sending_phonemessage,

		presence_aggregator_config_use_presence_from,
		presence_sametime_phone,
		presence_server_description,
		presence_status_available,
		presence_status_available_mobile,
		presence_status_away,
		presence_status_busy,
		presence_status_busyinactive,
		presence_status_connecting,
		presence_status_do_not_disturb,
		presence_status_dont_care,
		presence_status_in_meeting,
		presence_status_inactive,
		presence_status_mobile,
		presence_status_not_using,
		presence_status_offline,
		presence_status_other,
		presence_custom,
		/// <summary>
		/// No printer is installed.
		/// </summary>
		print_error_no_printer_installed,
		/// <summary>
		/// Print Preview cannot be performed with no printer installed.
		/// </summary>
		print_error_print_preview_cannot_be_performed_with_no_printer_installed,
		/// <summary>
		/// Fit
		/// </summary>
		print_fit,
		/// <summary>
		/// Next Page
		/// </summary>
		print_next_page,
		print_preview,
		/// <summary>
		/// Previous Page
		/// </summary>
		print_previous_page,
		print_print,
		print_setup,

		queueOverview_header,

		replicator_formname,
		replicator_tasklist,
		retry,
		sametime_column,
		save,
		search,
		search_alternative_contact,
		search_alias_configurator_alias,
		search_alias_configurator_field,
		search_alias_configurator_exactsearch,
		search_alias_configurator_add,
		search_alias_configurator_remove,
		search_aliases,
		search_aliases_use_exact_search,
		search_autosearch,
		search_find_above_organization,
		search_find_same_organization,
		search_keyboard,
		search_keyboard_redirect,
		search_and_or,
		search_and_or_use_and_or_operator,
		search_clear,
		search_department,
		search_department_office,
		search_company_department,
		search_focus,
		search_description_all,
		search_description_and,
		search_description_group,
		search_description_searching,
		search_description_showing,
		search_description_unknown,
		search_description_exact,
		search_description_user,
		search_error_not_connected_cannot_search,
		search_from_start_only,
		search_from_start_only_search_from_start_of_values_only,
		search_from_start_only_use_whitespace_as_delimiter,
		search_find_alternative_contact,
		search_hide_when_empty,
		search_options,
		search_options_advanced_search_options,
		search_options_alias,
		search_options_all,
		search_options_address,
		search_options_groups,
		search_options_phonenumber,
		search_options_smtp_address,
		search_options_subject,
		search_options_surname,
		search_options_userkeywords,
		search_soundex,
		search_soundex_use_soundex,
		search_use_autocompletion,
		search_previous,
		search_next,
		search_numberlookup,
		search_soundex_use_numberlookup,
		search_soundex_use_search_on_dialfield,

		secretaryfunction_title_dialout,
		secretaryfunction_schedule_dialout_to,
		secretaryfunction_schedule_a_dialout,
		secretaryfunction_dialout_who_should_be_called,
		secretaryfunction_number,
		secretaryfunction_name,
		secretaryfunction_schedule_to,
		secretaryfunction_now,
		secretaryfunction_note,
		secretaryfunction_outgoing_call_who_requested_the_dialout,
		secretaryfunction_no_dialout_number_entered,
		secretaryfunction_not_connected,
		secretaryfunction_schedule_dialout,
		secretaryfunction_upcoming_dialouts,
		secretaryfunction_scheduled_to,
		secretaryfunction_dialout,
		secretaryfunction_outgoing_call,
		secretaryfunction_delete_selected,
		secretaryfunction_no_upcoming_dialouts,
		secretaryfunction_dialouts_selected,
		secretaryfunction_no_dialouts_selected,
		/// <summary>
		/// On behalf of...
		/// </summary>
		secretaryfunction_on_behalf_of,
		secretaryfunction_helpTooltipDialout,
		secretaryfunction_helpTooltipOutgoing,

		clientmanager_disconnectedfrom,
		clientmanager_notloggedinasagent,

		/// <summary>
		/// Agents (Service center)
		/// </summary>
		servicecenter_agentoverview_title,
		servicecenter_agentoverview_noagents,
		servicecenter_agentoverview_distributionmodetooltip_automatic,
		servicecenter_agentoverview_distributionmodetooltip_manual,
		servicecenter_agentoverview_distributionmodetooltip_followme,
		servicecenter_agentoverview_distributionmodetooltip_mobileagent,
		servicecenter_agentoverview_privatequeuebarometer_tooltip,
		servicecenter_agentoverview_privatequeuebarometer_channel,
		servicecenter_agentoverview_privatequeuebarometer_channels,
		servicecenter_agentoverview_opensearch_tooltip,
		servicecenter_agentoverview_closesearch_tooltip,
		servicecenter_agentoverview_search_watermark,
		servicecenter_agentoverview_filtercombox_text,
		servicecenter_agentoverview_filtercombox_allagents,
		servicecenter_agentoverview_filtercombox_activeagents,
		servicecenter_agentoverview_filtercombox_samequeues,
		servicecenter_agentoverview_filtercombox_samequeuesactive,
		servicecenter_agentoverview_filtercombox_inactive,

		/// <summary>
		/// Links (Service center)
		/// </summary>
		servicecenter_linkcollection_title,

		/// <summary>
		/// Queues (Service center)
		/// </summary>
		servicecenter_queueoverview_title,
		/// <summary>
		/// No queues
		/// </summary>
		servicecenter_queueoverview_noqueues,
		servicecenter_queueoverview_filtercombox_allqueues,
		servicecenter_queueoverview_filtercombox_openqueues,
		servicecenter_queueoverview_filtercombox_subscribedqueues,
		servicecenter_queueoverview_filtercombox_myqueues,
		servicecenter_queueoverview_administerqueuetooltip,
		/// <summary>
		/// queuetype: queuenumber doubleline
		/// </summary>
		servicecenter_queueoverview_queuenametooltip_queuetype,
		/// <summary>
		/// queuenumber: servicegoal doubleline
		/// </summary>
		servicecenter_queueoverview_queuenametooltip_queuenumber,
		/// <summary>
		/// servicegoal: wrapup end
		/// </summary>
		servicecenter_queueoverview_queuenametooltip_servicegoal,
		/// <summary>
		/// wrapup: time
		/// </summary>
		servicecenter_queueoverview_queuenametooltip_wrapuptime,
		/// <summary>
		/// wrapuptime: capacity end
		/// </summary>
		servicecenter_queueoverview_queuenametooltip_queuecapacity,
		servicecenter_queueoverview_queuetype_voice,
		servicecenter_queueoverview_queuetype_mail,
		servicecenter_queueoverview_queuetype_chat,
		/// <summary>
		/// Only subscribe to queues when logged in
		/// </summary>
		servicecenter_queueoverview_agenticontooltip_cannotsubscribe,
		/// <summary>
		/// Subscribe to queue
		/// </summary>
		servicecenter_queueoverview_agenticontooltip_subscribe,
		/// <summary>
		/// Unsubscribe
		/// </summary>
		servicecenter_queueoverview_agenticontooltip_unsubscribe,
		/// <summary>
		/// double line: Number of agents handling this queue: Number of agents currently logged in
		/// </summary>
		servicecenter_queueoverview_agentcounttooltip,
		/// <summary>
		/// Number of agents in standby
		/// </summary>
		servicecenter_queueoverview_standbycounttooltip,
		servicecenter_queueoverview_queuedchannelcounttooltip,
		/// <summary>
		/// channels waiting in queue
		/// </summary>
		servicecenter_queueoverview_queuedchannelscounttooltip,
		servicecenter_queueoverview_queuewarning_title,
		/// <summary>
		/// pending tasks exceeded service goal
		/// </summary>
		servicecenter_queueoverview_queuewarning_servicegoalexceeded,
		/// <summary>
		/// set in standby
		/// </summary>
		servicecenter_queueoverview_queuewarning_standbyactivated,
		/// <summary>
		/// queue open, but no agents
		/// </summary>
		servicecenter_queueoverview_queuewarning_opennoagents,
		/// <summary>
		/// unserviced channels
		/// </summary>
		servicecenter_queueoverview_queuewarning_channelnoagents,
		/// <summary>
		/// Capacity reached
		/// </summary>
		servicecenter_queueoverview_queuewarning_capacityreached,
		/// <summary>
		/// Number of agents (Service Center Agent Overview), Number of agents in standby (Service Center Agent Overview), Queued channels (Queue Overview)
		/// </summary>
		servicecenter_queueoverview_agentsummarytooltip_title,
		/// <summary>
		/// Channel duration in queue
		/// </summary>
		servicecenter_queueoverview_queuechanneldurationtooltip,
		servicecenter_queueoverview_opensearch_tooltip,
		servicecenter_queueoverview_closesearch_tooltip,
		servicecenter_queueoverview_search_watermark,

		/// <summary>
		/// No transfers
		/// </summary>
		servicecenter_transferwindow_notransfers,
		servicecenter_transferwindow_channelstate_new,
		servicecenter_transferwindow_channelstate_transferring,
		servicecenter_transferwindow_channelstate_camped,
		servicecenter_transferwindow_channelstate_parked,
		servicecenter_transferwindow_channelstate_transferwithdrawn,
		servicecenter_transferwindow_channelstate_campwithdrawn,
		servicecenter_transferwindow_channelstate_parkretrieved,
		servicecenter_transferwindow_channelstate_transfersucceeded,
		servicecenter_transferwindow_channelstate_campsucceede,
		servicecenter_transferwindow_channelstate_transferfailed,
		servicecenter_transferwindow_channelstate_campfailed,
		servicecenter_transferwindow_channelstate_campreturned,
		servicecenter_transferwindow_flavourtext_transferring,
		servicecenter_transferwindow_flavourtext_camped,
		servicecenter_transferwindow_flavourtext_parked,
		/// <summary>
		/// No channels (Service center)
		/// </summary>
		servicecenter_incomingchannels_nochannels,
		/// <summary>
		/// Channels (Service center)
		/// </summary>
		servicecenter_incomingchannels_title,
		/// <summary>
		/// select top channel (Service center)
		/// </summary>
		servicecenter_incomingchannels_selecttop,
		/// <summary>
		/// offering (Service center)
		/// </summary>
		servicecenter_incomingchannels_offering,
		/// <summary>
		/// offering failed (Service center)
		/// </summary>
		servicecenter_incomingchannels_offeringfailed,
		/// <summary>
		/// Move to top of queue (Service center)
		/// </summary>
		servicecenter_incomingchannels_overlay_channeloffering,
		/// <summary>
		/// Handling channel (Service center)
		/// </summary>
		servicecenter_incomingchannels_overlay_handlingchannel,
		/// <summary>
		/// Automatic Selection (Service center)
		/// </summary>
		servicecenter_incomingchannels_overlay_automaticselection,
		/// <summary>
		/// Manual Selection (Service center)
		/// </summary>
		servicecenter_incomingchannels_overlay_manualselection,
		servicecenter_mainmenu,
		servicecenter_mainmenu_admin,
		servicecenter_mainmenu_openhistory,
		servicecenter_component_queuesview,

		settings_administration,
		settings_administration_cache,
		settings_administration_connections,
		settings_administration_connections_id,
		settings_administration_connections_id_path,
		settings_administration_connections_zycoredevice,
		settings_administration_connections_zycoresql,
		settings_administration_general,
		settings_administration_general_autoupdatepath,
		settings_administration_general_discimport,
		settings_administration_general_discimport_desc,
		settings_administration_general_inilocked,
		settings_administration_general_inilocked_desc,
		settings_administration_general_runlocation_available,
		/// <summary>
		/// Settings administration, general, Autostart
		/// </summary>
		settings_administration_general_autostart_enabled,
		settings_administration_general_runlocation_available_desc,
		settings_administration_general_user_autogenerate,
		settings_administration_general_user_autogenerate_desc,
		settings_administration_help,
		settings_administration_id_lookup,
		settings_administration_id_lookup_cache_expiration_seconds,
		settings_administration_id_lookup_cache_id_result,
		settings_administration_id_lookup_directory_id,
		settings_administration_id_lookup_search_in_internal_database,
		/// <summary>
		/// Use queuelookup - Note language file name misspelled
		/// Bruk søketabell for kø
		/// </summary>
		settings_administration_id_lookup_use_queuelookup,
		settings_administration_id_lookup_use_precaching,
		settings_administration_id_lookup_use_external_lookup,
		settings_administration_id_sources,
		settings_administration_languageadmin,
		settings_administration_license,
		settings_administration_license_modules,
		settings_administration_license_profiles,
		settings_administration_license_profiles_edit_profiles,
		settings_administration_license_useraccounts,
		settings_administration_license_useraccounts_edit_user_accounts,
		settings_administration_link,
		settings_administration_links,
		settings_administration_link_label,
		settings_administration_link_value,
		settings_administration_mail,
		settings_administration_mail_autofill,
		settings_administration_mail_autofill_add_to_cc,
		settings_administration_mail_client_built_in,
		settings_administration_mail_client_built_in_own_email,
		settings_administration_mail_client_built_in_own_name,
		settings_administration_mail_client_generic,
		settings_administration_mail_client_none,
		settings_administration_mail_client_notes,
		settings_administration_mail_client_outlook,
		settings_administration_mail_client_selected,
		settings_administration_mail_outoffoffice,
		settings_administration_mail_outoffoffice_database,
		settings_administration_mail_outoffoffice_server,
		/// <summary>
		/// Appointment
		/// </summary>
		settings_administration_mail_group_appointment,
		settings_administration_show_create_appointment,
		settings_administration_tray_icon,
		settings_application_shortcuts_focus,
		settings_application_shortcuts_help,
		settings_audio,
		settings_button_apply,
		settings_button_default,
		settings_button_default_all,
		settings_chat,
		settings_connections_ipp_hostaddress,
		settings_connections_ipp_hostport,
		settings_connections_ipp_protocol,
		settings_connections_ipp_version,
		settings_connections_sql_datasource,
		settings_connections_sql_initialcatalog,
		settings_connections_sql_password,
		settings_connections_sql_userid,
		settings_connections_tranlation,
		settings_connections_tranlation_operator,
		settings_contactcenter_general,
		settings_contactcenter_phone,
		/// <summary>
		/// The name is used exactly as written. A differently spelled neighbour would be a separate
		/// member.
		/// </summary>
		settiing_email,
		/// <summary>
		/// No SQL connection. Settings will not be saved
		/// </summary>
		settings_error_no_sql_connection_settings_will_not_be_saved,
		settings_interface,
		settings_interface_datetimeformat,
		settings_interface_events,
		settings_interface_languageselect,
		settings_interface_shortcuts,
		settings_interface_shortcuts_layouts,
		settings_interface_skin,
		settings_interface_skin_active,
		settings_interface_skin_text_scale,
		settings_interface_startup,
		settings_interface_startup_layoutset,
		settings_interface_startup_login,
		settings_interface_user,
		settings_interface_user_details,
		settings_interface_user_extended,
		settings_interface_user_displayname,
		settings_interface_user_displayname_use_template,
		settings_interface_user_displayname_customize,
		settings_knowledge_base,
		settings_language_selected_desc,
		settings_operatorsoftphone_ringtone,

		settings_operatorsoftphone_ring_once,
		settings_presence,
		settings_presence_enabled,
		settings_presence_ocs,
		settings_presence_ocs_busy_ocs_sets_switch_unavailable,
		settings_presence_ocs_busy_switch_sets_ocs_busy,
		settings_presence_ocs_default,
		settings_presence_ocs_password,
		settings_presence_ocs_use_windows_authentication,
		settings_presence_ocs_username,
		settings_presence_ocs_sipuri,
		settings_presence_ocs_sipuri_enter_manually,
		settings_presence_ocs_sipuri_use_username,
		settings_presence_ocs_sipuri_use_value_from_ad,
		settings_presence_presence_follows_phone_state,
		settings_presence_sametime,
		settings_presence_sametime_jvm_dll,
		settings_presence_sametime_password,
		settings_presence_sametime_username,
		settings_restart,
		settings_restart_changes_require_restart_of_zydesk_restart_now,
		settings_search_hide_on_empty_search,
		settings_search_hide_favorites_when_search,
		settings_switch,
		settings_switch_autolookup,
		settings_switch_behaviour,
		settings_switch_keyboard,
		settings_switch_keyboard_redirect_dial,
		settings_switch_show_queue_warning,
		settings_switch_gantt_search_auto_select_queue,
		settings_switch_gantt_search_auto_select_queue_group,
		settings_switch_administer_queues_group,
		settings_switch_keyboard_use_enter_to_dial,
		settings_switch_set_inactive_when_windows_is_locked,
		settings_switch_set_inactive_when_windows_is_locked_group,
		settings_switch_startup,
		settings_switch_startup_connect_to_server,
		settings_switch_administer_queue_at_startup,
		settings_switch_shortcuts_dtmfpad,
		settings_switch_shortcuts_administerqueue,
		settings_switch_shortcuts_followme,
		settings_switch_shortcuts_callhistory,
		settings_switch_extension,
		settings_switch_extension_extension,
		settings_switch_extension_siptrunk,
		settings_switch_extension_workmode,
		settings_switch_extension_hide_set_own_forward,
		settings_switch_followme,
		settings_switch_followme_extension,
		settings_switch_followme_siptrunk,
		settings_switch_headsets,
		settings_switch_jabra,
		settings_switch_jabra_disable_buttons,
		settings_switch_sennheiser,
		settings_switch_sennheiser_disable_buttons,
		settings_switch_headset_general,
		settings_switch_disable_hook_button_in_wrapup,
		settings_switch_behaviour_incoming_call_when_minimized,
		settings_switch_behaviour_incoming_call_when_minimized_not_focused,
		settings_switch_behaviour_incoming_call_when_shown,
		settings_switch_behaviour_minimize_hideallways,
		settings_switch_behaviour_minimize_no_action,
		settings_switch_behaviour_minimize_restoreenqueued,
		settings_switch_behaviour_focus_zydesk,
		settings_switch_behaviour_minimize_showallways,
		settings_switch_behaviour_minimize_showenqueued,
		settings_switch_behaviour_minimize_shown_focus,
		settings_switch_custom_column_text,
		settings_switch_plantronics,
		settings_switch_plantronics_proximitylocking,
		settings_switch_plantronics_proximityenterstandby,
		settings_switch_plantronics_proximityleavestandby,
		settings_switch_plantronics_equippedstandby,
		settings_switch_plantronics_unequippedstandby,
		settings_switch_plantronics_equippedresumehold,
		settings_switch_plantronics_unequippedhold,
		settings_switch_plantronics_usequeuewhispers,
		settings_switch_plantronics_whisperprefix,
		settings_switch_ringtone,
		settings_switch_ringtone_delay,
		settings_switch_ringtone_device,
		settings_switch_ringtone_no_sound,
		settings_switch_ringtone_notify_ring_on_enqueueud,
		settings_switch_ringtone_only_ring_once_in_automatic_mode,
		settings_switch_ringtone_only_ring_once_in_manual_mode,
		settings_switch_ringtone_play_if_more_calls_in_queue,
		settings_switch_ringtone_play_wnhenever_new_call,
		settings_switch_ringtone_sounddevice,
		settings_switch_ringtone_sounddevice_group,
		settings_switch_capture_device,
		settings_switch_playback_device,
		settings_switch_refresh_device_list,
		settings_switch_ringtone_sounddevice_softphone,
		settings_switch_ringtone_ringtone,
		settings_switch_ringtone_ringtonephone,
		settings_switch_ringtone_ringtonephonedelay,
		settings_switch_ringtone_ringtonequeue,
		settings_switch_shortcuts,
		settings_switch_shortcuts_camp,
		settings_switch_shortcuts_contactcenter,
		settings_switch_shortcuts_contactcenter_toggle_login,
		settings_switch_shortcuts_contactcenter_toggle_standby,
		settings_switch_shortcuts_dial,
		settings_switch_shortcuts_dial_callback,
		settings_switch_shortcuts_end,
		settings_switch_shortcuts_end_wrapup,
		settings_switch_shortcuts_extend_wrapup,
		settings_switch_shortcuts_globalpick,
		settings_switch_shortcuts_hold,
		settings_switch_shortcuts_lookup_caller,
		/// <summary>
		/// These two members use a different prefix spelling from the settings_switch_shortcuts_
		/// run around them. Prefix-based filtering must take both spellings into account.
		/// </summary>
		settings_swtich_shortcuts_notes,
		settings_swtich_shortcuts_history_notes,
		settings_switch_shortcuts_park,
		settings_switch_shortcuts_pick,
		settings_switch_shortcuts_play_callback_message,
		settings_switch_shortcuts_reason_finish,
		settings_switch_shortcuts_redirect,
		settings_switch_shortcuts_rejectall,
		settings_switch_shortcuts_rejectchannel,
		settings_switch_shortcuts_rejectqueue,
		settings_switch_shortcuts_resume,
		settings_switch_shortcuts_set_status_available,
		settings_switch_shortcuts_set_status_offline,
		settings_switch_shortcuts_set_status_standby,
		settings_switch_shortcuts_set_status_unavailable,
		settings_switch_shortcuts_toggle,
		settings_switch_shortcuts_transfer,
		settings_switch_shortcuts_withdraw,
		settings_switch_softphone,
		settings_switch_softphone_password,
		settings_switch_softphone_serverip,
		settings_switch_softphone_username,
		settings_switch_speech,
		settings_switch_audio_devices,
		settings_shortcut_gantt,
		settings_shortcut_gantt_mousewheel,
		settings_shortcut_gantt_keydown,
		settings_shortcut_gantt_keyup,
		settings_shortcut_gantt_keypagedown,
		settings_shortcut_gantt_keypageup,
		settings_shortcut_gantt_keyenter,
		settings_shortcut_gantt_keyescape,
		settings_shortcut_gantt_keyspace,
		settings_shortcut_gantt_keyadd,
		settings_shortcut_gantt_keysubtract,
		settings_shortcut_gantt_keymultiply,
		settings_shortcut_gantt_keydivide,
		settings_shortcut_gantt_keyhome,
		settings_shortcut_gantt_keyend,
		settings_shortcut_sound,
		shortcut_sound_mute,
		settings_shortcut_email,
		shortcut_reply_email,
		shortcut_reply_email_to_all,
		shortcut_forward_email,
		shortcut_send_email,
		shortcut_close_email,
		shortcut_mark_as_spam_email,
		shortcut_postpone_email,
		shortcut_transfer_email,
		shortcut_print_email,
		shortcutdescription_load_view,
		shortcutdescription_load_layout,
		shortcutgroup_calendar,
		shortcutgroup_communications,
		shortcutgroup_layout,
		shortcutgroup_misc,
		shortcutgroup_telephony,
		shortcutgroup_search,
		shortcutgroup_audio,
		shortcutgroup_search_back,
		shortcutgroup_search_forward,
		shortcutgroup_time,
		shortcutgroup_windows,
		/// <summary>
		/// used for Clear search text in the shortcuts table
		/// </summary>
		shortcut_control_clear,

		shortcuts_duplicate_shortcuts_detected,

		shutdownwindow_restarting,
		shutdownwindow_shutting_down,
		shutdownwindow_deregistering_free_seating_from,

		sms_error_could_not_send_sms,
		sms_send_as,
		sms_send_as_company,
		sms_send_as_me,
		sms_send_control_name,

		sofphone_agent_extension,
		sofphone_agent_extension_enter_number,
		sofphone_agent_extension_number,
		sofphone_agent_extension_enable,
		sofphone_agent_extension_disable,
		sofphone_agent_extension_cancel,

		/// <summary>
		/// Select profiel
		/// </summary>
		splash_select_profile,

		startup_error_could_not_log_in_could_not_identify_user_closing,
		startup_warning_cannot_connect_to_database_invalid_login_contact_your_administrator,
		startup_warning_cannot_connect_to_stat_database,
		startup_warning_using_prod_database_for_call_history,
		startup_warning_server_could_not_be_reached_will_attempt_to_reconnect_later,

		statemachine_messages_logout_header,
		statemachine_messages_logout,
		statemachine_messages_logout_reasons,
		statemachine_messages_followme_header,
		statemachine_messages_followme,

		switch_active_call_incoming,
		switch_active_call_callback,
		switch_active_call_callbackdial,
		switch_active_call_callbackout,
		switch_active_call_callbacklisten,
		/// <summary>
		/// The swtich_ prefix is a separate spelling of its own, so it is matched only by code that
		/// uses it exactly.
		/// </summary>
		swtich_active_call_caller_id_calling_as,
		swtich_active_call_caller_id_change_caller_id,
		swtich_active_call_caller_id_change_to,
		swtich_active_call_caller_id_make_outgoing_call_as,
		swtich_active_call_caller_id_reset,
		switch_active_call_mail_sent,
		switch_active_call_outgoing,
		switch_active_call_outgoing_transfer,
		switch_active_call_transferred,
		switch_active_call_answered,
		switch_active_call_unanswered,
		switch_active_call_abandoned,
		switch_active_call_active,
		switch_active_call_outbound,
		switch_active_call_answertime,
		switch_active_call_transferSecs,
		switch_active_call_lookup,
		switch_active_call_notes,
		switch_agent_not_active_for_tramsfer,
		switch_buttons_camp,
		switch_buttons_connect,
		switch_buttons_dial,
		switch_buttons_disconnect,
		switch_buttons_end,
		switch_buttons_end_wrapup,
		switch_buttons_extend_wrapup,
		switch_buttons_followme,
		switch_buttons_hold,
		switch_buttons_numpad,
		switch_buttons_requestmode_disabled,
		switch_buttons_park,
		switch_buttons_pause,
		switch_buttons_pick,
		switch_buttons_record,
		switch_buttons_redirect,
		switch_buttons_rejectall,
		switch_buttons_rejectchannel,
		switch_buttons_rejectqueue,
		switch_buttons_resume,
		switch_buttons_retrieve,
		switch_buttons_toggle,
		switch_buttons_transfer,
		switch_buttons_withdraw,
		switch_callerlookup,
		switch_callhistory,
		switch_callhistory_button_call,
		switch_callhistory_button_copyall,
		switch_callhistory_button_copynumber,
		switch_callhistory_call_information,
		switch_callhistory_call_type,
		switch_callhistory_calls_today,
		switch_callhistory_clear,
		switch_callhistory_close,
		switch_callhistory_count,
		switch_callhistory_count_answered,
		switch_callhistory_date,
		switch_callhistory_duration,
		switch_callhistory_button_eventhistory,
		switch_callhistory_history,
		switch_callhistory_start_time,
		switch_callhistory_time,
		switch_callhistory_transfer_failed,
		switch_callhistory_transfer_withdrawn,
		switch_callhistory_camp,
		switch_callhistory_camp_withdrawn,
		switch_callhistory_no_answer,
		switch_callhistory_aborted,
		switch_callhistory_cancelled,
		switch_callhistory_timedout,
		switch_callhistory_transferred,
		switch_callhistory_unknown,
		switch_callsinqueue,
		switch_callstate_accepted,
		switch_callstate_announcement,
		switch_callstate_dialing,
		switch_callstate_on_hold,
		switch_callstate_offered,
		switch_callstate_ringing,
		switch_callstate_talking,
		switch_callstate_unknown,
		switch_camp_empty,
		switch_camp_status_abort,
		switch_camp_status_busy,
		switch_camp_status_camp,
		switch_camp_status_congestion,
		switch_camp_status_dnd,
		switch_camp_status_no_answer,
		switch_camp_status_no_such_channel,
		switch_camp_status_origin,
		switch_camp_status_parked,
		switch_camp_status_success,
		switch_camp_status_timeout,
		switch_camp_status_transfer,
		switch_camp_status_unavailable,
		switch_camp_status_unknown,
		switch_chat_standard_messages,

		switch_cfu_breakthrough_question,
		switch_cfu_breakthrough_trying,
		switch_cfu_breakthrough_failed,
		switch_cfu_breakthrough_title,
		switch_chat_window,
		swtich_chat_window_ban_failed,
		swtich_chat_window_ban_message,
		swtich_chat_window_ban_success,
		switch_chat_window_ban_title,
		switch_chat_window_chat_ended,
		switch_chat_window_choose_transfer_target,
		switch_chat_window_connection_to_sfb_could_not_be_established_please_restart_client,
		switch_chat_window_end,
		switch_chat_window_find_standard_message,
		switch_chat_window_history,
		switch_chat_window_lookup,
		switch_chat_window_no_active_chat,
		switch_chat_window_no_chat,
		switch_chat_window_receive_more_chats_text,
		switch_chat_window_send,
		switch_chat_window_transfer,
		switch_chat_window_undocked_message,
		switch_col_b_number,
		switch_col_caller,
		switch_col_caller_address,
		switch_col_caller_info,
		switch_col_caller_name,
		switch_col_caller_number,
		switch_col_call_mode,
		switch_col_call_status,
		switch_col_code,
		switch_col_connect,
		switch_col_count,
		switch_col_duration,
		switch_col_history,
		switch_col_limit,
		switch_col_name,
		switch_col_note,
		switch_col_number,
		switch_col_own,
		switch_col_queue,
		switch_col_channel_type,
		switch_col_queues,
		switch_col_receiver,
		switch_col_status,
		switch_col_subscribers,
		switch_col_time_in_queue,
		switch_col_channel_init_time,
		switch_col_caller_priority,
		switch_col_caller_queueweight,
		switch_col_caller_title,
		switch_col_caller_company,
		switch_col_caller_city,
		switch_col_caller_custid,
		switch_col_caller_custinfo,

		switch_continue_multilogin_text,
		switch_continue_multilogin_title,
		switch_headset_muted,
		switch_multilogin_another_login,
		switch_multilogin_continue,
		switch_multilogin_time,
		switch_multilogin_operator,
		switch_multilogin_contactcenter,
		switch_multilogin_servicecenter,
		switch_multilogin_attendantconsole,
		switch_multilogin_serviceclient,
		switch_multilogin_mobile,
		switch_multilogin_weboperator,
		switch_multilogin_webagent,
		switch_multilogin_web,
		switch_multilogin_callaction,
		/// <summary>
		/// day - when counting elements
		/// </summary>
		switch_counter_dayLetter,
		/// <summary>
		/// terminate application
		/// </summary>
		switch_terminate_application,
		switch_dropdown_mode,
		switch_dropdown_status,
		switch_empty_grid_disconnected,
		switch_file_custom_users_could_not_load,
		switch_file_custom_users_could_not_save,
		switch_followme_return_to_normal_mode,
		switch_gantt_column_campbusy,
		switch_login_disabled_novalid_extension,
		switch_logged_off_message,
		switch_logout_active_calls,
		switch_logout_last_one,
		switch_logout_private_queue_active,
		switch_logout_last_and_private,
		switch_warning_last_and_private_queue,
		switch_warning_last_exit,
		switch_warning_last_offline,
		switch_warning_last_leave,
		switch_warning_last_and,
		switch_warning_last_addtional_queues,
		switch_mail_spell_check_complete,
		switch_mail_spell_check_misspelled_word,
		switch_mail_spell_check_no_replacement_word_specified,
		switch_mail_spell_check_add_to_dictionary,
		switch_mail_spell_check_chars,
		switch_mail_spell_check_current_word,
		switch_mail_spell_check_delete,
		switch_mail_spell_check_delete_duplicates,
		switch_mail_spell_check_duplicate_word,
		switch_mail_spell_check_from,
		switch_mail_spell_check_ignore_all,
		switch_mail_spell_check_ignore,
		switch_mail_spell_check_misspelled,
		switch_mail_spell_check_replace,
		switch_mail_spell_check_replace_all,
		switch_mail_spell_check_replace_with,
		switch_mail_spell_check_replacement_word_length_should_not_exeed,
		switch_mail_spell_check,
		switch_mail_spell_check_wait_alert_message,
		switch_mail_spell_check_word,
		switch_mail_standard_messages,
		switch_mail_window_attachment,
		switch_mail_window_attachments,
		switch_mail_window_bcc,
		switch_mail_window_cc,
		switch_mail_window_close_email,
		switch_mail_window_error_send,
		switch_mail_window_forward,
		switch_mail_window_from,
		switch_mail_window_mail_action_close,
		switch_mail_window_mail_action_mark_as_spam,
		switch_mail_window_mail_action_postpone,
		switch_mail_window_mail_action_transfer,
		switch_mail_window_mail_attachment_cancel,
		switch_mail_window_mail_attachment_open,
		switch_mail_window_mail_attachment_save,
		switch_mail_window_mail_attachment_opensave_message,
		switch_mail_window_mail_attachment_opensave_title,
		switch_mail_window_mail_close_reason_duplicate_mail_already_answered,
		switch_mail_window_mail_close_reason_email_has_been_handled,
		switch_mail_window_mail_close_reason_no_reply_required,
		switch_mail_window_mail_contextmenutextinsert,
		switch_mail_window_mail_contextmenutextcopy,
		switch_mail_window_mail_discard_warning,
		switch_mail_window_mail_discard_warning_title,
		switch_mail_window_mail_error_title,
		switch_mail_window_mail_failed_navigating_to_link,
		switch_mail_window_mail_find_standard_message,
		switch_mail_window_mail_include_attachments,
		switch_mail_window_mail_insert,
		switch_mail_window_mail_no_active,
		switch_mail_window_mail_not_found,
		switch_mail_window_mail_select_destination,
		switch_mail_window_mail_sending_sabel,
		switch_mail_window_mail_show_mail_text,
		switch_mail_window_mail_timetooltip,
		switch_mail_window_mail_warning_accepted_by_other_agent_message,
		switch_mail_window_mail_warning_answered_by_other_agent_message,
		switch_mail_window_mail_window_title,
		switch_mail_window_mark_as_spam,
		switch_mail_window_postpone,
		switch_mail_window_print,
		switch_mail_window_reply,
		switch_mail_window_reply_all,
		switch_mail_window_send,
		switch_mail_window_mail_spam_reason_advertisement,
		switch_mail_window_mail_spam_reason_spam,
		switch_mail_window_mail_spam_reason_unreadable,
		switch_mail_window_subject,
		switch_mail_window_to,
		switch_mail_window_transfer,
		switch_message_you_have_been_set_unavailable,
		switch_message_incoming_call_not_answered,
		switch_message_incoming_call_requires_active_state,
		switch_message_set_active,
		switch_message_set_active_from_inactive,
		switch_minimized_choose_answer_to_restore_zydesk_and_answer_call,
		switch_minimized_incoming_call,
		switch_minimized_no_calls,
		switch_minimized_restore_switch,
		switch_multilogin_text,
		switch_multilogin_title,
		switch_multilogin_terminate_title,
		switch_multilogin_terminate_text,
		switch_no_calls_in_queue,
		switch_queue_view_empty,
		switch_queues_changed_message,
		switch_queues_changed_following_queues_changed,
		switch_queues_changed_application_updated,
		switch_queues_changed_header,
		switch_queues_general_changed_message,
		switch_queues_general_changed_header,
		switch_queues_subscriber_warning,
		switch_queues_subscription,
		switch_receptionist_mode_primary,
		switch_receptionist_mode_secondary,
		switch_receptionist_mode_standby,
		switch_receptionist_phone_window,
		switch_receptionist_phone_window_caller,
		switch_receptionist_phone_window_state,
		switch_receptionists,
		switch_recording_discard_recording,
		switch_recording_mailSubject,
		switch_recording_message_recorded,
		switch_recording_receptionist,
		switch_recording_sending_recording,
		switch_recording_why_was_message_recorded,
		switch_remote_exit_terminate_title,
		switch_remote_exit_terminate_text,
		switch_remote_queue_change_subscribed_queues,
		switch_remote_queue_change_subscriptions_changed,
		switch_remote_queue_change_unsubscribed_queues,
		switch_remote_queue_change_user_has_changed_your_queue_subscriptions,
		switch_server_connection_reconnected,
		switch_server_connection_disconnected,
		switch_social_standard_messages,

		swtich_social_window_social_browser_button_text,
		swtich_social_window_social_error_title,
		switch_social_window_social_error_not_found,
		switch_social_window_social_error_failed_to_get_feed,
		swtich_social_window_social_facebook,
		swtich_social_window_social_linkedin,
		swtich_social_window_social_twitter,
		swtich_social_window_social_reply_error,
		switch_social_window_social_window_title,
		switch_social_window_social_action_transfer,
		switch_social_window_social_close_button_text,
		switch_social_window_social_default_from_label_text,
		switch_social_window_social_default_standard_message_text,
		switch_social_window_social_default_no_social_active_text,
		switch_social_window_social_default_transfer_text,
		switch_social_window_social_delete_button_text,
		switch_social_window_social_discard_warning,
		switch_social_window_social_discard_warning_title,
		switch_social_window_social_insert_button_text,
		switch_social_window_social_reply_button_text,
		switch_social_window_social_reply_label_text,
		switch_social_window_social_transfer_button_text,
		switch_social_window_social_action_delete,
		switch_social_window_social_spam,
		switch_social_window_social_advertisement,
		switch_social_window_social_unreadable,
		switch_social_window_social_inappropriate,
		switch_social_window_social_no_reply_required,
		switch_social_window_social_positive_feedback,
		switch_social_window_social_helpful,
		switch_transfer_attended,
		switch_transfer_unattended,
		switch_status_available,
		switch_status_inactive,
		switch_status_inactiveqc,
		switch_status_notify,
		switch_status_phonebusy,
		switch_status_phoneforwarded,
		switch_status_forwardingactive,
		switch_status_forwardingalways,
		switch_status_forwardingcalendar,
		switch_status_request,
		switch_status_standby,
		switch_status_disconnected,
		switch_status_unavailable,
		switch_user_view_empty,
		switch_toolstrip_number,
		switch_transfers,
		switch_working_mode,
		switch_label_calls,
		switch_label_receptionists,
		switch_label_agents,

		switch_errdesc_not_possible_before_dial_callback,
		switch_errdesc_not_possible_with_call_on_hold,
		switch_errdesc_not_possible_with_incoming_transfer_channel,
		switch_errdesc_not_possible_without_a_call,
		switch_errdesc_not_possible_without_a_call_on_hold,
		switch_errdesc_not_possible_with_outgoing_call,
		switch_errdesc_not_possible_with_outgoing_call_on_hold,
		switch_errdesc_not_possible_with_outgoing_transfer_channel,
		switch_errdesc_not_logged_in,

		switch_notification_pickup_manually,
		switch_notification_could_not_solve_phone_device,
		switch_notification_incoming_call_not_received,
		switch_notification_incoming_call_not_connected,
		task_status_done,
		task_status_failed,

		text_files,
		time_appointmentcreate,
		time_appointmentcreating,
		time_busyline,
		time_calendar_create,
		time_calendar_details_available_from,
		time_calendar_details_available_slots,
		time_calendar_details_calendar_items,
		/// <summary>
		/// The n/one variants below are separate members. Whichever code formats a duration chooses
		/// one of them by count, for example 1 hour and 5 minutes against 2 hours and 1 minute.
		/// </summary>
		time_calendar_details_create_meeting,
		time_calendar_details_date_today,
		time_calendar_details_hide_available_time_slots,
		time_calendar_details_now,
		time_calendar_details_previous_appointments,
		time_calendar_details_time_one_hour,
		time_calendar_details_time_one_hour_n_minutes,
		time_calendar_details_time_n_hours,
		time_calendar_details_time_n_hours_n_minutes,
		time_calendar_details_time_n_minutes,
		time_calendar_details_time_one_hour_one_minute,
		time_calendar_details_time_n_hours_one_minute,
		time_calendar_details_time_no_user_selected,
		time_calendar_details_time_one_minute,
		/// <summary>
		/// Date for, when showing the calendar from the person/resource/room that is the prime selected person
		/// </summary>
		time_calendar_details_time_showing_calendar_for,
		time_calendar_details_show_available_time_slots,
		time_calendar_details_show_future_appointments,
		time_calendar_details_show_all_appointments,
		time_calendar_details_today,
		time_calendar_open,
		time_details,
		time_entrycreatefor,
		time_appointmentcreatefor,
		time_meetingcreatefor,
		time_entrycreating,
		time_appointmentforcreating,
		time_meetingforcreating,
		time_entryopen,
		time_gantt_availablefrom_column,
		time_gantt_availablefrom_column_more_than_a_month,
		time_gantt_button_paintwithgrading,
		time_gantt_button_showbusyline,
		time_gantt_button_showhourlines,
		time_gantt_button_showLegends,
		time_gantt_button_showonlyifappointment,
		time_gantt_button_showsubject,
		time_gantt_button_hidepreviousappointment,
		time_gantt_column,
		time_gantt_column_week,
		time_gantt_toolstrip,
		time_meetingcreate,
		time_meetingcreating,
		time_memocreate,
		time_memocreating,
		time_preferences,
		time_preferences_display,
		time_preferences_display_busyline,
		time_preferences_display_hour_lines,
		time_preferences_display_legends,
		time_preferences_display_subject,
		time_preferences_display_only_show_if_appointment,
		time_preferences_time_interval,
		time_preferences_time_interval_from,
		time_preferences_time_interval_to,
		time_settings,
		time_settings_administration,
		time_settings_administration_hide_subject,

		/// <summary>
		/// %COLORS (Settings window title)
		/// </summary>
		time_settings_colors,
		/// <summary>
		/// Book default color for free timeslots
		/// </summary>
		time_settings_colors_bookfreetime,
		/// <summary>
		/// Default colors for appointments under development (no preset category color selected)
		/// </summary>
		time_settings_colors_default_background,
		/// <summary>
		/// Default text colors for appointments under development (no preset category color selected)
		/// </summary>
		time_settings_colors_default_text,
		/// <summary>
		/// Default colors for appointments under development (no preset category color selected)
		/// </summary>
		time_settings_colors_group_default,
		/// <summary>
		/// Legends and categories
		/// </summary>
		time_settings_colors_group_legends_and_categories,
		/// <summary>
		/// Background color
		/// </summary>
		time_settings_colors_legends_background_color,
		/// <summary>
		/// Description
		/// </summary>
		time_settings_colors_legends_description,
		/// <summary>
		/// ID
		/// </summary>
		time_settings_colors_legends_identifier,
		/// <summary>
		/// Legend type
		/// </summary>
		time_settings_colors_legends_legend_type,
		/// <summary>
		/// Text color
		/// </summary>
		time_settings_colors_legends_text_color,
		/// <summary>
		/// %STATES,COLORS, DETAILS (Add a label in the legend list of 'colors' in Time Settings)
		/// </summary>
		time_settings_colors_legends_type_label,
		/// <summary>
		/// %EVENT,VALENDAR,CATEGORY (Add category in the legend list of 'colors' in Time Settings)
		/// </summary>
		time_settings_colors_legends_type_category,
		/// <summary>
		/// %SURNAME,CALENDAR,SUBJECT,TEXT (Add 'free text' in the legend list of 'colors' in Time Settings)
		/// </summary>
		time_settings_colors_legends_type_subject,
		/// <summary>
		/// Colors for tentative appointments (Time settings)
		/// </summary>
		time_settings_colors_tentative,
		/// <summary>
		/// Default background colors for appointments under development (no preset category color selected)
		/// </summary>
		time_settings_colors_text_default,
		/// <summary>
		/// Colors for vacations
		/// </summary>
		time_settings_colors_vacation,
		time_settings_refresh,
		time_settings_storage,
		time_settings_storage_future,
		time_settings_storage_future_intervalminutes,
		time_settings_storage_future_rangeweeks,
		time_settings_storage_past,
		time_settings_storage_past_intervalminutes,
		time_settings_storage_past_rangeweeks,
		time_settings_storage_todayintervalminutes,
		time_shortcut_department_sorting,
		time_shortcut_company_sorting,
		time_shortcut_custom01_sorting,
		time_shortcut_keyword_sorting,
		time_shortcut_default_sorting,
		time_shortcut_goto_available,
		time_shortcut_goto_today,
		time_shortcut_officename_sorting,
		time_shortcut_organization_sorting,
		time_shortcut_reverse_sorting,
		time_shortcut_sorting_group,
		time_subject_column,
		time_window,
		today,
		todaydisplay_friday,
		todaydisplay_monday,
		todaydisplay_saturday,
		todaydisplay_sunday,
		todaydisplay_thursday,
		todaydisplay_tuesday,
		todaydisplay_wednsday,
		toolstrip_add_or_remove_buttons,
		touch_quick_dial,
		touch_quick_dial_calling,
		touch_quick_dial_dial,
		touch_quick_dial_connection_error,
		touch_quick_dial_hang_up,
		touch_quick_dial_phone_not_ready,
		touch_quick_dial_transfer,
		transfer_failed,
		transferred,
		transferring,
		trayicon_callaction,
		trayicon_callaction_log,
		trayicon_callaction_show_last_balloon_message,
		trayicon_callaction_start,
		trayicon_callaction_stop,
		trayicon_logs,
		trayicon_mainlog,
		trying_message,
		tunnel_connection_dialog_header,
		tunnel_disconnected,
		tunnel_restart_zydesk,
		unknown_number,

		unifiedlogin_could_not_identify_user,
		unifiedlogin_email,
		unifiedlogin_login,
		unifiedlogin_logout,
		unifiedlogin_log_in,
		unifiedlogin_logging_in_as,
		unifiedlogin_login_custom,
		unifiedlogin_login_error_message,
		unifiedlogin_login_message,
		unifiedlogin_login_windows,
		unifiedlogin_password,
		unifiedlogin_remember_credentials,
		unifiedlogin_select_free_seating,
		unifiedlogin_select_profile,
		unifiedlogin_select_user,
		unifiedlogin_start,
		unifiedlogin_tunnel_server_not_running,
		unifiedlogin_login_error_message_tunnel_config,
		unifiedlogin_error_invalid_uri,
		unifiedlogin_use_adm_mode,
		unifiedlogin_user_account_disabled,
		update,
		user_alt_edit,
		user_alt_delete,
		/// <summary>
		/// No Contact Information
		/// </summary>
		user_alt_no_contact,
		/// <summary>
		/// UserData not saved in database
		/// </summary>
		user_alt_user_data_not_saved_in_db,

		user_details,
		/// <summary>
		/// Alternative contact
		/// </summary>
		user_details_alternative_contact,
		user_details_categories,
		/// <summary>
		/// Calendar
		/// </summary>
		user_details_category_calendar,
		/// <summary>
		/// Contact
		/// </summary>
		user_details_category_contact,
		/// <summary>
		/// Extras
		/// </summary>
		user_details_category_extras,
		/// <summary>
		/// Favorites
		/// </summary>
		user_details_category_favorites,
		/// <summary>
		/// Groups
		/// </summary>
		user_details_category_groups,
		/// <summary>
		/// Personal
		/// </summary>
		user_details_category_personal,
		/// <summary>
		/// Search
		/// </summary>
		user_details_category_search,
		/// <summary>
		/// System
		/// </summary>
		user_details_category_system,
		/// <summary>
		/// work
		/// </summary>
		user_details_category_work,
		user_details_contacti,
		user_details_contacti_faxphonenumber,
		user_details_contacti_homephonenumber,
		user_details_contacti_number,
		user_details_contactii,
		user_details_contactii_address,
		user_details_contactii_city,
		user_details_contactii_country,
		user_details_contactii_department,
		user_details_contactii_postalcode,
		user_details_contactii_stateprovince,
		user_details_contactii_streetaddress,
		user_details_contacti_mobilephonenumber,
		user_details_contacti_office,
		user_details_contacti_officephonenumber,
		user_details_contacti_pagerphonenumber,
		user_details_contactii_officeshortphonenumber,
		user_details_contacti_lyncphonenumber,
		user_details_contacti_smtpaddress,

		user_details_directory,
		user_details_directory_alias,
		user_details_directory_displayname,
		user_details_directory_displayname_phonetic_match,
		user_details_directory_dn,
		user_details_directory_dnc,
		user_details_directory_dncn,
		user_details_directory_dndc,
		user_details_directory_dnl,
		user_details_directory_dno,
		user_details_directory_dnou1,
		user_details_directory_dnou2,
		user_details_directory_dnou3,
		user_details_directory_dnou4,
		user_details_directory_dnst,
		user_details_directory_dnstreet,
		user_details_directory_id,
		user_details_directory_ntaccount,
		user_details_directory_ntdomain,
		user_details_exact,
		user_details_google_maps,
		user_details_ispublic,
		user_details_keywords,
		user_details_keywords_ad,
		user_details_location,
		user_details_lyncnumber,
		user_details_name,
		user_details_note,
		user_details_organization,
		user_details_personalinformation,
		user_details_personalinformation_company,
		user_details_personalinformation_initials,
		user_details_personalinformation_name,
		user_details_personalinformation_surname,
		user_details_personalinformation_title,
		/// <summary>
		/// Profile picture - largest of width and hight
		/// </summary>
		user_details_profile_picture_largest_side,
		user_details_search_for_department_includes_office,
		user_details_shortphonemumber,
		user_details_show_empty_fields,
		user_details_show_favorites_in_tooltip,
		user_details_show_search_category_when_not_searching,
		user_details_sort_keywords,
		user_details_keywordsseperator,
		user_details_keywordsseperator_desc,
		user_details_surname,
		user_details_no_user_selected,

		user_details_pagernumber,
		user_details_faxnumber,
		user_details_homenumber,
		user_details_custom,
		user_details_transfer,
		user_details_dial,
		user_details_dialogheader,
		user_details_dial_to,
		user_details_transfer_or_dial_to,
		user_filter_users_filtered,
		user_filter_filters,
		user_gantt_column,
		user_gantt_column_company,
		user_gantt_column_custom,
		user_gantt_column_department,
		user_gantt_column_managedby,
		user_gantt_column_extended_contact,
		user_gantt_column_extended_text,
		user_gantt_column_lyncnumber,
		user_gantt_column_mobile,
		user_gantt_column_office,
		user_gantt_column_office_name,
		user_gantt_column_organization,
		user_gantt_column_shortphonenumber,
		user_gantt_column_smtpaddress,
		user_gantt_column_title,
		user_keyword_gantt_column,
		user_groupsselect_show_group_membership_for,
		user_settings_application,
		user_settings_application_behaviour,
		user_settings_application_customize_menu,
		user_settings_application_customize_toolbars,
		user_settings_application_customization,
		user_settings_application_customization_of_gant,
		user_settings_application_lock_dock_strip_tabs,
		user_settings_application_minimize_to_tray,
		user_settings_application_move_toolbars,
		user_settings_application_select_gant_columns,
		user_settings_application_title,
		user_settings_available_from_minimum_time_before_free,
		user_settings_calendar,
		user_settings_calendar_days_selection,
		user_settings_calendar_vacation_selection,
		user_settings_contact_center_adminstrate_queues,
		user_settings_contact_center_automatically_perform_lookup_on_incoming_call,
		user_settings_contact_center_activate_window_on_incoming_call,
		user_settings_contact_center_disable_help_on_right_control,
		user_settings_contact_center_allqueues_filter,
		user_settings_contact_center_showsamequeuesonly_filter,
		user_settings_contact_center_phone_listengreeting,
		user_settings_datetime_date_format,
		user_settings_datetime_time_format,
		user_settings_datetime_time_format_24h,
		user_settings_datetime_time_format_am_pm,
		user_settings_datetime_use_from_default,
		user_settings_datetime_user_defined,
		user_settings_datetime_week_locale,
		user_settings_display_active,
		user_settings_display_available,
		user_settings_display_help,
		user_settings_extdir_city,
		user_settings_extdir_company,
		user_settings_extdir_country,
		user_settings_extdir_department,
		user_settings_extdir_displayname,
		user_settings_extdir_fax_phonenumber,
		user_settings_extdir_home_phonenumber,
		user_settings_extdir_lync_phonenumber,
		user_settings_extdir_queue_name,
		user_settings_extdir_routing_priority,
		user_settings_extdir_mobile_phonenumber,
		user_settings_extdir_name,
		user_settings_extdir_office,
		user_settings_extdir_office_phonenumber,
		user_settings_extdir_pager_phonenumber,
		user_settings_extdir_postal_code,
		user_settings_extdir_short_phonenumber,
		user_settings_extdir_smtp_address,
		user_settings_extdir_state,
		user_settings_extdir_streetaddress,
		user_settings_extdir_surname,
		user_settings_extdir_title,
		user_settings_groupdisplay_shortcuts_select_all,
		user_settings_layout_autosave,
		user_settings_layout_autosave_desc,
		user_settings_layout_reload_layout_sets,
		user_settings_layout_use_last_layout_set,
		user_settings_layout_use_user_layout_set,
		user_settings_layout_use_admin_layout_set,
		user_settings_legends_per_line,
		user_settings_location_auth_level_ask,
		user_settings_location_change_password,
		user_settings_location_change_password_enter_new_password,
		user_settings_location_change_password_enter_old_password,
		user_settings_location_change_password_repeat_new_password,
		user_settings_location_default_settings,
		user_settings_location_email,
		user_settings_location_level,
		user_settings_show_login,
		user_settings_start_profile_window,
		user_settings_always_show,
		user_settings_skip_when_possible,
		user_settings_location_location,
		user_settings_location_location_office,
		user_settings_location_location_offline,
		user_settings_location_logon_email_password,
		user_settings_location_password,
		user_settings_location_notification_old_password_wrong,
		user_settings_location_notification_password_must_be_nonempty,
		user_settings_location_notification_passwords_do_not_match,
		user_settings_location_prompt_location_startup,
		user_settings_location_run_in_memory,
		user_settings_location_use_default_settings,
		user_settings_location_use_windows_authentication,
		user_settings_operator_number_mapping_add,
		user_settings_operator_number_mapping_alternative_id,
		user_settings_operator_number_mapping_dialog_do_you_want_to_remove_existing_mappings,
		user_settings_operator_number_mapping_error_an_alternative_id_can_only_be_used_once,
		user_settings_operator_number_mapping_error_could_not_import_mappings,
		user_settings_operator_number_mapping_error_export_error,
		user_settings_operator_number_mapping_error_import_error,
		user_settings_operator_number_mapping_groups,
		user_settings_operator_number_mapping_import,
		user_settings_operator_number_mapping_mappings,
		user_settings_operator_number_mapping_new,
		user_settings_operator_number_mapping_number,
		user_settings_operator_number_mapping_number_mappings_could_not_be_exported,
		user_settings_operator_number_mapping_remove,
		user_settings_operator_phonecalldisplay,
		user_settings_operator_phonecalldisplay_help,
		user_settings_operator_phonecalldisplay_active,
		user_settings_operator_phonecalldisplay_available,
		user_settings_operator_phonecalldisplay_separator,
		user_settings_operator_user_subscriptions_subscribe_gantt_only,
		user_settings_operator_user_subscriptions_subscribe_own_security_group,
		user_settings_operator_user_subscriptions_subscribe_custom,
		user_settings_operator_user_subscriptions_selected,
		user_settings_shortcuts_application,
		user_settings_shortcuts_layout_pre,
		user_settings_shortcuts_operator_attention,
		user_settings_shortcuts_operator_cleardialfield,
		user_settings_shortcuts_operator_dial_global,
		user_settings_shortcuts_operator_dial_number,
		user_settings_shortcuts_operator_dial_user,
		user_settings_shortcuts_operator_end_call,
		user_settings_shortcuts_operator_end_call_global,
		user_settings_shortcuts_operator_hold_call,
		user_settings_shortcuts_operator_hold_toggle,
		user_settings_shortcuts_operator_resume_call,
		user_settings_shortcuts_operator_pick_call_global,
		user_settings_shortcuts_operator_pick_own_call,
		user_settings_shortcuts_operator_redirect,
		user_settings_shortcuts_operator_toggle_do_not_disturb,
		user_settings_shortcuts_operator_toggle_forward_for,
		user_settings_shortcuts_operator_toggle_own_forward,
		user_settings_shortcuts_operator_transfer_call,
		user_settings_shortcuts_operator_transfer_call_direct,
		user_settings_shortcuts_operator_transfer_to_voice_mail,
		user_settings_shortcuts_operator_transfer_to,
		user_settings_shortcuts_time_absence_create,
		user_settings_shortcuts_time_absence_quick,
		user_settings_shortcuts_time_refresh,
		user_settings_shortcus_time_contactcard,
		user_settings_shortcuts_time_send_attention,
		user_settings_shortcuts_time_send_email,
		user_settings_shortcuts_time_send_sms,
		user_settings_shortcuts_time_share_contactinfo,
		user_settings_shortcuts_views_pre,
		user_settings_shortcuts_operator_toggle_button_layout,



		user_settings_tripplanning,
		user_settings_tripplanning_data,
		user_settings_tripplanning_only_show_locations_matched_by_regular_expression,
		user_settings_tripplanning_regular_expression,
		user_settings_tripplanning_replace,
		user_settings_tripplanning_result,
		user_settings_tripplanning_test_expression,

		// Admin
		user_settings_admin,
		user_settings_admin_custom_users_edit,
		user_settings_admin_ad_users_edit,
		user_settings_admin_custom_users_delete,

		user_transfer_to_lync_voicemail,
		user_transfer_to_voicemail,
		voicemail_presence_column,
		warning,
		warning_last_user_queue,
		warning_queues_unmonitored,
		warning_queues_unmonitored_title,
		window_snap_to_screen,
		window_stay_on_top,

		wrapupreasoncode_seconds,
		wrapupreasoncode_minutes,
		wrapupreasoncode_hour,
		wrapupreasoncode_hours,
		wrapupreasoncode_day,
		/// <summary>
		/// The name is matched as written and has its own value, apart from wrapupreasoncode_day.
		/// </summary>
		wrapupreasoncode_daya,
		wrapupreasoncode_finish,
		/// <summary>
		/// Select reason,
		/// </summary>
		wrapupreasoncode_form_title,
		/// <summary>
		/// Select reason,
		/// </summary>
		wrapupreasoncode_form_title_mail,
		wrapupreasoncode_item_message_noreasoncodeselected,
		wrapupreasoncode_item_message_noreason,
		/// <summary>
		/// Obsolete
		/// </summary>
		wrapupreasoncode_item_message_noreasoncodeselectedcategory,
		wrapupreasoncode_success,
		wrapupreasoncode_busy,
		wrapupreasoncode_noanswer,
		wrapupreasoncode_postphone,
		wrapupreasoncode_postphonestatus,
		wrapupreasoncode_maxpostphone,
		wrapupreasoncode_postponebusy,
		wrapupreasoncode_postponenoanswer,
		wrapupreasoncode_postpone_reason,
		wrapupreasoncode_selectreason,
		wrapupreasoncode_selectreasons,
		wrapupreasoncode_selectpostponeinterval,
		wrapupreasoncode_message_error,
		/// <summary>
		/// Dont reschedule if wrapupreasoncode is not valid within openinghourss
		/// </summary>
		wrapupreasoncode_message_not_valid_openinghours,
		wrapupreasoncode_message_title,
		/// <summary>
		/// Select reason,
		/// </summary>
		wrapupreasoncode_form_title_social,
		/// <summary>
		/// Custom time
		/// </summary>
		wrapupreasoncode_form_custom_time,

		xmpp_authorization_failed_no_xmpp_queues,

		yes,
		manual_restart_required,

		/// <summary>
		/// Members from here to the end were added after the alphabetical blocks. Appending keeps
		/// the numbers of earlier members stable, while inserting above would not.
		/// </summary>
		switch_unavailblereason_userloggedoff,
		switch_unavailblereason_manualidletimer,
		switch_unavailblereason_noanswer,
		switch_unavailblereason_unknown,
		switch_unavailblereason_frommenuorshortcut,
		switch_unavailblereason_lyncbusy,
		mail_memo,
		mail_meeting,
		user_alt_extend,
		user_groupsselect,
		user_settings_layout_exit,
		user_settings_layout_use_exitvalues,
		user_settings_layout_save_exit_values,
		user_settings_layout_startup,
		menu_edit,
		menu_edit_find_available_time,
		menu_edit_refresh,
		menu_edit_selectall,
		menu_edit_unselectall,
		phonemessage_alert_fill_in_red_title,
		settings_administration_connections_discimport,
		settings_administration_connections_discimport_desc,
		settings_button_export,
		settings_button_import,
		settings_connections_autoupdate,
		switch_channel_empty,
		switch_dropdown_available,
		switch_dropdown_logged_off,
		switch_dropdown_notify,
		switch_dropdown_request,
		switch_dropdown_unavailable,
		location_windows_authentification,
		time_settings_colors_default,
		user_settings_shortcuts_time_send_message,

		history_delete_note,
		switch_status_forwardingbusy,
		switch_status_forwardingnoanswer,
		switch_status_forwardingnotreachable,
		switch_status_forwardingselective,
		switch_status_remoteoffice,
		/// <summary>
		/// donotdisturb and dnd are two separate members with separate values, and the same is true
		/// of the cf* short forms next to their long forms.
		/// </summary>
		switch_status_donotdisturb,
		switch_status_cfa,
		switch_status_cfc,
		switch_status_cfb,
		switch_status_cfna,
		switch_status_cfnr,
		switch_status_cfs,
		switch_status_dnd,
		switch_status_ro,
		/// <summary>
		/// These members use camelCase, unlike the snake_case names above. Name-based lookups must
		/// use the exact casing.
		/// </summary>
		licenseVerficationFailed_title,
		licenseVerficationFailed_LicenceExceeded,
		licenseVerficationFailed_badUser,
		licenseVerficationFailed_gateKeeperTimeout,
		licenseVerficationFailed_multiLogout,
		licenseVerfication_Expiring_in_days,

		//Feedbackform
		menu_help_feedback,
		feedbackform_titlebartext,
		feedbackform_introtext,
		feedbackform_feedbackbuttonlabel,
		feedbackform_ratingmissing,
		feedbackform_aboutlabeltext,
		feedbackform_becauselabeltext,
		feedbackform_iwanttosubmit,
		feedbackform_submitstandard,
		feedbackform_submitanonymously,
		feedbackform_organizationalwayssubmitted,
		feedbackform_cancelbuttontext,
		feedbackform_submitbuttontext,
		feedbackform_happytext,
		feedbackform_unhappytext,
		feedbackform_failedpopupboxlabel,
		feedbackform_failedpopupboxtext,
		feedbackform_notifiertitle,
		feedbackform_notifierquestion,
		
		//Contact Card
		contactcard_topbartext,
		contactcard_label_selectcontact,
		contactcard_label_selectshareinfo,
		contactcard_checkbox_officenumber,
		contactcard_checkbox_mobilenumber,
		contactcard_checkbox_email,
		contactcard_button_share,
		contactcard_button_cancel,
		contactcard_gantt_shareuserscontactinfo,
		contactcard_name,
		contactcard_firstname,
		contactcard_lastname,
		contactcard_company,
		contactcard_title,
		contactcard_officenumber,
		contactcard_mobilenumber,
		contactcard_email,
		contactcard_mailsubject,
		contactcard_label_addcontactinfo,
		contactcard_label_addcontactinfowithname,
		contactcard_label_attachment,
		
		//Another view
		servicecenter_reason_codes_window_title,
		servicecenter_reason_codes_accept_button,
		servicecenter_reason_codes_cancel_button,
		servicecenter_reason_codes_standby_label,
		servicecenter_reason_codes_inactive_label,
		servicecenter_reason_codes_queue_label,
		servicecenter_reason_codes_callback_label,
		servicecenter_reason_codes_dialout_label,
		servicecenter_reason_codes_callback_result_tab,
		servicecenter_reason_codes_postponetime_tab,
		servicecenter_reason_codes_tab,
		servicecenter_reason_codes_mark_mail_as_spam,
		servicecenter_reason_codes_resolve_mail,
		servicecenter_reason_codes_postpone_mail,
		
		//Supervisor view
		switch_supervisor_windowtitle,
		switch_supervisor_defaultfilterstring,
		switch_supervisor_filterall,
		switch_supervisor_filteractiveagent,
		switch_supervisor_filtersamequeueagents,
		switch_supervisor_filterinactiveagents,
		switch_supervisor_cannot_logout_agent_active_channel,
		switch_supervisor_columnheadername,
		switch_supervisor_columnheaderstatus,
		switch_supervisor_columnheadertalktime,
		switch_supervisor_columnheaderchannelinfo,
		switch_supervisor_not_allowed,
		switch_supervisor_startspyingbutton,
		switch_supervisor_stopspyingbutton,
		switch_supervisor_listenbutton,
		switch_supervisor_listening,
		switch_supervisor_whisperbutton,
		switch_supervisor_bargeinbutton,
		switch_supervisor_agentviewtitle,
		switch_supervisor_activechannelviewtitle,
		switch_supervisor_cannothearyouwarning,
		switch_supervisor_canhearyouwarning,
		switch_supervior_showofflineagents,
		switch_supervior_loginagent,
		switch_supervior_logoutagent,
		switch_supervisor_youdonthaveaccesstothisfeaturewarning,
		switch_supervisor_youarenotidlewarning,
		switch_supervisor_toolstriptitle,
		
		//System messages
		system_messages_broadcast_title,
		system_messages_multilogin_title,
		system_messages_multilogin_message,
		system_messages_supervisorlogin_title,
		system_messages_supervisorlogin_message,
		system_messages_supervisorlogout_title,
		/// <summary>
		/// The last member has no trailing comma. A new member appended after it needs a comma
		/// added here, and appending at the end is the only place that leaves all existing values
		/// unchanged.
		/// </summary>
		system_messages_supervisorlogout_message

	}

}
