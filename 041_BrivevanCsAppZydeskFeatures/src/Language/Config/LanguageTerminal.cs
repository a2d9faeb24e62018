/*
 * Combo-box configuration terminal for choosing the language. Its items come from the language
 * handler or, while the handler has none, from the provider. It remembers the last value it saw in
 * current, updates that on every ValueChanged, and rebuilds the items whenever the handler raises
 * Update.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.Language.Config
{
    public class LanguageTerminal : FormTerminals<ConfigEndpoint>.ComboBox.Type<Language<LanguageIdentifiers>>
    {
        private LanguageProvider languageProvider;
        private LanguageHandler<LanguageIdentifiers> languageHandler;
        private List<Language<LanguageIdentifiers>> languages;
        /// <summary>
        /// Null means no value has been seen yet, and only then does LoadLanguages choose a
        /// default.
        /// </summary>
        private Language<LanguageIdentifiers> current;

        /// <summary>
        /// Lists the handler's languages (the provider's while the handler has none) and keeps the
        /// list current when the handler's languages change.
        /// </summary>
        public LanguageTerminal(ConfigEndpoint endpointId, LanguageHandler<LanguageIdentifiers> languageHandler,
            IConfigEntryHandler<Language<LanguageIdentifiers>> confighandler, LanguageProvider languageProvider)
            : base(endpointId, confighandler)
        {
            this.languageHandler = languageHandler;
            this.languageProvider = languageProvider;
            // The stored choice counts as seen, so loading the list keeps it.
            this.current = this.Value;
            this.ValueChanged += this.LanguageTerminal_ValueChanged;
            // This subscription keeps the combo box in step with imports and deletions made
            // through the handler, for example from LanguageListBox.
            this.languageHandler.Update += this.languagehandler_Update;
            LoadLanguages();
        }

        private void LanguageTerminal_ValueChanged(object sender, EventArgs e)
        {
            Log.LogOkTopLevel("Language", string.Format("LanguageTerminal_ValueChanged: from {0} to {1}", current, this.Value));
            this.current = this.Value;
        }

        private void languagehandler_Update(object sender, EventArgs e)
        {
            LoadLanguages();
        }

        /// <summary>
        /// Rebuilds the item list from scratch on each call. Example: the handler is empty, the
        /// provider has [en, de] and nothing is stored, so the items become en, de and Value
        /// becomes en. If assigning Value raises ValueChanged, current is set too, so later reloads
        /// keep that choice.
        /// </summary>
        private void LoadLanguages()
        {
            List<Language<LanguageIdentifiers>> list = new List<Language<LanguageIdentifiers>>();
            if (this.languageHandler.HasLanguages)
            {
                // The handler's list wins whenever it has any languages, even if the provider
                // knows more.
                list.AddRange(this.languageHandler.LanguagesNoEntries);
            }
            else
            {
                list.AddRange(this.languageProvider.Languages);
            }
            SetItems(list);
            if (this.current == null && list.Count > 0)
            {
                this.Value = list[0];
                Log.LogOkTopLevel("Language", string.Format("LanguageTerminal.LoadLanguages: from {0}", this.Value));
            }
        }
   }
}
