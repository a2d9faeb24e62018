/*
 * Defines the three label and URL pairs of the link collection as text-box settings in the
 * configurator. The LinksConfig constructor creates six string terminals under the link-collection
 * endpoint. Each terminal is bound to its own config ID and to the configurator's string entry
 * handler, is given a localized description and a per-slot group, and is then registered. The
 * read-only properties return each terminal's Value at the time of the read. LinkCollectionConfig
 * wraps a single LinksConfig, so consumers reach the values through its LinksConfig property.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
namespace Brivevan.Cs.App.Zydesk.Features.LinkCollection.Config
{
    public class LinksConfig
    {
        /// <summary>
        /// Label and URL fields with the same number together form one link slot.
        /// </summary>
        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> label1;
        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> url1;
        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> label2;
        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> url2;
        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> label3;
        private FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> url3;

        /// <summary>
        /// Each getter reads the terminal's Value at call time, so callers see whatever the
        /// terminal holds at that moment.
        /// </summary>
        public string linklabel1
        {
            get { return label1.Value; }
        }

        public string linkurl1
        {
            get { return url1.Value; }
        }

        public string linklabel2
        {
            get { return label2.Value; }
        }

        public string linkurl2
        {
            get { return url2.Value; }
        }

        public string linklabel3
        {
            get { return label3.Value; }
        }

        public string linkurl3
        {
            get { return url3.Value; }
        }

        /// <summary>
        /// Every slot follows the same steps: create the label terminal and set its Desc and Group,
        /// do the same for the URL terminal and widen it, then register the label before the URL.
        /// Both fields of a slot get the same group text, the localized "Link" followed by the slot
        /// number, for example "Link 2".
        /// </summary>
        public LinksConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf)
        {
            label1 = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.linkcollection, ConfigIDs.linkcollection_label1, configuration.StringConfigEntryHandler);
            label1.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_link_label, "Label");
            label1.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_link, "Link") + " 1";
            url1 = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.linkcollection, ConfigIDs.linkcollection_url1, configuration.StringConfigEntryHandler);
            url1.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_link_value, "Value");
            url1.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_link, "Link") + " 1";
            // Only the URL boxes are set to a width of 500; the label boxes keep their default
            // width.
            url1.SetWidth(500);
            // Registration comes after Desc, Group and width are set, so each terminal already
            // carries them when the configurator receives it.
            configuration.RegisterTerminal(ConfigEndpoint.linkcollection, label1);
            configuration.RegisterTerminal(ConfigEndpoint.linkcollection, url1);

            label2 = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.linkcollection, ConfigIDs.linkcollection_label2, configuration.StringConfigEntryHandler);
            label2.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_link_label, "Label");
            label2.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_link, "Link") + " 2";
            url2 = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.linkcollection, ConfigIDs.linkcollection_url2, configuration.StringConfigEntryHandler);
            url2.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_link_value, "Value");
            url2.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_link, "Link") + " 2";
            url2.SetWidth(500);
            configuration.RegisterTerminal(ConfigEndpoint.linkcollection, label2);
            configuration.RegisterTerminal(ConfigEndpoint.linkcollection, url2);
            
            label3 = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.linkcollection, ConfigIDs.linkcollection_label3, configuration.StringConfigEntryHandler);
            label3.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_link_label, "Label");
            label3.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_link, "Link") + " 3";
            url3 = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.linkcollection, ConfigIDs.linkcollection_url3, configuration.StringConfigEntryHandler);
            url3.Desc = langconf.EntryString(LanguageIdentifiers.settings_administration_link_value, "Value");
            url3.Group = langconf.EntryString(LanguageIdentifiers.settings_administration_link, "Link") + " 3";
            url3.SetWidth(500);
            configuration.RegisterTerminal(ConfigEndpoint.linkcollection, label3);
            configuration.RegisterTerminal(ConfigEndpoint.linkcollection, url3);
        }
    }

    /// <summary>
    /// Constructing this class creates and registers the six terminals through LinksConfig.
    /// </summary>
    class LinkCollectionConfig
    {
        private LinksConfig linksConfig;

        public LinksConfig LinksConfig
        {
            get { return linksConfig; }
        }

        public LinkCollectionConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, LanguageConfig langconf)
        {
            linksConfig = new LinksConfig(configuration, langconf);
        }
    }
}
