/*
 * Connects a UserDetailsConfigurator to the configuration controller under the user_details
 * endpoint. Display creates the configurator, wraps it in two terminals, registers both, and
 * relays the controller's Apply event to its own ApplyPressed subscribers. MyTerminal keeps the
 * configurator and a stored string in step: a load or any value change deserializes the string
 * into the configurator, and a save serializes the configurator back into the string before
 * storing it.
 */
using System;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.User.Settings
{
    public class Display
    {
        public event EventHandler ApplyPressed;

        private FormTerminals<ConfigEndpoint>.EmptyControl<UserDetailsConfigurator> terminal;
        private MyTerminal                      myterminal;
        private UserDetailsConfigurator         configurator;

        public UserDetailsConfigurator Configurator
        {
            get { return this.configurator; }
            set { this.configurator = value; }
        }

        public Display(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf, bool showManagedBy, String customColumnText)
        {
            this.configurator   =   new UserDetailsConfigurator(langconf, showManagedBy, customColumnText);

            // MyTerminal stores the configurator's serialized form under the
            // user_display_configuration key through the controller's string entry handler.
            this.myterminal     =   new MyTerminal(configuration.StringConfigEntryHandler, this.configurator);

            this.terminal       =   new FormTerminals<ConfigEndpoint>.EmptyControl<UserDetailsConfigurator>(ConfigEndpoint.user_details, this.configurator);
  
            configuration.RegisterTerminal(ConfigEndpoint.user_details,                 this.terminal);
            // This overload takes no endpoint, because MyTerminal already passed user_details to
            // its base constructor.
            configuration.RegisterTerminal(                                             this.myterminal);

            configuration.Apply += configuration_Apply;
        }

        void configuration_Apply(object sender, EventArgs e)
        {
            // With no subscribers the event is null, so the relay does nothing.
            if (this.ApplyPressed != null) this.ApplyPressed(sender, e);
        }
    }

    class MyTerminal : StringConvertibleTerminal<String, ConfigEndpoint, ConfigIDs>
    {
        private UserDetailsConfigurator     control;

        public MyTerminal(IConfigEntryHandler<string, ConfigIDs> confighandler, UserDetailsConfigurator control)
            : base(ConfigEndpoint.user_details, ConfigIDs.user_display_configuration, confighandler)
        {
            this.control = control;
            this.ValueChanged += MyTerminal_ValueChanged;
        }

        void MyTerminal_ValueChanged(object sender, EventArgs e)
        {
            this.control.Deserialize(this.Value);
        }

        protected override bool Load(String ownerId, int authlevel, out String value)
        {
            bool returnvalue = base.Load(ownerId, authlevel, out value);

            // The configurator is refreshed from Value even when base.Load returns false.
            this.control.Deserialize(this.Value);

            return returnvalue;
        }

        protected override void Save(String ownerId, int authlevel, String value, bool authLevelChanged)
        {
            // The incoming value argument is ignored; the configurator's current serialized state
            // replaces Value and is what gets saved.
            this.Value      =   control.Serialize();

            base.Save(ownerId, authlevel, this.Value, authLevelChanged);
        }

        /// <summary>
        /// Both conversions return their input unchanged, since the stored value is already a
        /// string.
        /// </summary>
        protected override string FromString(string s)
        {
            return s;
        }

        protected override string ToString(string t)
        {
            return t;
        }
    }
}
