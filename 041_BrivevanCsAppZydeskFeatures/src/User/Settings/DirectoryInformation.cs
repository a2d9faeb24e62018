/*
 * Exposes fifteen boolean display options for directory information, each backed by a checkbox
 * terminal bound to the user_display_directory endpoint of the shared configuration controller.
 * The constructor builds every checkbox with its own ConfigIDs key and the controller's
 * StringConfigEntryHandler, gives it a description, and then registers all of them with the
 * controller under that same endpoint. The public properties read each checkbox's Value at call
 * time, so callers see whatever the checkbox currently holds, not a copy taken at construction.
 */
using System.Linq;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    public class DirectoryInformation
    {
        /// <summary>
        /// Internal rather than private, so other code in this assembly can reach the terminals
        /// themselves; each field holds one option and is assigned once by the constructor.
        /// </summary>
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> alias;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> id;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> displayname;
        /// <summary>
        /// Going by its description, dn toggles showing the whole DN, while each dn-prefixed field
        /// after it toggles one component taken from the DN.
        /// </summary>
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dn;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnCN;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnL;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnST;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnO;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnOU1;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnOU2;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnOU3;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnOU4;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnC;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnSTREET;
        internal FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> dnDC;
        /// <summary>
        /// Each getter dereferences its checkbox on every read, so the result tracks later changes
        /// to that checkbox's Value; it depends on the constructor having assigned the field it
        /// reads.
        /// </summary>
        public bool DnDC { get { return dnDC.Value; } }
        public bool DnSTREET { get { return dnSTREET.Value; } }
        public bool DnC { get { return dnC.Value; } }
        public bool DnOU4 { get { return dnOU4.Value; } }
        public bool DnOU3 { get { return dnOU3.Value; } }
        public bool DnOU2 { get { return dnOU2.Value; } }
        public bool DnOU1 { get { return dnOU1.Value; } }
        public bool DnO { get { return dnO.Value; } }
        public bool DnST { get { return dnST.Value; } }
        public bool DnL { get { return dnL.Value; } }
        public bool DnCN { get { return dnCN.Value; } }
        public bool Dn { get { return dn.Value; } }
        public bool Displayname { get { return displayname.Value; } }
        public bool ID { get { return id.Value; } }
        public bool Alias { get { return alias.Value; } }

        /// <summary>
        /// Construction runs in two phases: all fifteen checkboxes are created and given a Desc
        /// first, then all are registered, so none is handed to the controller before its
        /// description is set. Adding an option means adding a field, a getter, a construction here
        /// and a matching RegisterTerminal call below, with a ConfigIDs value of its own.
        /// </summary>
        public DirectoryInformation(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration)
        {
            // The endpoint and the entry handler are the same for all fifteen checkboxes; only the
            // ConfigIDs argument differs between them, so each option is identified to the handler
            // by its own key.
            alias = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_alias, configuration.StringConfigEntryHandler);
            // Desc carries the human-readable text for the option; the DN variants name the
            // component they refer to, such as CN or OU1.
            alias.Desc = "Show Alias";

            displayname = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_displayname, configuration.StringConfigEntryHandler);
            displayname.Desc = "Show Displayname";

            dn = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dn, configuration.StringConfigEntryHandler);
            dn.Desc = "Show DN";

            dnC = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnC, configuration.StringConfigEntryHandler);
            dnC.Desc = "Show C from DN";

            dnCN = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnCN, configuration.StringConfigEntryHandler);
            dnCN.Desc = "Show CN from DN";

            dnDC = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnDC, configuration.StringConfigEntryHandler);
            dnDC.Desc = "Show DC from DN";

            dnL = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnL, configuration.StringConfigEntryHandler);
            dnL.Desc = "Show L from DN";

            dnO = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnO, configuration.StringConfigEntryHandler);
            dnO.Desc = "Show O from DN";

            dnOU1 = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnOU1, configuration.StringConfigEntryHandler);
            dnOU1.Desc = "Show OU1 from DN";

            dnOU2 = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnOU2, configuration.StringConfigEntryHandler);
            dnOU2.Desc = "Show OU2 from DN";

            dnOU3 = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnOU3, configuration.StringConfigEntryHandler);
            dnOU3.Desc = "Show OU3 from DN";

            dnOU4 = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnOU4, configuration.StringConfigEntryHandler);
            dnOU4.Desc = "Show OU4 from DN";

            dnST = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnST, configuration.StringConfigEntryHandler);
            dnST.Desc = "Show ST from DN";

            dnSTREET = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_dnSTREET, configuration.StringConfigEntryHandler);
            dnSTREET.Desc = "Show STREET from DN";

            // id is created last, matching the registration order below rather than the order in
            // which the fields are declared.
            id = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.user_display_directory, ConfigIDs.user_display_di_id, configuration.StringConfigEntryHandler);
            id.Desc = "Show ID";

            // All fifteen are registered under user_display_directory, the same endpoint passed to
            // their constructors, and in the same order they were created.
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, alias);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, displayname);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dn);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnC);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnCN);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnDC);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnL);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnO);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnOU1);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnOU2);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnOU3);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnOU4);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnST);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, dnSTREET);
            configuration.RegisterTerminal(ConfigEndpoint.user_display_directory, id);
        }
    }
}
