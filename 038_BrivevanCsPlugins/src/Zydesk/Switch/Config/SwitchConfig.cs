/*
 * Gathers the client's switch settings into one object that implements the switch module's
 * IConfig, and builds the switch branch of the configuration tree. The constructor stores the SQL,
 * ini and conf settings objects it is given and registers endpoint nodes under a new switch node.
 * It then builds the helper objects for each page and prunes nodes according to which licensed
 * feature modules are present. Most IConfig members are explicit interface properties that read
 * through to those settings objects on every access, and a few choose between an ini override and
 * a database value. The listen-greeting checkbox links the tree to the database: each time the
 * configurator raises its visible event the stored value is reloaded, and on apply it is written
 * back and both update events fire.
 */
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Search;
using System;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Plugins.Switch.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    /// <summary>
    /// Explicit members can only be reached through a Brivevan.Cs.Mod.Switch.IConfig reference. The
    /// public properties at the top, XmppAddress, SoftphoneTransport, SetListenGreeting and the two
    /// public events can be reached on the class itself.
    /// </summary>
    public class SwitchConfig : IConfig
    {
        /// <summary>
        /// Tag passed to Log.LogOkLowLevel by SetListenGreeting.
        /// </summary>
        private const string logId = "SwitchConfig";

        #region variables from SQL database
        /// <summary>
        /// These settings objects are kept by reference and read on each property access rather
        /// than copied into fields. A property therefore reports whatever its object holds at call
        /// time, for example after conf_VisibleEvent calls sqlphonesettings.ReadFromDB.
        /// </summary>
        private SQLClientTimerSettings sqlclienttimersettings;
        private SQLGlobalSettings sqlglobalsettings;
        private SQLPhoneSettings sqlphonesettings;
        private IniSettings inisettings;
        private IniSettingsSoftPhone inisettingssoftphone;
        private ZUserSource usersource;
        private ConfSettings confsettings;
        private AudioConfig audioconfig;
        #endregion

        #region terminals
        /// <summary>
        /// Checkbox terminal bound to ConfigIDs.SIPPhone_ListenGreeting on the contactcenter_phone
        /// endpoint. conf_VisibleEvent fills its Value from the database, and conf_Apply reads it
        /// back.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> listenGreetingsBox;
        private Softphone softphone;
        private TargetDevice targetdevice;

        private Shortcuts shortcuts;
        private Ringtone ringtone;
        private FollowMe followme;
        private Lookup lookup;
        private Behaviour behaviour;
        /// <summary>
        /// Stays null unless the Switch_AgentMode module is licensed, so the ActiveCallInfo
        /// property can return null.
        /// </summary>
        private ActiveCallInfo activecallinfo = null;
        /// <summary>
        /// True when either Switch_AgentMode or Switch_AcdAdministrate is licensed. UserMode reads
        /// it, and the constructor uses it to decide whether the lookup node stays.
        /// </summary>
        private bool iscontactcenteragent = false;
        /// <summary>
        /// True only with Switch_AgentMode. UserMode uses it to let the target device's working
        /// mode win over the agent mode.
        /// </summary>
        bool isservicecenter = false;
        private ContactCenter contactCenter;
        private ContactCenterFilters contactCenterFilters;
        private HeadsetGeneralSettings headsetGeneralSettings;
        private Jabra jabra;
        private AudioDevices audioDevices;
        #endregion

        private Version clientversion;
        private string profileID;
        /// <summary>
        /// After construction this holds the Clienttimer_Id from the timer settings, not the
        /// constructor argument, because the constructor assigns it twice.
        /// </summary>
        private int clientTimerID;

        /// <summary>
        /// Holds the ini XmppUsername when that is non-empty, otherwise null.
        /// </summary>
        private string xmppAddress;

        /// <summary>
        /// Read live from confsettings.AutoAnswerKnownCallsOnly.
        /// </summary>
        public bool CheckCallerNumberPick
        {
            get
            {
                return confsettings.AutoAnswerKnownCallsOnly;
            }
        }

        /// <summary>
        /// Returns this instance, so a holder of the concrete class can pass it on as an IConfig.
        /// </summary>
        public IConfig IConfig
        {
            get
            {
                return this;
            }
        }

        public Softphone Softphone
        {
            get
            {
                return softphone;
            }
        }
        public TargetDevice TargetDevice
        {
            get
            {
                return targetdevice;
            }
        }
        public Shortcuts Shortcuts
        {
            get
            {
                return shortcuts;
            }
        }
        public Ringtone Ringtone
        {
            get
            {
                return ringtone;
            }
        }
        public FollowMe FollowMe
        {
            get
            {
                return followme;
            }
        }
        public Lookup Lookup
        {
            get
            {
                return lookup;
            }
        }
        public Behaviour Behaviour
        {
            get
            {
                return behaviour;
            }
        }
        public ActiveCallInfo ActiveCallInfo
        {
            get
            {
                return activecallinfo;
            }
        }
        public ContactCenter ContactCenter
        {
            get
            {
                return contactCenter;
            }
        }
        public ContactCenterFilters ContactCenterFilters
        {
            get
            {
                return contactCenterFilters;
            }
        }
        public HeadsetGeneralSettings HeadsetGeneralSettings
        {
            get
            {
                return headsetGeneralSettings;
            }
        }
        public Jabra Jabra
        {
            get
            {
                return jabra;
            }
        }
        public AudioDevices AudioDevices
        {
            get
            {
                return audioDevices;
            }
        }
        #region methods
        /// <summary>
        /// Builds the tree, the helpers and the module flags in one pass.
        /// sqlclienttimersettings.ClientTimers, usersource.LoggedIn.Loaded and inisettings are
        /// dereferenced here, so a null in any of them throws during construction. Node pruning
        /// runs last because it needs the module flags computed just before it.
        /// </summary>
        public SwitchConfig(
            ConfiguratorController<ConfigEndpoint, ConfigIDs> conf,
            LanguageConfig langconf,
            ConfigurationStructure confstructure,
            ZUserSource usersource,
            AudioConfig audioconfig,
            SQLGlobalSettings sqlglobalsettings,
            SQLPhoneSettings sqlphonesettings,
            IniSettings inisettings,
            IniSettingsSoftPhone inisettingssoftphone,
            ConfSettings confsettings,
            TreeNode presence,
            LicenseModuleMapProvider modulemap,
            Version clientversion,
            MiscData miscdata,
            string profileID,
            int clientTimerID,
            SQLClientTimerSettings sqlclienttimersettings)
        {
            this.usersource = usersource;
            this.sqlglobalsettings = sqlglobalsettings;
            this.sqlphonesettings = sqlphonesettings;
            this.inisettings = inisettings;
            this.inisettingssoftphone = inisettingssoftphone;
            this.confsettings = confsettings;
            this.clientversion = clientversion;
            this.audioconfig = audioconfig;

            // Root of the switch branch, placed under the Base_Interface node and labelled with
            // the SWITCH language entry. Most endpoints below attach to it.
            TreeNode node = conf.RegisterNode(confstructure.Base_Interface, langconf.EntryString(LanguageIdentifiers.SWITCH));
            this.profileID = profileID; 
            this.clientTimerID = clientTimerID;
            this.sqlclienttimersettings = sqlclienttimersettings;

            // Replaces the clientTimerID argument stored two lines above. ClientTimerProfileID
            // therefore reports the Clienttimer_Id from the timer settings.
            this.clientTimerID = sqlclienttimersettings.ClientTimers.Clienttimer_Id;

            // The contact center attributes node is created before the other endpoints because the
            // ACD pages, and without agent mode also the filter and phone pages, hang beneath it.
            // It is removed again near the end when Switch_AcdAdministrate is missing.
            TreeNode qattr = conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.CONTACTCENTERADMIN, "Contact Center"), ConfigEndpoint.CONTACTCENTER_QUEUEATTRIBUTES);

            conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.VOICEMAIL), ConfigEndpoint.VOICEMAIL);
            // Only the label of the KEYBOARD_SHORTCUTS endpoint depends on the module: with
            // Switch_AcdAdministrate it uses SHORTCUTNAMECC (default "Contact Center"), otherwise
            // KEYBOARDSHORTCUTDESC.
            if (modulemap.HasModule(FeatureModule.Switch_AcdAdministrate))
                conf.RegisterEndpointNode(confstructure.Node_Shortcuts, langconf.EntryString(LanguageIdentifiers.SHORTCUTNAMECC, "Contact Center"), ConfigEndpoint.KEYBOARD_SHORTCUTS);
            else
                conf.RegisterEndpointNode(confstructure.Node_Shortcuts, langconf.EntryString(LanguageIdentifiers.KEYBOARDSHORTCUTDESC), ConfigEndpoint.KEYBOARD_SHORTCUTS);
            // A second shortcuts endpoint, registered under the same shortcuts node whether or not
            // the module is present.
            conf.RegisterEndpointNode(confstructure.Node_Shortcuts, langconf.EntryString(LanguageIdentifiers.SHORTCUTS, "Keyboard"), ConfigEndpoint.SHORTCUTS);


            conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.TARGET), ConfigEndpoint.switch_extension);
            // Kept in a variable so the constructor can remove it later when the user is neither
            // agent nor ACD administrator.
            TreeNode qlook = conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.LOOKUP, "Lookup"), ConfigEndpoint.TARGETDEVICE_LOOKUP);
            TreeNode cc = conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.CONTACTCENTER), ConfigEndpoint.contactcenter);
            TreeNode fm = conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.FOLLOWME), ConfigEndpoint.switch_followme);
            conf.RegisterEndpointNode(qattr, langconf.EntryString(LanguageIdentifiers.GENERAL, "General"), ConfigEndpoint.ACDADMINISTRATESTANDARD);
            conf.RegisterEndpointNode(qattr, langconf.EntryString(LanguageIdentifiers.ACDADMISTERQUEUES, "Administrate Queues"), ConfigEndpoint.contactcenter_admin_queues);
            // With agent mode, the filter and phone endpoints attach to the switch root, so they
            // survive when the attributes node is removed. Example: with Switch_AgentMode but no
            // Switch_AcdAdministrate, qattr is removed while the Filters and Phone pages, and with
            // them the listen-greeting checkbox, stay visible.
            if (modulemap.HasModule(FeatureModule.Switch_AgentMode))
            {
                TreeNode acdqu = conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.USEREXTRA, "Active Call Information"), ConfigEndpoint.switch_activecall_info);
                conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.FILTER, "Filters"), ConfigEndpoint.contactcenter_filter);
                conf.RegisterEndpointNode(node, langconf.EntryString(LanguageIdentifiers.PHONE, "Phone"), ConfigEndpoint.contactcenter_phone);
                
            }
            else
            {
                // Without agent mode these pages sit under qattr, so they disappear together with
                // it when Switch_AcdAdministrate is also missing, because TreeNode.Remove takes
                // the node's children with it.
                conf.RegisterEndpointNode(qattr, langconf.EntryString(LanguageIdentifiers.FILTER, "Filters"), ConfigEndpoint.contactcenter_filter);
                conf.RegisterEndpointNode(qattr, langconf.EntryString(LanguageIdentifiers.PHONE, "Phone"), ConfigEndpoint.contactcenter_phone);
            }


            // Created after the contactcenter_phone endpoint has been registered in either branch
            // above. It uses the configurator's StringConfigEntryHandler for its value.
            listenGreetingsBox = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(
                ConfigEndpoint.contactcenter_phone,
                ConfigIDs.SIPPhone_ListenGreeting,
                conf.StringConfigEntryHandler)
            { Desc = langconf.EntryString(LanguageIdentifiers.LISTENGREETING, "Listen greeting") };

            conf.RegisterTerminal(
                ConfigEndpoint.contactcenter_phone,
                listenGreetingsBox);

            // Wires the load and save of the listen-greeting flag. VisibleEvent reloads it from
            // the database and Apply writes it back; see conf_VisibleEvent and conf_Apply.
            conf.VisibleEvent += this.conf_VisibleEvent;
            conf.Apply += this.conf_Apply;

            // Softphone is the only helper built from settings alone, without the configurator or
            // language objects.
            softphone = new Softphone(
                sqlglobalsettings,
                sqlphonesettings,
                inisettingssoftphone);
            
            targetdevice = new TargetDevice(conf, langconf, sqlphonesettings, inisettings, inisettingssoftphone, modulemap);
            lookup = new Lookup(
                conf,
                langconf);

            contactCenter = new ContactCenter(conf, langconf);

                shortcuts = new Shortcuts(conf, langconf, modulemap);
            // The audio helpers are taken from audioconfig rather than built here. The
            // Ringtone-based IConfig properties further down read through this field.
            ringtone = audioconfig.Ringtone;
            followme = new FollowMe(conf, langconf);
            jabra = audioconfig.Jabra;
            headsetGeneralSettings = audioconfig.HeadsetGeneralSettings;
            audioDevices = audioconfig.AudioDevices;
            behaviour = new Behaviour(conf, langconf, modulemap);
            contactCenterFilters = new ContactCenterFilters(conf, langconf);




            // After this block xmppAddress is the ini XmppUsername when that is non-empty and null
            // otherwise. Example: XmppUsername "" gives null, not the SMTP address.
            xmppAddress = usersource.LoggedIn.Loaded.SmtpAddress;
            if (!String.IsNullOrEmpty(inisettings.XmppUsername))
            {
                xmppAddress = inisettings.XmppUsername;
            }
            else
            {
                xmppAddress = null;
            }

            // ActiveCallInfo
            #region ActiveCallInfo
            if (modulemap.HasModule(FeatureModule.Switch_AgentMode))
            {
                // Only built with agent mode; without it the field keeps its null initialiser.
                activecallinfo = new ActiveCallInfo(conf, langconf);
            }
            #endregion ActiveCallInfo
            #region iscontactcenteragent
            // Either module makes the user count as a contact center agent. Example:
            // AcdAdministrate alone sets this flag but leaves isservicecenter false.
            if (modulemap.HasModule(FeatureModule.Switch_AgentMode) ||
                modulemap.HasModule(FeatureModule.Switch_AcdAdministrate))
                iscontactcenteragent = true;
            #endregion iscontactcenteragent
            #region isservicecenter
            if (modulemap.HasModule(FeatureModule.Switch_AgentMode))
                isservicecenter = true;
            #endregion isservicecenter
            #region CanuseACD
            // Without both modules the lookup endpoint node is taken out of the tree.
            if (!iscontactcenteragent)
            {
                qlook.Remove();
            }
            #endregion CanuseACD
            #region CanuseReasonCode
            // Removing the attributes node also removes the ACD general and queue administration
            // pages registered under it, and, without agent mode, the filter and phone pages.
            if (!modulemap.HasModule(FeatureModule.Switch_AcdAdministrate))
            {
                qattr.Remove();
            }
            #endregion CanuseReasonCode

        }

        /// <summary>
        /// Delegates to the Lookup helper built in the constructor.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.AutoLookup
        {
            get
            {
                return lookup.AutoLookup;
            }
        }

        /// <summary>
        /// Delegates to the ContactCenter helper.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.ActivateOnCall
        {
            get
            {
                return contactCenter.ActivateOnCall;
            }
        }

        #region properties
        /// <summary>
        /// The four timeout properties read the ClientTimers record on each access, so a reload of
        /// sqlclienttimersettings shows up without rebuilding this object.
        /// </summary>
        int Brivevan.Cs.Mod.Switch.IConfig.NoAnswerTimeout
        {
            get
            {
                return sqlclienttimersettings.ClientTimers.AnswerTimeout;
            }
        }
        int Brivevan.Cs.Mod.Switch.IConfig.CallOfferTimeout
        {
            get
            {
                return sqlclienttimersettings.ClientTimers.CallOfferTimeout;
            }
        }
        int Brivevan.Cs.Mod.Switch.IConfig.CallbackOfferTimeout
        {
            get
            {
                return sqlclienttimersettings.ClientTimers.CallbackOfferTimeout;
            }
        }
        int Brivevan.Cs.Mod.Switch.IConfig.ReasonCodesTimeout
        {
            get
            {
                return sqlclienttimersettings.ClientTimers.ReasonCodesTimeout;
            }
        }

        /// <summary>
        /// The caller number and display name properties come straight from the SQL phone record,
        /// with separate values for external and internal dialing.
        /// </summary>
        string Brivevan.Cs.Mod.Switch.IConfig.DialCallerNumber
        {
            get
            {
                return sqlphonesettings.SIPPhone.CallerNumber;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.DialCallerNumberIntern
        {
            get
            {
                return sqlphonesettings.SIPPhone.CallerNumberIntern;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.DialDisplayName
        {
            get
            {
                return sqlphonesettings.SIPPhone.DisplayName;
            }
        }
        string Brivevan.Cs.Mod.Switch.IConfig.DialDisplayNameIntern
        {
            get
            {
                return sqlphonesettings.SIPPhone.DisplayNameIntern;
            }
        }
        /// <summary>
        /// A non-null ini host wins over the database value. An empty string from the ini is
        /// non-null, so it would still be returned instead of AmiproxyIP.
        /// </summary>
        String Brivevan.Cs.Mod.Switch.IConfig.AmiProxyIP
        {
            get
            {
                if (inisettings.AmiProxyHost != null)
                { return inisettings.AmiProxyHost; }
                else return sqlglobalsettings.Globals.AmiproxyIP;
            }
        }
        /// <summary>
        /// An ini port counts only when positive. Example: ini 0 or -1 falls back to
        /// Globals.AmiproxyPort, while ini 5038 is returned as is.
        /// </summary>
        int Brivevan.Cs.Mod.Switch.IConfig.AmiProxyPort
        {
            get
            {
                if (inisettings.AmiProxyPort > 0)
                { return inisettings.AmiProxyPort; }
                else return sqlglobalsettings.Globals.AmiproxyPort;
            }
        }
        /// <summary>
        /// Identity values come from the logged-in user record loaded by usersource.
        /// </summary>
        String Brivevan.Cs.Mod.Switch.IConfig.UserName
        {
            get
            {
                return usersource.LoggedIn.Loaded.Dn;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.DisplayName
        {
            get
            {
                return usersource.LoggedIn.Loaded.DisplayName;
            }
        } // String DisplayName
        /// <summary>
        /// These three values come from the TargetDevice helper rather than directly from the
        /// settings objects.
        /// </summary>
        String Brivevan.Cs.Mod.Switch.IConfig.SipTrunk
        {
            get
            {
                return targetdevice.Siptrunk;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.Extension
        {
            get
            {
                return targetdevice.Extension;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.ExtensionPrefix
        {
            get
            {
                return targetdevice.ExtensionPrefix;
            }
        }
        /// <summary>
        /// Mobile trunk and extension are read from the SQL phone record, not from TargetDevice.
        /// </summary>
        String Brivevan.Cs.Mod.Switch.IConfig.MobileSiptrunk
        {
            get
            {
                return sqlphonesettings.SIPPhone.MobileSiptrunk;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.MobileExtension
        {
            get
            {
                return sqlphonesettings.SIPPhone.MobileExtension;
            }
        }
        /// <summary>
        /// Prefixes and trunks shared by all users come from the global SQL settings.
        /// </summary>
        String Brivevan.Cs.Mod.Switch.IConfig.ExternalPrefix
        {
            get
            {
                return sqlglobalsettings.Globals.ExternalPrefix;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.ExternalSiptrunk
        {
            get
            {
                return sqlglobalsettings.Globals.ExternalSiptrunk;
            }
        }

        String Brivevan.Cs.Mod.Switch.IConfig.LyncVoicemailSipstrunk
        {
            get
            {
                return sqlglobalsettings.Globals.LyncVoicemailSiptrunk;
            }
        }

        String Brivevan.Cs.Mod.Switch.IConfig.InternalPrefix
        {
            get
            {
                return sqlglobalsettings.Globals.InternalPrefix;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.SmtpAddress
        {
            get
            {
                return usersource.LoggedIn.Loaded.SmtpAddress;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.LyncSipUri
        {
            get
            {
                return usersource.LoggedIn.Loaded.LyncSipUri;
            }
        }
        /// <summary>
        /// Public rather than explicit; returns the value fixed at construction, so later ini
        /// changes are not seen here.
        /// </summary>
        public String XmppAddress
        {
            get
            {
                return xmppAddress;
            }
        }
        bool Brivevan.Cs.Mod.Switch.IConfig.InternAlwaysUseANumber
        {
            get
            {
                return sqlglobalsettings.Globals.InternAlwaysUseANumber;
            }
        }
        bool Brivevan.Cs.Mod.Switch.IConfig.ExternAlwaysUseANumber
        {
            get
            {
                return sqlglobalsettings.Globals.ExternAlwaysUseANumber;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.InternalSiptrunk
        {
            get
            {
                return sqlglobalsettings.Globals.InternalSiptrunk;
            }
        }
        /// <summary>
        /// Only a pure ACD administrator is forced into agent mode. Example: AcdAdministrate
        /// without AgentMode gives ContactCenterAgent; AgentMode, or neither module, returns
        /// targetdevice.WorkingMode.
        /// </summary>
        SwitchUserMode Brivevan.Cs.Mod.Switch.IConfig.UserMode
        {
            get
            {
                if (!isservicecenter && iscontactcenteragent)
                { return SwitchUserMode.ContactCenterAgent; }
                else
                    return targetdevice.WorkingMode;
            }
        }
        bool Brivevan.Cs.Mod.Switch.IConfig.AllowForwardTo
        {
            get
            {
                return targetdevice.HideSetOwnForward;
            }
        }
        
            /// <summary>
            /// Each forwarded event below uses its own lock: _lock for ShowAllQueuesFilterOnUpdate
            /// and objLock for ShowSameQueuesOnlyOnUpdate.
            /// </summary>
            private object _lock = new object();
        private object objLock = new object();
        /// <summary>
        /// Raised by SetListenGreeting with ListenGreetingsEventArgs carrying the new flag.
        /// </summary>
        public event EventHandler ListenGreetingsUpdated;

        /// <summary>
        /// Writes the flag for the logged-in user through sqlphonesettings. It then updates the
        /// cached SIPPhone.ListenGreeting so that GreetingListen returns the new value without a
        /// database read. Subscribers are notified last.
        /// </summary>
        public void SetListenGreeting(bool listenGreeting)
        {
            Log.LogOkLowLevel(logId, $"SetListenGreeting = {listenGreeting}");

            this.sqlphonesettings.SetListenGreeting(this.usersource.LoggedIn.Loaded, listenGreeting);
            this.sqlphonesettings.SIPPhone.ListenGreeting = listenGreeting;

            // With no subscribers the null-conditional call does nothing.
            this.ListenGreetingsUpdated?.Invoke(this, new ListenGreetingsEventArgs() { listenGreeting = listenGreeting });
        }

        /// <summary>
        /// Runs on every configurator apply. It writes the checkbox value even if unchanged and
        /// then always raises ShowQueueWarningOnUpdate.
        /// </summary>
        private void conf_Apply(object sender, EventArgs e)
        {
            this.SetListenGreeting(listenGreetingsBox.Value);
            this.SetShowWarningMessage();
        }

        /// <summary>
        /// Raises ShowQueueWarningOnUpdate with EventArgs.Empty, regardless of whether any setting
        /// changed.
        /// </summary>
        void SetShowWarningMessage()
        {
            this.ShowQueueWarningOnUpdate?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Rereads the phone settings before the page shows, so the checkbox reflects the stored
        /// value. Any unapplied checkbox change from an earlier visit is overwritten.
        /// </summary>
        private void conf_VisibleEvent(object sender, EventArgs e)
        {
            this.sqlphonesettings.ReadFromDB(this.usersource.LoggedIn.Loaded);

            // Set config listenGreetingsBox to sqlListenGreeting value
            this.listenGreetingsBox.Value = this.sqlphonesettings.SIPPhone.ListenGreeting;
        }

        /// <summary>
        /// Defaults to true when the ini does not define the setting at all. An ini value of false
        /// still returns false.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.NotifyIncommingChannel
        {
            get
            {
                if (inisettings.HasNotifyIncommingChannel)
                {
                    return (inisettings.NotifyIncommingChannel);
                }
                else return true;
            }
        }

        /// <summary>
        /// HasVisualizeNotifyingChannels chooses the source, so an ini false still overrides a
        /// confsettings true.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.VisualizeNotifyingChannels
        {
            get
            {
                //
                // check inisettings first, since they should be available by default
                // but since DPD-1113
                //
                if (inisettings.HasVisualizeNotifyingChannels)
                {

                    return inisettings.VisualizeNotifyingChannels;
                }
                else return confsettings.VisualizeNotifyingChannels;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.ForceTargetFormatterOnSiptrunkExtension
        {
            get
            {
                return confsettings.ForceTargetFormatterOnSiptrunkExtension;
            }
        }

        FwdBreakthroughMethod Brivevan.Cs.Mod.Switch.IConfig.ForwardBreakthroughMethod
        {
            get
            {
                return confsettings.ForwardBreakthroughMethod;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.UseExtensionAsNonPrimaryPBX
        {
            get
            {
                return sqlphonesettings.SIPPhone.UseExtensionAsNonPrimaryPBX;
            }
        }
        bool Brivevan.Cs.Mod.Switch.IConfig.IsUsingInternalPhone
        {
            get
            {
                return sqlphonesettings.SIPPhone.isUsingInternalPhone;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.IsUsingBroadTouchPhone
        {
            get
            {
                return sqlphonesettings.SIPPhone.isUsingBroadToucPhone;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.IsUsingLyncPhone
        {
            get
            {
                return sqlphonesettings.SIPPhone.isUsingLyncPhone;
            }
        }

        /// <summary>
        /// Constant false; no settings object is consulted.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.ContactCenterAllowCallbackRedial
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Clienttimer_Id taken from the timer settings in the constructor.
        /// </summary>
        int Brivevan.Cs.Mod.Switch.IConfig.ClientTimerProfileID
        {
            get
            {
                return this.clientTimerID; ;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.ProfileID
        {
            get
            {
                return this.profileID;
            }
        }

        /// <summary>
        /// Formats the stored Version, for example 2.5.1 gives "2.5.1". A null clientversion would
        /// throw here.
        /// </summary>
        string Brivevan.Cs.Mod.Switch.IConfig.ClientVersion
        {
            get
            {
                return this.clientversion.ToString();
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.DialMOH
        {
            get
            {
                return sqlglobalsettings.Globals.DialMOH;
            }
        }
        string Brivevan.Cs.Mod.Switch.IConfig.DialLanguage
        {
            get
            {
                return sqlglobalsettings.Globals.DialLanguage;
            }
        }
        bool Brivevan.Cs.Mod.Switch.IConfig.DoCallOffer
        {

            get
            {
                return sqlphonesettings.SIPPhone.DoCallOffer;
            }
        }
        /// <summary>
        /// The same cached field that SetListenGreeting updates and conf_VisibleEvent reloads.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.GreetingListen
        {
            get
            {
                return sqlphonesettings.SIPPhone.ListenGreeting;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.GreetingFile
        {
            get
            {
                return sqlphonesettings.SIPPhone.GreetingFile;
            }
        }
        /// <summary>
        /// The chat limits for idle and busy states are read from the SQL phone record on each
        /// access.
        /// </summary>
        int Brivevan.Cs.Mod.Switch.IConfig.MaxChatsOnIdle
        {
            get
            {
                return sqlphonesettings.SIPPhone.MaxChatsOnIdle;
            }
        }
        int Brivevan.Cs.Mod.Switch.IConfig.MaxChatsOnBusy
        {
            get
            {
                return sqlphonesettings.SIPPhone.MaxChatsOnBusy;
            }
        }
        string Brivevan.Cs.Mod.Switch.IConfig.EmailSignature
        {
            get
            {
                return sqlglobalsettings.Globals.EmailSignature;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.PersonalQueueName
        {
            get
            {
                return sqlglobalsettings.Globals.PersonalQueueName;
            }
        }
        String Brivevan.Cs.Mod.Switch.IConfig.PersonalQueueNumber
        {
            get
            {
                return sqlglobalsettings.Globals.PersonalQueueNumber;
            }
        }
        bool Brivevan.Cs.Mod.Switch.IConfig.RedirectPersonal
        {
            get
            {
                return sqlglobalsettings.Globals.RedirectPersonal;
            }
        }
        /// <summary>
        /// True only when both conditions hold. Example: number "200" with RedirectPersonal false
        /// gives false; an empty number gives false whatever the flag.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.HasPersonalQueue
        {
            get
            {
                return !String.IsNullOrEmpty(sqlglobalsettings.Globals.PersonalQueueNumber) && (sqlglobalsettings.Globals.RedirectPersonal);
            }
        }
        /// <summary>
        /// Casts the stored integer to SipTrunkMode. The cast accepts any integer, including values
        /// with no named member.
        /// </summary>
        SipTrunkMode Brivevan.Cs.Mod.Switch.IConfig.SiptrunkModeID
        {
            get
            {
                return (SipTrunkMode)sqlglobalsettings.Globals.SiptrunkModeID;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.HeadsetMuteHoldsCall
        {
            get
            {
                return confsettings.HeadsetMuteHoldsCall;
            }
        }

        string[] Brivevan.Cs.Mod.Switch.IConfig.LogoutReasonCodes
        {
            get
            {
                return confsettings.LogoutReasonCodes;
            }
        }

        string[] Brivevan.Cs.Mod.Switch.IConfig.StandbyReasonCodes
        {
            get
            {
                return confsettings.StandbyReasonCodes;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.StandbyHeadsetReasoncode
        {
            get
            {
                return confsettings.StandbyHeadsetReasonCode;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.StandbyHeadsetAlwaysUseHeadsetReasonCode
        {
            get
            {
                return confsettings.StandbyHeadsetAlwaysUseHeadsetReasonCode;
            }
        }

        /// <summary>
        /// The three ringtone properties go through the Ringtone property, which is the object
        /// taken from audioconfig at construction.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.NotifyRingOnEnqueueud
        {
            get
            {
                return Ringtone.NotifyRingOnEnqueued;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.PlayIfMoreCallsInQueue
        {
            get
            {
                return Ringtone.PlayIfMoreCallsInQueue;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.PlayWheneverNewCall
        {
            get
            {
                return Ringtone.PlayWheneverNewCall;
            }
        }


        /// <summary>
        /// Raised from SetShowWarningMessage on every apply.
        /// </summary>
        public event EventHandler ShowQueueWarningOnUpdate;

        /// <summary>
        /// Reads the Value of the Behaviour helper's ShowQueueWarning entry at call time.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.ShowQueueWarning
        {
            get
            {
                return this.behaviour.ShowQueueWarning.Value;
            }
        }

        /// <summary>
        /// Constant false; no settings object is consulted.
        /// </summary>
        bool Brivevan.Cs.Mod.Switch.IConfig.FedarateAgentStateToLync
        {
            get
            {
                return false;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.ShowAllQueuesFilter
        {
            get
            {
                return this.contactCenterFilters.ShowAllQueuesFilter;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.ShowSameQueuesOnly
        {
            get
            {
                return this.contactCenterFilters.ShowSameQueuesOnly;
            }
        }

        bool Brivevan.Cs.Mod.Switch.IConfig.RemoveAdministrateQueues
        {
            get
            {
                return contactCenter.RemoveAdministrateQueues;
            }
        }

        /// <summary>
        /// Subscribers attach to contactCenterFilters.OnUpdate, so the helper, not this class,
        /// raises the event. Removal must use the same delegate to detach.
        /// </summary>
        event EventHandler Brivevan.Cs.Mod.Switch.IConfig.ShowAllQueuesFilterOnUpdate
        {
            add
            {
                lock (_lock)
                {
                    this.contactCenterFilters.OnUpdate += value;
                }
            }
            remove
            {
                lock (_lock)
                {
                    this.contactCenterFilters.OnUpdate -= value;
                }
            }
        }

        /// <summary>
        /// Forwards to contactCenterFilters.OnUpdateSameQueueOnly under its own lock, in the same
        /// way as the event above.
        /// </summary>
        event EventHandler Brivevan.Cs.Mod.Switch.IConfig.ShowSameQueuesOnlyOnUpdate
        {
            add
            {
                lock (objLock)
                {
                    this.contactCenterFilters.OnUpdateSameQueueOnly += value;
                }
            }
            remove
            {
                lock (objLock)
                {
                    this.contactCenterFilters.OnUpdateSameQueueOnly -= value;
                }
            }
        }

        /// <summary>
        /// Public rather than explicit; reads the transport from the global SQL settings on each
        /// access.
        /// </summary>
        public SoftphoneTransport SoftphoneTransport
        {
            get
            {
                return this.sqlglobalsettings.Globals.SoftphoneServerTransport;
            }
        }

        /// <summary>
        /// The remaining properties read the SQL phone record live; they return whatever ReadFromDB
        /// last loaded.
        /// </summary>
        PhoneTypeId Brivevan.Cs.Mod.Switch.IConfig.PhoneTypeId
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.PhoneTypeId;
            }
        }

        Brivevan.Cs.Lib.Data.VoiceType Brivevan.Cs.Mod.Switch.IConfig.VoiceType
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.DefaultVoiceHandler;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.BroadworksExtension
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.BroadworksExtension;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.LyncVoiceExtension
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.LyncVoiceExtension;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.LyncChatExtension
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.LyncChatExtension;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.XmppExtension
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.XmppExtension;
            }
        }

        /// <summary>
        /// Read from the SQL phone record, while XmppAddress comes from the ini file.
        /// </summary>
        string Brivevan.Cs.Mod.Switch.IConfig.XmppPassword
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.XmppPassword;
            }
        }

        string Brivevan.Cs.Mod.Switch.IConfig.SwitchExtension
        {
            get
            {
                return this.sqlphonesettings.SIPPhone.SwitchExtension;
            }
        }

        #endregion
        #endregion
    }
}
