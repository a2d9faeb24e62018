/*
 * Keeps a subscription picker control in step with a string configuration entry and with the
 * current user list. A text proxy terminal carries the stored setting. Each outside change to the
 * proxy is recorded in lastserializedstring and deserialized into the picker. Before an apply, the
 * picker is serialized back into the proxy. When the provider's users change, the picker's
 * available list is refreshed and the last recorded text is read again. Each of these updates ends
 * by raising SelectedChanged.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Lib.Data;

using Brivevan.Cs.Lib.Configuration;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Config {
    public class Subscription {
        SubscribeControl control;
        FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs> proxy;
        private readonly UserBaseProvider userbaseprovider;
        /// <summary>
        /// Read straight from the picker with no caching, so it reflects the last deserialize or
        /// user edit.
        /// </summary>
        public SubscribeControl.Mode SubscriptionMode {
            get {
                return control.SubscribeMode;
            }
        }
        public UserBase[] Selected {
            get {
                return control.CustomSelected;
            }
        }
        /// <summary>
        /// Raised after each deserialize into the picker and after each apply, always with
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// True only while configuration_BeforeApply is writing the proxy.
        /// </summary>
        private bool inapply = false;
        /// <summary>
        /// Last setting text, read from the setting or written by an apply; starts empty, so a user list change before
        /// any setting arrives deserializes an empty string.
        /// </summary>
        private string lastserializedstring = "";

        public Subscription(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuration, TreeNode parent, LanguageConfig langconf, UserBaseProvider userbaseprovider) {
            this.userbaseprovider = userbaseprovider;

            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Before Register operator_settings_subscriptions");
            TreeNode Node = configuration.RegisterEndpointNode(parent, langconf.EntryString(LanguageIdentifiers.operator_settings_subscriptions), ConfigEndpoint.operator_subscription);
            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Before new SubscribeControl()");
            this.control = new SubscribeControl();
            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Before new SubscribeControl.localize()");
            this.control.Localize(langconf);
            FormTerminals<ConfigEndpoint>.EmptyControl<SubscribeControl> TypedControl = new FormTerminals<ConfigEndpoint>.EmptyControl<SubscribeControl>(ConfigEndpoint.operator_subscription, this.control);
            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Before new proxy");
            this.proxy = new FormTerminals<ConfigEndpoint>.TextBox.String<ConfigIDs>(ConfigEndpoint.operator_subscription, ConfigIDs.operator_subscription, configuration.StringConfigEntryHandler);
            configuration.BeforeApply += this.configuration_BeforeApply;
            proxy.ValueChanged += TypedControl_TextChanged;
            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Before register operator_subscription");
            configuration.RegisterTerminal(ConfigEndpoint.operator_subscription, TypedControl);
            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Before register proxy");
            configuration.RegisterTerminal(this.proxy);
            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Before SetUsers()");
            // Fills the available users before subscribing to the provider's change event, so the
            // picker has a user list from the start.
            this.SetUsers();

            this.userbaseprovider.UsersChanged += this.userbaseprovider_UsersChanged;

            Log.LogOkLowLevel("DEBUG Operator.Config.Subscription", "Done");
        }

        private void SetUsers() {
            // Replaces the picker's available users with the provider's current list; it does not
            // read the setting again by itself.
            this.control.CustomAvailable = this.userbaseprovider.Users;
        }
        private void userbaseprovider_UsersChanged(object sender, EventArgs e) {
            this.SetUsers();
            // Replays the last recorded text after the available users are replaced, so the
            // selection is rebuilt against the new list.
            this.FromSerializedString();
        }

        void configuration_BeforeApply(object sender, EventArgs e) {
            // Setting proxy.Value raises ValueChanged; the flag makes TypedControl_TextChanged
            // ignore that echo, so the picker is not re-read from its own output; the applied
            // text is recorded in lastserializedstring directly.
            this.inapply = true;
            this.proxy.Value = this.control.Serialize();
            this.lastserializedstring = this.proxy.Value;
            this.inapply = false;
            this.OnSelectedChanged();
        }

        void TypedControl_TextChanged(object sender, EventArgs e) {
            if (this.inapply == false) {
                // Records the text before deserializing, so a later user list change can replay
                // the same setting.
                this.lastserializedstring = this.proxy.Value;
                this.FromSerializedString();
            }
        }

        void FromSerializedString() {
            // Always uses the recorded text, not proxy.Value, so a replay after a user change
            // matches the last known setting.
            this.control.Deserialize(this.lastserializedstring);
            this.OnSelectedChanged();
        }

        private void OnSelectedChanged() {
            // Does nothing when no handler is attached.
            if (SelectedChanged != null)
                this.SelectedChanged(this, EventArgs.Empty);
        }
    }
}
