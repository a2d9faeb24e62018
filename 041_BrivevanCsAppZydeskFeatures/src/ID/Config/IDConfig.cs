/*
 * Defines the ID lookup settings and exposes them through the ID module's IConfig interface. The
 * constructor creates five setting controls, labels them with language texts and puts them in one
 * group. It registers them with the configurator, together with an endpoint node under the
 * administration branch. The interface properties read the controls' current values, while
 * ExternalIDSecure and ExternalIDHost come straight from the configuration reader.
 */
using System;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.ID.Config
{
    public class IDConfig : Mod.ID.IConfig
    {
        /// <summary>
        /// Kept from the constructor so that the two reader-backed properties look up their
        /// sections at each read.
        /// </summary>
        private ConfReader confreader;

        /// <summary>
        /// Checkbox that falls back to a fixed default when its stored value cannot be loaded, so a
        /// missing or unreadable entry yields that default.
        /// </summary>
        class DCheckBox : FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>
        {
            private bool defaultcheck;
            public DCheckBox(bool defaultcheck, ConfigEndpoint endpoint, ConfigIDs configs, IConfigEntryHandler<string, ConfigIDs> entryhandler) : base(endpoint, configs, entryhandler)
            {
                this.defaultcheck = defaultcheck;
            }

            /// <summary>
            /// Overwrites the value passed by reference with the default given in the constructor.
            /// </summary>
            protected override void HandleLoadError(ref bool value)
            {
                value = defaultcheck;
            }
        }


        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> queuelookup_enabled;

        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> internaldb_enabled;
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> centraldb_enabled;
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> externalid_enabled;
        FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> cache_enabled;
        FormTerminals<ConfigEndpoint>.TextBox.Int<ConfigIDs> cache_expires;
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> directoryID;

        /// <summary>
        /// Each property returns the control's Value at the moment it is read; this class caches no
        /// copy.
        /// </summary>
        bool Mod.ID.IConfig.QueueLookupEnabled { get { return queuelookup_enabled.Value; } }
        bool Mod.ID.IConfig.InternalDBEnabled { get { return internaldb_enabled.Value; } }
        bool Mod.ID.IConfig.CentralDBEnabled { get { return centraldb_enabled.Value; } }
        bool Mod.ID.IConfig.ExternalIDEnabled { get { return externalid_enabled.Value; } }
		/// <summary>
		/// Looked up from the reader on every read, so it follows that configuration section rather
		/// than any control registered here.
		/// </summary>
		bool Mod.ID.IConfig.ExternalIDSecure { get
            {
                var zycoreidconfig = confreader.GetJaldeRaIDConfig();
                return zycoreidconfig.AsBool[JaldeRaID.secureLookup];
            }
        }
        string Mod.ID.IConfig.DirectoryID { get { return directoryID.Value; } }
        string Mod.ID.IConfig.ExternalIDHost
        {
            get
            {
                ConfSection<ConfInterfaces> conf = confreader.GetInterfacesConfig();
                // An empty idUrl makes cIDProvider skip adding the external provider.
                return conf[ConfInterfaces.idUrl];
            }
        }

        public IDConfig(ConfReader confreader, Configuration.ConfigurationStructure treestruc, ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf)
        {
            this.confreader = confreader;
            string iggrp = langconf.EntryString(LanguageIdentifiers.settings_administration_id_sources, "ID sources");

            // Load-error defaults: queue lookup and the internal database are on, while the
            // central database and external lookup are off.
            queuelookup_enabled = new DCheckBox(true, ConfigEndpoint.idlookup, ConfigIDs.idlookup_queuelookup_enabled, conf.StringConfigEntryHandler);
            queuelookup_enabled.Group = iggrp;
            queuelookup_enabled.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_id_lookup_use_queuelookup, "Use ID data from Queue Lookup");

            internaldb_enabled = new DCheckBox(true, ConfigEndpoint.idlookup, ConfigIDs.idlookup_internaldb_enabled, conf.StringConfigEntryHandler);
            internaldb_enabled.Group = iggrp;
            internaldb_enabled.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_id_lookup_use_precaching);

            centraldb_enabled = new DCheckBox(false, ConfigEndpoint.idlookup, ConfigIDs.idlookup_centraldb_enabled, conf.StringConfigEntryHandler);
            centraldb_enabled.Group = iggrp;
            centraldb_enabled.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_id_lookup_search_in_internal_database);

            externalid_enabled = new DCheckBox(false, ConfigEndpoint.idlookup, ConfigIDs.idlookup_externalid_enabled, conf.StringConfigEntryHandler);
            externalid_enabled.Group = iggrp;
            externalid_enabled.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_id_lookup_use_external_lookup);

            // This is a plain text control, not a DCheckBox, so no fallback value is set for it
            // here.
            directoryID = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.idlookup, ConfigIDs.idlookup_directory_id, conf.StringConfigEntryHandler);
            directoryID.Group = iggrp;
            directoryID.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_id_lookup_directory_id, "Directory ID");

            // The node for the idlookup endpoint is placed under the administration branch. The
            // five RegisterTerminal calls that follow attach the controls to that same endpoint.
            conf.RegisterEndpointNode(treestruc.Base_Administration, langconf.EntryString(LanguageIdentifiers.settings_administration_id_lookup), ConfigEndpoint.idlookup);
            conf.RegisterTerminal(ConfigEndpoint.idlookup, queuelookup_enabled);
            conf.RegisterTerminal(ConfigEndpoint.idlookup, internaldb_enabled);
            conf.RegisterTerminal(ConfigEndpoint.idlookup, centraldb_enabled);
            conf.RegisterTerminal(ConfigEndpoint.idlookup, externalid_enabled);
            conf.RegisterTerminal(ConfigEndpoint.idlookup, directoryID);
        }
    }
}
