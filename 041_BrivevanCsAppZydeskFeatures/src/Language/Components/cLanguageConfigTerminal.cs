/*
 * Wires language selection into the configuration UI after login. It registers an administration
 * terminal that hosts a LanguageListBox, plus a combo-box terminal for the selected language. That
 * terminal loads and saves its value through a nested handler that stores the language id as a
 * string config entry. After registration, if the stored id differs from
 * MiscData.Environment_Language, it updates the environment language and marks the controller as
 * needing a restart.
 */
using System.Linq;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.Language.Components
{
	public class cLanguageConfigTerminal : FeatureComponent<cLanguageConfigTerminal>
	{
		public cLanguageConfigTerminal() : base()
		{
			this.RequireBackendComponent<LanguageHandler<LanguageIdentifiers>, cLanguageHandler>();
            this.RequireBackendComponent<LanguageProvider, cLanguageProvider>();
			this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
			this.RequirePreComponent<Misc.MiscData, Misc.Component.cMiscData>();
			this.RequireBackendComponent<Config.LanguageConfig, cLanguageConfig>();
			this.RequirePreComponent<Controller.Controller, Controller.Components.cController>();
		}

		protected override void Init(out cLanguageConfigTerminal data)
		{
			data = this;
			LanguageProvider provider = this.GetArgument<LanguageProvider>();

			Misc.MiscData miscdata = this.GetArgument<Misc.MiscData>();
			var config = this.GetArgument<Config.LanguageConfig>();
			
			LanguageHandler<LanguageIdentifiers>  langhandler = this.GetArgument<LanguageHandler<LanguageIdentifiers>>();
			ConfiguratorController<ConfigEndpoint, ConfigIDs> controller = this.GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();

			// This adapter converts between Language objects and the string entry the configurator
			// already persists, under ConfigIDs.language_selected.
			LanguageEntryHandler langentryhandler = new LanguageEntryHandler(provider, langhandler, miscdata, controller.StringConfigEntryHandler);
			
			LanguageListBox listBox = new LanguageListBox(langhandler);

			// The administration endpoint gets an EmptyControl wrapper whose only content is the
			// list box.
			FormTerminals<ConfigEndpoint>.EmptyControl<LanguageListBox> authConfigTerminal = new FormTerminals<ConfigEndpoint>.EmptyControl<LanguageListBox>(ConfigEndpoint.langauge_administrate, listBox);

			controller.RegisterTerminal(ConfigEndpoint.langauge_administrate, authConfigTerminal);

			var terminal = new Config.LanguageTerminal(ConfigEndpoint.langauge_selected, langhandler, langentryhandler, provider);
			// The one-argument EntryString falls back to the literal "NULL", so an untranslated
			// description appears as that text.
			terminal.Desc = config.EntryString(LanguageIdentifiers.settings_language_selected_desc);
			Log.LogOkTopLevel("Language", string.Format("cLanguageConfigTerminal.Init: Selected language, terminal.Desc = {0}", terminal.Desc));
            controller.RegisterTerminal(ConfigEndpoint.langauge_selected, terminal);

			// If nothing was stored, LanguageTerminal has already chosen the first listed
			// language, so this comparison also covers a first setup.
			if(terminal.Value != null)
			{
				Log.LogOkTopLevel("Language", string.Format("cLanguageConfigTerminal.Init: Environment_Language = {0}, LanguageId = {1}", miscdata.Environment_Language, terminal.Value.LanguageId.Value));

                // LanguageProvider picks its language from Environment_Language once, when it is
                // built, so texts already loaded stay in the old language. For example, with
                // environment "en" and stored "de", the environment becomes "de" and a restart is
                // requested.
                if (miscdata.Environment_Language != terminal.Value.LanguageId.Value)
				{
					Log.LogOkTopLevel("Language", string.Format("cLanguageConfigTerminal.Init: Environment_Language set to LanguageId = {0}", terminal.Value.LanguageId.Value));
					miscdata.Environment_Language = terminal.Value.LanguageId.Value;
					Log.LogWarningMiddleLevel("Language", "Restarting application as current language was different from selected in DB (terminal/local: " + terminal.Value.LanguageId.Value + "/" + miscdata.Environment_Language + ")");
                    this.GetArgument<Controller.Controller>().RestartRequired = true;
				}
			}
		}

        /// <summary>
        /// Stores a Language as its id string through the configurator's string entry handler, and
        /// on load resolves the id back to a Language object.
        /// </summary>
        private class LanguageEntryHandler : IConfigEntryHandler<Language<LanguageIdentifiers>>
        {
            private readonly IConfigEntryHandler<string, ConfigIDs> stringentryhandler;
            private LanguageProvider provider;
            private LanguageHandler<LanguageIdentifiers> languagehandler;

            private Misc.MiscData miscdata;

            public LanguageEntryHandler(LanguageProvider provider, LanguageHandler<LanguageIdentifiers> languagehandler, Misc.MiscData miscdata, IConfigEntryHandler<string, ConfigIDs> stringentryhandler)
            {
                this.provider = provider;
                this.languagehandler = languagehandler;
                this.miscdata = miscdata;
                this.stringentryhandler = stringentryhandler;
            }

            /// <summary>
            /// Every instance returns the same hash code, derived from a fixed string.
            /// </summary>
            public override int GetHashCode()
            {
                return "languageentryhandler".GetHashCode();
            }

            /// <summary>
            /// Looks up the stored id among the provider's cached languages first, then falls back
            /// to reading it through the handler from the database. For example, a stored "fr"
            /// missing from the cache goes to ReadFromDB("fr"). Returns true only when one of the
            /// two yields a language.
            /// </summary>
            public bool Load(string ownerId, int authlevel, out Language<LanguageIdentifiers> value)
            {
                value = null;
                string data;
                if (this.stringentryhandler.Load(ownerId, authlevel, ConfigIDs.language_selected, out data))
                {
                    value = this.provider.GetLanguage(data);
                    if(value == null)
                    {
                        value = this.languagehandler.ReadFromDB(data);
                    }
                }
                return value != null;
            }

            /// <summary>
            /// A null language stores the id of the provider's first language, or an empty string
            /// if the provider has none. The same id is written to Environment_Language, so that
            /// value matches the saved choice immediately.
            /// </summary>
            public void Save(string ownerId, int authlevel, Language<LanguageIdentifiers> language , bool authLevelChanged)
            {
                string data = "";
                if(language != null)
                {
                    data = language.LanguageId.Value;
                } else
                {
                    // The loop only takes the first element; the break stops after one pass.
                    foreach (var item in provider.Languages)
                    {
                        data = item.LanguageId.Value;
                        break;
                    }
                }
                this.stringentryhandler.Save(ownerId, authlevel, ConfigIDs.language_selected, data, authLevelChanged);
                miscdata.Environment_Language = data;
            }
        }
	}
}
