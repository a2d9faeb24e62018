/*
 * Wraps the follow-me extension text setting. It registers a string terminal with the configurator
 * and raises ExtensionChanged after the configuration is applied, if the value has changed.
 * Extension returns the stored value trimmed, with null turned into an empty string. CanFollowMe
 * is true only when that result is non-empty.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class FollowMe
    {
        private FormTerminals<App.Zydesk.ConfigEndpoint>.TextBox.String<App.Zydesk.ConfigIDs> extension;

        /// <summary>
        /// For example, null or "" gives "" and " 201 " gives "201". A value of only whitespace
        /// trims to "", so CanFollowMe is false.
        /// </summary>
        private string FormatString(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            return s.Trim();
        }

        public event EventHandler ExtensionChanged;

        public string Extension
        {
            get
            {
                return FormatString(extension.Value);
            }
        }

        public bool CanFollowMe
        {
            get
            {
                return Extension.Length > 0;
            }
        }
        /// <summary>
        /// Set by ValueChanged and never cleared, so once the extension has changed, every later
        /// AfterApply raises ExtensionChanged.
        /// </summary>
        private bool extensionChanged = false;

        public FollowMe(ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs> conf, LanguageConfig langconf)
        {
            extension = new FormTerminals<App.Zydesk.ConfigEndpoint>.TextBox.String<App.Zydesk.ConfigIDs>(App.Zydesk.ConfigEndpoint.switch_followme, App.Zydesk.ConfigIDs.switch_followme_extension, conf.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(LanguageIdentifiers.SwitchBehaviourEntryFollowMeExtension)
            };

            conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.switch_followme, extension);
            conf.AfterApply += conf_AfterApply;
            extension.ValueChanged += extension_ValueChanged;
        }

        void extension_ValueChanged(object sender, EventArgs e)
        {
            extensionChanged = true;
        }

        /// <summary>
        /// The event fires only after the whole configuration is applied, not on each keystroke in
        /// the text box.
        /// </summary>
        void conf_AfterApply(object sender, EventArgs e)
        {
            if (extensionChanged)
            {
                OnExtensionChanged();
            }
        }

        protected virtual void OnExtensionChanged()
        {
            ExtensionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
