/*
 * Defines the selectable mail clients (Notes, Outlook, generic, built-in and none) as localized
 * enum items and registers a combo box setting for the chosen one with the configurator. The
 * default for that setting is worked out once in the constructor from the Windows registry's
 * default mail client. The same default replaces the stored value when that value cannot be
 * loaded. Changing the selection is marked as needing a restart.
 */
using Microsoft.Win32;
using System;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Config
{
    class Current
    {
        private const string logId = "Current";
        EnumItem<MailsClients> notes;

        EnumItem<MailsClients> outlook;

        EnumItem<MailsClients> generic;

        EnumItem<MailsClients> builtin;

        EnumItem<MailsClients> none;

        /// <summary>
        /// Computed before the terminal is created, because the terminal needs it as its fallback.
        /// </summary>
        EnumItem<MailsClients> defaultClient;

        public string DefaultClient 
        { 
            get 
            {
                return defaultClient.ToString();
            }
        }

        MailClientTerminal terminal;
        public FormTerminals<ConfigEndpoint>.ComboBox.EnumItem<MailsClients, ConfigIDs> Terminal 
        { 
            get 
            { 
                return terminal; 
            } 
        }


        /// <summary>
        /// Konstruktor
        /// </summary>
        public Current(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf)
        {
            notes = new EnumItem<MailsClients>(MailsClients.notes, 
                                                    langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_notes));

            outlook = new EnumItem<MailsClients>(MailsClients.outlook,
                                                    langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_outlook));

            generic = new EnumItem<MailsClients>(MailsClients.generic,
                                                    langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_generic));

            builtin = new EnumItem<MailsClients>(MailsClients.builtin,
                                                    langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_built_in));

            none = new EnumItem<MailsClients>(MailsClients.none,
                                                    langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_none));

            // GetDefault returns one of the item fields, so all five items must exist before this
            // call.
            defaultClient = GetDefault();

            terminal = new MailClientTerminal(ConfigEndpoint.mailclient, ConfigIDs.mailclient_selected,
                                               configuration.StringConfigEntryHandler, defaultClient);
            terminal.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_mail_client_selected);
            terminal.SetItems(new[] { notes, outlook, generic, builtin, none });
            terminal.RequiresRestart = true;

            // Registered under the mail client endpoint; other components read the selection
            // through Terminal.
            configuration.RegisterTerminal(ConfigEndpoint.mailclient, terminal);
            EnumItem<MailsClients> value = terminal.Value;
        }

        /// <summary>
        /// Maps the default value of HKLM\SOFTWARE\Clients\Mail to a client. Exactly "Microsoft
        /// Outlook" gives Outlook, any name containing "Notes" gives Notes, and an empty value
        /// gives generic. Any other name, and any exception, ends at builtin; this includes the
        /// "Generic" text used when the key or value is missing.
        /// </summary>
        private EnumItem<MailsClients> GetDefault()
        {
            try
            {
                string defaultName = "Generic";

                RegistryKey key = Registry.LocalMachine;

                if(key != null)
                {
                   RegistryKey software = key.OpenSubKey(@"SOFTWARE\Clients\Mail");

                    if( software != null)
                     {
                        // A non-string or missing value becomes null through the as cast and is
                        // then replaced by the same fallback text.
                        defaultName = software.GetValue("") as string;

                        if (defaultName == null)
                            defaultName = "Generic";
                     }
                }

                Log.LogOkLowLevel( logId, string.Format("GetDefault, defaultClient = {0}", defaultName));

                if (defaultName == "Microsoft Outlook")
                    return outlook;
                else if (defaultName.Contains("Notes"))
                    return notes;
                else if (string.IsNullOrEmpty(defaultName) == true)
                    return generic;
            }
            catch (Exception exp)
            {
                Log.LogExceptionLowLevel(logId, "GetDefault error: ", exp );
            }

            return builtin;
        }

        /// <summary>
        /// Combo box terminal that differs from its base only by supplying the computed default on
        /// load errors.
        /// </summary>
        private class MailClientTerminal : FormTerminals<ConfigEndpoint>.ComboBox.EnumItem<MailsClients, ConfigIDs>
        {
            EnumItem<MailsClients> defaultValue;

            public MailClientTerminal(ConfigEndpoint endpoint, ConfigIDs configID,
                                IConfigEntryHandler<string, ConfigIDs> entryHandler, EnumItem<MailsClients> defaultValue)
        : base(endpoint, configID,entryHandler)
            {
                this.defaultValue = defaultValue;
            }

            /// <summary>
            /// When the stored selection cannot be loaded, the registry-based default is used
            /// instead of failing.
            /// </summary>
            protected override void HandleLoadError(ref EnumItem<MailsClients> value)
            {
                value = defaultValue;
            }
        }
    }
}
