/*
 * Loads and saves a set of registered terminals, choosing for each one the owner id and auth level
 * to use. Registering a terminal hooks its BeforeLoad and BeforeSave events to handlers here.
 * Those handlers ask the endpoint provider for the owner of the terminal's endpoint id, and fall
 * back to a default owner when it has none. Saving can be cancelled per terminal when the stored
 * owner is neither the current user nor a shared owner (-1) that the configurator's auth level
 * covers. Import and Export hand a deserializer or serializer to each serializable terminal, and
 * ConfigSaved fires after each Save call.
 */
using System;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Configuration Manager
    /// Manages different kinds of settings which are saved in the datebase,
    /// the registry or a (de)serializer. The key for saving is the endpoint id.
    /// </summary>
    public class Configurator<T>
    {
        #region Private fields
        private const string logId = "Configurator/Load";
        #endregion

        #region Properties
        public IEndpointHandler<T> EndpointProvider
        {
            get { return endpointprovider; }
        }
        public string UserId
        {
            get { return userId; }
        }
        public AuthLevel AuthLevel
        {
            get { return authlevel; }
        }
        #endregion

        #region Methods
        public Configurator(string userId, AuthLevel authlevel, IEndpointHandler<T> endpointprovider)
        {
            this.userId = userId;
            this.authlevel = authlevel;
            // The default owner starts as the user id and keeps any value later passed to
            // Load(string) or Load(string, coll), so later loads, including the one in
            // RegisterTerminal, use it.
            this._defaultownerid = userId;
            this.endpointprovider = endpointprovider;
            Log.LogOkLowLevel("Configurator", string.Format(
                "Construct: userId = {0}, authlevel = {1}, defaultownerid = {2}",
                userId, authlevel, _defaultownerid));
        }
        public virtual void RegisterTerminal(Terminal<T> terminal)
        {
            // The handlers are attached before the forced load below so that the first load
            // already gets owner information; registering the same terminal twice subscribes twice
            // and lists it twice.
            terminal.BeforeLoad += new TerminalEventHandler<T>(terminal_BeforeLoad);
            terminal.BeforeSave += new TerminalEventHandler<T>(terminal_BeforeSave);

            terminals.Add(terminal);

            // force loading
            terminal.IsLoaded = false;
            terminal.Load();
        }

        /// <summary>
        /// Load all registered terminals uncoditionally
        /// </summary>
        public void Load()
        {
            Load(userId);
        }
        public void Load(string defaultUserId)
        {
            Load(defaultUserId, terminals);
        }
        public void Load(string defaultUserId, IEnumerable<Terminal<T>> coll)
        {
            // This overwrites the stored default owner for all later loads, not just this call.
            this._defaultownerid = defaultUserId;
            Load(coll);
        }
        public void Load(IEnumerable<Terminal<T>> coll)
        {
            foreach (Terminal<T> t in coll)
            {
                Load(t);
            }
        }
        /// <summary>
        /// Load only the passed terminals uncoditionally
        /// </summary>
        /// <param name="terminal"></param>
        public void Load(Terminal<T> terminal)
        {
            // IsLoaded is cleared before Load, as in RegisterTerminal.
            terminal.IsLoaded = false;
            terminal.Load();
        }

        /// <summary>
        /// Save conditional to endpoint id, owner id, authlevels
        /// </summary>
        /// <param name="terminal"></param>
        public void Save(Terminal<T> terminal)
        {
            // The auth-level flag is passed as false, and ConfigSaved is raised even if BeforeSave
            // cancelled this terminal's save.
            terminal.Save(false);
            OnConfigSaved(EventArgs.Empty);
        }
        /// <summary>
        /// Save conditional to endpoint id, owner id, authlevels
        /// </summary>
        /// <param name="authLevelChanged"></param>
        public void Save(bool authLevelChanged)
        {
            foreach (Terminal<T> terminal in terminals)
            {
                // Every registered terminal gets the same flag, and ConfigSaved is raised once,
                // after the loop.
                terminal.Save(authLevelChanged);
            }
            OnConfigSaved(EventArgs.Empty);
        }
        #endregion


        #region Public Events
        /// <summary>
        /// Event ConfigSaved
        /// </summary>
        public event EventHandler ConfigSaved;
        #endregion

        #region Private fields
        /// <summary>
        /// Registered terminals are kept in registration order; Load(), Save(bool), Import and
        /// Export all walk this list.
        /// </summary>
        private List<Terminal<T>> terminals = new List<Terminal<T>>();
        #endregion

        #region Public Methods
        /// <summary>
        /// Import all terminals from Deserializer
        /// </summary>
        /// <param name="deserializer">the Deserializer</param>
        public void Import(IDeserializer deserializer)
        {
            // resolve exceptions here
            foreach (Terminal<T> t in terminals)
            {
                if (t.CanSerialize)
                {
                    // A failure is logged and the loop goes on, so one terminal that throws does
                    // not stop the others from importing.
                    try { t.FromDeserializer(deserializer); }
                    catch (Exception ex) { Log.LogExceptionLowLevel(logId, "Import error: ", ex); }
                }
            }
        }

        /// <summary>
        /// Export all terminals to seriaizer
        /// </summary>
        /// <param name="serializer">the Serializer</param>
        public void Export(ISerializer serializer)
        {
            foreach (Terminal<T> t in terminals)
            {
                if (t.CanSerialize)
                {
                    // Export errors are logged per terminal in the same way, so the serializer may
                    // receive only some terminals.
                    try { t.ToSerializer(serializer); }
                    catch (Exception ex) { Log.LogExceptionLowLevel(logId, "Export error: ", ex); }
                }
            }
        }
        #endregion

        #region Event Handling

        void terminal_BeforeLoad(Terminal<T> sender, TerminalEventArgs e)
        {
            // The provider's default owner is set whether or not an owner is found for this
            // endpoint.
            e.DefaultOwnerId = endpointprovider.DefaultOwner;

            Endpoint<T> owner;
            if (endpointprovider.GetOwner(sender.EndpointId, out owner))
            {
                e.OwnerId = owner.OwnerId.ToString();
                e.AuthLevel = (int)owner.AuthLevel;
                Log.LogOkMiddleLevel(logId, string.Format(
                    "BeforeLoadTerminal owner solved: {0} = {1}/{2}",
                    sender.ToString(), EndpointIdToString(owner.OwnerId), owner.AuthLevel));
            }
            else
            {
                Log.LogOkMiddleLevel(logId, string.Format(
                    "BeforeLoadTerminal default: {0} = {1}",
                    sender.ToString(), UserIdToString(_defaultownerid)));
                // Without an owner, the load uses the stored default owner id and leaves the auth
                // level unset.
                e.OwnerId = _defaultownerid;
            }
        }

        void terminal_BeforeSave(Terminal<T> sender, TerminalEventArgs e)
        {
            Endpoint<T> owner;
            if (endpointprovider.GetOwner(sender.EndpointId, out owner))
            {
                // The owner id is compared as text: owner 42 matches user id "42" but not "042".
                if (owner.OwnerId.ToString() == userId)
                {
                    Log.LogOkMiddleLevel("Configurator/Save", string.Format(
                        "BeforeSaveTerminal owner solved (1): {0} = {1}/{2}",
                        sender.ToString(), EndpointIdToString(owner.OwnerId), owner.AuthLevel));
                    e.OwnerId = owner.OwnerId.ToString();
                    e.AuthLevel = (int)owner.AuthLevel;
                }
                else if (((owner.OwnerId == -1) && (owner.AuthLevel <= authlevel)))
                {
                    // An owner id of -1 is a shared owner, and it may be written only when its
                    // auth level is at or below this configurator's level, by enum order.
                    Log.LogOkMiddleLevel("Configurator/Save", string.Format(
                        "BeforeSaveTerminal owner solved (2): {0} = {1}/{2}",
                        sender.ToString(), EndpointIdToString(owner.OwnerId), owner.AuthLevel));
                    e.OwnerId = owner.OwnerId.ToString();
                    e.AuthLevel = (int)owner.AuthLevel;
                }
                else
                {
                    Log.LogOkMiddleLevel("Configurator/Save", string.Format(
                        "BeforeSaveTerminal cancelled: {0}", sender.ToString()));
                    // Any other owner blocks the save: for example owner 7 when the user id is
                    // "42", or owner -1 with a higher level than the configurator's.
                    e.Cancel = true;
                }
            }
            else
            {
                Log.LogOkMiddleLevel("Configurator/Save", string.Format(
                    "BeforeSaveTerminal default: {0} = {1}",
                    sender.ToString(), UserIdToString(userId)));
                // With no owner found, the save goes to the current user id, not to the default
                // owner used by load.
                e.OwnerId = userId;
            }
        }

        private string UserIdToString(string s)
        {
            int i;
            // Numeric ids are labelled as profiles and others as users: "17" gives "Profile (17)",
            // and "abc" gives "User (abc)".
            if (Int32.TryParse(s, out i))
                return string.Format("Profile ({0})", s);
            else return string.Format("User ({0})", s);
        }
        private string EndpointIdToString(int endpointid)
        {
            // -1 is labelled with the Database owner level and any other id with Profile; this is
            // used only for log text.
            if (endpointid == -1)
                return string.Format("{0} ({1})", OwnerLevel.Database.ToString(), endpointid);
            else
                return string.Format("{0} ({1})", OwnerLevel.Profile.ToString(), endpointid);
        }
        #endregion

        #region Event Invoker
        private void OnConfigSaved(EventArgs e)
        {
            // The event is raised only when it has subscribers.
            if (ConfigSaved != null) ConfigSaved(this, e);
        }
        #endregion
        #region Private fields

        /// <summary>
        /// Provides owners for endpoints
        /// </summary>
        private IEndpointHandler<T> endpointprovider;

        /// <summary>
        /// Used only when loading a terminal whose endpoint has no owner.
        /// </summary>
        private string _defaultownerid;
        private string userId;
        private AuthLevel authlevel;
        #endregion
    }
}
