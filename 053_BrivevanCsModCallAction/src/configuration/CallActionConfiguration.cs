/*
 * Keeps a call-action configuration as a WinForms TreeView of typed nodes, each node's control
 * holding that node's settings, together with a static table of language texts used for captions
 * and messages. The constructor installs the language map first and then builds the default tree,
 * so the default captions come from the new texts. Lookups walk the whole tree depth first, parent
 * before children. Validation and the log settings read back from the node controls. Listeners are
 * told to reload through the RestartListners event. The language map is static, so all instances
 * share one table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction.configuration.controls;

namespace Brivevan.Cs.Mod.CallAction.configuration
{
    /// <summary>
    /// Has the same shape as EventHandler: the sender and an EventArgs.
    /// </summary>
    public delegate void CallActionConfigEventHandler(object o, EventArgs e);

    /// <summary>
    /// Authorisation levels, with the same names and values as Brivevan.Cs.Lib.Configuration's
    /// AuthLevel, since the two are converted into each other by name.
    /// </summary>
    public enum AuthLevel
    {
        NULL = 0,
        /// <summary>
        /// Several names share one value, such as the six names of 1 and the four of 100. Parsing
        /// any of those names gives the right value, but Enum.ToString on such a value may return
        /// any of its names, so converting by name can change the name while keeping the level.
        /// </summary>
        DefaultUser = 1,
        Administrator = 100,
        Default = DefaultUser,
        User = DefaultUser,
        USER = DefaultUser,
        AUTHORIZED = DefaultUser,
        General = DefaultUser,
        /// <summary>
        /// "Level or above" compares these numbers: Agent 10, Operator 20, Supervisor 50,
        /// Administrator 100, MsSql 1000. An Operator therefore meets an Agent-owned endpoint but
        /// not a Supervisor-owned one.
        /// </summary>
        Agent = 10,
        Operator = 20,
        Supervisor = 50,
        ALAdmin = Administrator,
        SUPER_ADMINISTRATOR = Administrator,
        CRIT = Administrator,
        MsSql = 1000
    }

    /// <summary>
    /// Tells and sets who owns a configuration endpoint: only users of that level or above change it.
    /// </summary>
    public interface IEndpointHandler<TEndpoint>
    {
        AuthLevel GetOwner(TEndpoint endpoint);
        void SetOwner(TEndpoint endpoint, AuthLevel authlevel);
    }

    /// <summary>
    /// Settings of the separate call-action log.
    /// </summary>
    public class LogSettings
    {
        public bool Enabled { get; set; }
        public string FilePath { get; set; } = "";
        /// <summary>
        /// GetLogSettings keeps these defaults, 1024 KB and 5 files, whenever the stored value is
        /// missing, not a number, or not above zero.
        /// </summary>
        public int MaxLogSizeKb { get; set; } = 1024;
        public int NumberOfLogFiles { get; set; } = 5;
    }

    /// <summary>
    /// A call-action configuration: the tree of settings and of the actions run on each call
    /// event, the language of its texts, and its checks.
    /// </summary>
    public class CallActionConfiguration
    {
        /// <summary>
        /// Each token is a key of languageMap. The lower-case names at the end are aliases with the
        /// same values, so callaction_url_not_valid and L_URL_INVALID read the same entry.
        /// </summary>
        public enum LanguageTokens
        {
            L_OK,
            L_CANCEL,
            L_APPLY,
            L_DEFAULT,
            L_CREATE,
            L_DELETE,
            L_NEW_PROFILE_NAME,
            L_SELECT_PROFILE,
            L_VERSION,
            L_CALL_ACTION,
            L_GENERAL_SETTINGS,
            L_MISC_SETTINGS,
            L_MISC_SETTINGS_TRANSFORM_CALLS,
            L_LOG_SETTINGS,
            L_LOG_SETTINGS_ENABLE_LOG,
            L_LOG_SETTINGS_NR_OF_LOG_FILES,
            L_LOG_SETTINGS_MAX_LOG_SIZE,
            L_LOG_SETTINGS_BROWSE,
            L_LOG_SETTINGS_LOG_FILE_PATH,
            L_LOG_SETTINGS_LOG_FILE_PATH_INVALID,
            L_LOG_SETTINGS_MAX_LOG_SIZE_INVALID,
            L_LOG_SETTINGS_NR_OF_LOG_FILES_INVALID,
            L_DEVICE_SETTINGS,
            L_BLACKLIST_SETTINGS,
            L_BLACKLIST_SETTINGS_BLACKLIST_FILE_PATH,
            L_BLACKLIST_SETTINGS_BLACKLISTED_NUMBERS,
            L_NUMBER_TRANSLATION_SETTINGS,
            L_NUMBER_TRANSLATION_SETTINGS_TEST_ALL_REGEX,
            L_NUMBER_TRANSLATION_SETTINGS_TEST_ALL_REGEX_FAILED_VALIDATION,
            L_NUMBER_TRANSLATION_SETTINGS_CREATE_TRANSLATION,
            L_NUMBER_TRANSLATION_SETTINGS_REMOVE_TRANSLATION,
            L_NUMBER_TRANSLATION_SETTINGS_MULTI_REGEX_TEST_DIALOG,
            L_NUMBER_TRANSLATION_SETTINGS_REGEX_TEST_DIALOG,
            L_NUMBER_ORIGIN_SETTINGS,
            L_NUMBER_ORIGIN_SETTINGS_ORIGIN_MATCH,
            L_NUMBER_ORIGIN_SETTINGS_TEST_NUMBER_MATCHES,
            L_NUMBER_ORIGIN_SETTINGS_NUMBER_LIST,
            L_NUMBER_ORIGIN_SETTINGS_CREATE_REGEX_MATCH,
            L_NUMBER_ORIGIN_SETTINGS_REMOVE_REGEX_MATCH,
            L_NUMBER_ORIGIN_SETTINGS_REGEX_SETTINGS,
            L_NUMBER_ORIGIN_SETTINGS_TEST_REGEX,
            L_NUMBER_ORIGIN_SETTINGS_NUMBER_REGEX_MATCH,
            L_NUMBER_ORIGIN_SETTINGS_NUMBER_REGEX_MATCH_INVALID,
            L_NUMBER_ORIGIN_SETTINGS_NUMBER_REGEX_REPLACE_INVALID,
            L_EVENT_ACTION_SETTINGS,
            L_EVENT_ACTION_SETTINGS_CREATE_ACTION,
            L_EVENT_ACTION_SETTINGS_REMOVE_ACTION,
            L_EVENT_ACTION_SETTINGS_ACTIVE_CALL_ORIGINS,
            L_EVENT_ACTION_SETTINGS_ACTIVE_CALL_TYPES,
            L_EVENT_ACTION_SETTINGS_ALLOWED_PARAMETERS,
            L_EVENT_ACTION_SETTINGS_BALLOON_ACTION,
            L_EVENT_ACTION_SETTINGS_BALLOON_POPUP_TEXT,
            L_EVENT_ACTION_SETTINGS_BALLOON_POPUP_SETTINGS,
            L_EVENT_ACTION_SETTINGS_URL_DEFAULT_BROWSER_ACTION,
            L_EVENT_ACTION_SETTINGS_URL,
            L_EVENT_ACTION_SETTINGS_URL_DEFAULT_BROWSER_SETTINGS,
            L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_ACTION,
            L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_REUSE_BROWSER,
            L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_SETTINGS,
            L_EVENT_ACTION_SETTINGS_RUNAUTO_ACTION,
            L_EVENT_ACTION_SETTINGS_RUNAUTO_SETTINGS,
            L_EVENT_ACTION_SETTINGS_RUNAUTO_COMMAND,
            L_EVENT_ACTION_SETTINGS_RUNAUTO_COMMAND_INVALID,
            L_EVENT_INCOMING_CALL_SETTINGS,
            L_EVENT_PICKUP_CALL_SETTINGS,
            L_EVENT_OUTGOING_CALL_SETTINGS,
            L_EVENT_HOLD_CALL_SETTINGS,
            L_EVENT_RESUME_CALL_SETTINGS,
            L_EVENT_ENDING_CALL_SETTINGS,
            L_CONFIG_ERROR,
            L_URL_INVALID,
            L_URL_NOT_SPECIFIED,
            L_RUNTIME_ERROR,
            L_RUNAUTO_LOAD_ERROR,
            L_NO_PROFILE_AVAILABLE,
            L_CONFIG_SAVE_ERROR,
            L_CONFIG_LOAD_ERROR,
            L_DEFAULT_CONFIG_LOAD_ERROR,
            L_LOAD_DEFAULT_SETTINGS_ERROR,
            L_CONFIG_NOT_VALID_ERROR,
            L_CONFIG_VERYFY_DELETE_PROFIE,
            L_CONFIG_DELETE_ERROR,
            L_PROFILE_ALLREADY_EXISTS,
            L_PROFILE_ALLREADY_EXISTS_AT_PATH,
            L_CREATE_PROFILE_ERROR,
            L_DEFAULT_PROFILE_NOT_EXISTS_NEW_GENERATED,
            L_EVENT_ACTION_SETTINGS_BALLOON_MESSAGE_INVALID,
            L_EVENT_ACTION_SETTINGS_PARAMETER_TAG_INVALID,
            L_EVENT_ACTION_SETTINGS_PARAMETER_TAG_COUNT_INVALID,
            L_URL_NAVIGATE_ERROR,
            L_CALLERLOOKUP_SETTINGS,
            L_EVENT_ACTION_SETTINGS_ONLY_MATCHED_CALLER_LOOKUP,
            L_CALLERLOOKUP_SETTINGS_CALLER_LOOKUP_FILE_PATH,
            callaction_ask_for_confirmation,
            callaction_confirmation_message,
            callaction_local_browser_no_support_html5,
            // The same tokens under the names of the language entries they are filled from.
            callaction_config_error = L_CONFIG_ERROR,
            callaction_url_not_valid = L_URL_INVALID,
            callaction_url_not_specified = L_URL_NOT_SPECIFIED,
            callaction_url_navigate_error = L_URL_NAVIGATE_ERROR,
            callaction_runtime_error = L_RUNTIME_ERROR,
            callaction_log_settings = L_LOG_SETTINGS,
            callaction_device_settings = L_DEVICE_SETTINGS,
            callaction_blacklist_settings = L_BLACKLIST_SETTINGS,
            callaction_callerlookup_settings = L_CALLERLOOKUP_SETTINGS,
            callaction_event_action_settings_url = L_EVENT_ACTION_SETTINGS_URL,
            callaction_event_action_settings_only_matched_caller_lookup = L_EVENT_ACTION_SETTINGS_ONLY_MATCHED_CALLER_LOOKUP,
            callaction_event_action_settings_allowed_parameters = L_EVENT_ACTION_SETTINGS_ALLOWED_PARAMETERS,
            callaction_event_action_settings_active_call_types = L_EVENT_ACTION_SETTINGS_ACTIVE_CALL_TYPES,
            callaction_event_action_settings_active_call_origins = L_EVENT_ACTION_SETTINGS_ACTIVE_CALL_ORIGINS,
            callaction_event_action_settings_url_default_browser_settings = L_EVENT_ACTION_SETTINGS_URL_DEFAULT_BROWSER_SETTINGS,
            callaction_event_action_settings_url_local_browser_settings = L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_SETTINGS,
            callaction_event_action_settings_url_local_browser_reuse_browser = L_EVENT_ACTION_SETTINGS_URL_LOCAL_BROWSER_REUSE_BROWSER,
        }

        /// <summary>
        /// Static, so every configuration shares it; a constructor given a non-null map replaces it
        /// for all of them.
        /// </summary>
        private static Dictionary<LanguageTokens, string> languageMap = new Dictionary<LanguageTokens, string>();

        /// <summary>
        /// The text of a token in the current language; the token's name when there is none.
        /// </summary>
        public static string GetLanguageEntry(LanguageTokens token)
        {
            // The fallback happens for a missing token and also for an empty text. For example,
            // L_OK with no entry returns "L_OK". For an aliased value, the returned name may be
            // either alias.
            return languageMap.TryGetValue(token, out string text) && !string.IsNullOrEmpty(text) ? text : token.ToString();
        }

        /// <summary>
        /// Raised when the configuration changed and the running actions must reload it.
        /// </summary>
        public event CallActionConfigEventHandler RestartListners;

        /// <summary>
        /// Serves only as the container of the node tree; it is never shown from here.
        /// </summary>
        protected readonly TreeView tree = new TreeView();

        /// <summary>
        /// The top nodes: settings, number rules and the call events with their actions.
        /// </summary>
        public TreeNodeCollection ConfigurationNodeCollection => tree.Nodes;

        public CallActionConfiguration(Dictionary<LanguageTokens, string> tokenmap)
        {
            // A null map keeps the table already in place instead of clearing it.
            if (tokenmap != null)
                languageMap = tokenmap;
            LoadDefaults();
        }

        /// <summary>
        /// The settings a new profile starts with: empty lists and no action on any event.
        /// </summary>
        public void LoadDefaults()
        {
            // Clearing first keeps a second call from adding a second set of top nodes.
            tree.Nodes.Clear();
            // Only this root takes its caption from the language table; the six event nodes below
            // are captioned with their type names.
            JaldeRaTreeNode events = new JaldeRaTreeNode(JaldeRaTreeNodeType.EventActions, GetLanguageEntry(LanguageTokens.L_EVENT_ACTION_SETTINGS));
            foreach (JaldeRaTreeNodeType type in new[] { JaldeRaTreeNodeType.IncomingCall, JaldeRaTreeNodeType.PickupCall, JaldeRaTreeNodeType.OutgoingCall,
                JaldeRaTreeNodeType.HoldCall, JaldeRaTreeNodeType.ResumeCall, JaldeRaTreeNodeType.EndingCall })
                events.Nodes.Add(new EventTreeNode(type));
            // Every default node has its own type. This lets Node<T> and EventNode find exactly
            // one match each, in this order: log, device, blacklist, caller lookup, translation,
            // origin, events.
            tree.Nodes.AddRange(new TreeNode[] { new LogTreeNode(false, true), new DeviceTreeNode(), new BlackListTreeNode(), new CallerLookupTreeNode(),
                new NumberTranslationTreeNode(), new NumberOriginTreeNode(), events });
        }

        /// <summary>
        /// Yields the nodes parent first, then each child subtree in order, so a node always comes
        /// before its descendants.
        /// </summary>
        public IEnumerable<JaldeRaTreeNode> AllNodes()
        {
            return All(tree.Nodes);
        }

        private static IEnumerable<JaldeRaTreeNode> All(TreeNodeCollection nodes)
        {
            // OfType skips any node that is not a JaldeRaTreeNode, and the walk never enters that
            // node's children.
            foreach (JaldeRaTreeNode node in nodes.OfType<JaldeRaTreeNode>())
            {
                yield return node;
                foreach (JaldeRaTreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        public T Node<T>() where T : JaldeRaTreeNode
        {
            // Takes the first match in that parent-first order; returns null when no node has the
            // type.
            return AllNodes().OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The event node for a call event; null when the configuration has none.
        /// </summary>
        public EventTreeNode EventNode(JaldeRaTreeNodeType type)
        {
            // Matches on Type, not on the caption. In the default tree, HoldCall finds the fourth
            // child of the event root.
            return AllNodes().OfType<EventTreeNode>().FirstOrDefault(n => n.Type == type);
        }

        /// <summary>
        /// True when every node's settings pass their control's checks.
        /// </summary>
        public bool ValidateConfiguration()
        {
            // Nodes without a control count as valid, and an empty tree is valid. The check stops
            // at the first failing node in walk order and logs only that node's type.
            foreach (JaldeRaTreeNode node in AllNodes())
            {
                if (node.Control != null && !node.Control.ValidateContents())
                {
                    Logger.WriteToLog("Configuration not valid at " + node.Type, Logger.LogLevel.Warning);
                    return false;
                }
            }
            return true;
        }

        public LogSettings GetLogSettings()
        {
            LogSettings settings = new LogSettings();
            LogTreeNode node = Node<LogTreeNode>();
            // With no log node or no control, the result is the all-default settings: disabled,
            // empty path, 1024 KB, 5 files.
            if (node?.Control == null)
                return settings;
            Dictionary<string, string> data = node.Control.GetData();
            // TryParse leaves enabled false for a missing or non-boolean value, so only "true" in
            // any case turns logging on.
            bool.TryParse(Value(data, logControlTags.EnableLogging), out bool enabled);
            settings.Enabled = enabled;
            settings.FilePath = Value(data, logControlTags.LogFilePath);
            // "2048" sets 2048 KB, while "0", "-5" or "abc" keep 1024; the number of log files
            // follows the same rule.
            if (int.TryParse(Value(data, logControlTags.MaxLogSize), out int size) && size > 0)
                settings.MaxLogSizeKb = size;
            if (int.TryParse(Value(data, logControlTags.NumberOfLogFiles), out int files) && files > 0)
                settings.NumberOfLogFiles = files;
            return settings;
        }

        private static string Value(Dictionary<string, string> data, object tag)
        {
            // Controls key their data by the tag enum's name, so the tag is turned into its name
            // before the lookup.
            return data.TryGetValue(tag.ToString(), out string value) ? value : "";
        }

        protected void OnRestartListners(EventArgs e)
        {
            // The null check makes raising the event harmless when no listener is attached.
            RestartListners?.Invoke(this, e);
        }
    }
}
