/*
 * Resolves the SIP trunk and extension of the user's target device and exposes two per-user
 * settings that are edited in the configuration form. Siptrunk and Extension each return the first
 * non-null value, checking the softphone INI settings, then the general INI settings, then the SQL
 * phone settings. The constructor builds a work mode combo box with two choices and a hide-forward
 * checkbox, both bound to the client-auth endpoint's string config handler. It then registers them
 * with the configurator; the work mode box is registered only without the HybridAgent module.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class TargetDevice
    {
        private SQLPhoneSettings sqlphonesettings;
        private IniSettings inisettings;
        private IniSettingsSoftPhone inisettingssoftphone;

        /// <summary>
        /// These are the two selectable items of the work mode combo box, pairing each mode with
        /// its label.
        /// </summary>
        private EnumItem<SwitchUserMode> notify, request;
        private FormTerminals<ConfigEndpoint>.ComboBox.EnumItem<SwitchUserMode, ConfigIDs> workmode;
        private FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs> hideSetOwnForward;

        public string Siptrunk
        {
            get
            {
                // Only null falls through to the next source, so an empty INI value still wins.
                // For example, an empty softphone trunk is returned even when the SQL settings
                // hold a trunk.
                if (inisettingssoftphone.SoftphoneSiptrunk != null)
                {
                    return inisettingssoftphone.SoftphoneSiptrunk;
                }
                else if (inisettings.TargetdeviceSiptrunk != null)
                {
                    return inisettings.TargetdeviceSiptrunk;
                }
                else
                    return sqlphonesettings.SIPPhone.SwitchSiptrunk;
            }
        }

        /// <summary>
        /// Unlike trunk and extension, the prefix has no INI override and always comes from the SQL
        /// phone settings.
        /// </summary>
        public string ExtensionPrefix => sqlphonesettings.SIPPhone.ExtensionPrefix;

        public string Extension
        {
            get
            {
                // Uses the same precedence as Siptrunk: softphone INI, then general INI, then SQL.
                if (inisettingssoftphone.SoftphoneExtension != null)
                {
                    return inisettingssoftphone.SoftphoneExtension;
                }
                else if (inisettings.TargetdeviceExtension != null)
                {
                    return inisettings.TargetdeviceExtension;
                }
                else
                    return sqlphonesettings.SIPPhone.SwitchExtension;
            }
        }

        public bool HideSetOwnForward => hideSetOwnForward.Value;
        public SwitchUserMode WorkingMode => workmode.Value.Value;

        public TargetDevice(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf,
            SQLPhoneSettings sqlphonesettings, IniSettings inisettings, IniSettingsSoftPhone inisettingssoftphone,
            LicenseModuleMapProvider modulemap)
        {
            // working mode specific gui item
            notify = new EnumItem<SwitchUserMode>(SwitchUserMode.Notified, langconf.EntryString(LanguageIdentifiers.Switch_IncomingCall).Replace("&", ""));
            // Ampersands are removed from the language text for the label, e.g. "&Manual" becomes
            // "Manual".
            request = new EnumItem<SwitchUserMode>(SwitchUserMode.Request, langconf.EntryString(LanguageIdentifiers.Switch_IncomingCallManual).Replace("&", ""));

            this.sqlphonesettings = sqlphonesettings;
            this.inisettings = inisettings;
            this.inisettingssoftphone = inisettingssoftphone;

            // creates the FormTerminal class for universal configuration
            workmode = new FormTerminals<ConfigEndpoint>.ComboBox.EnumItem<SwitchUserMode, ConfigIDs>(ConfigEndpoint.trn_ClientAuth, ConfigIDs.switch_extension_workmode, conf.StringConfigEntryHandler);

            workmode.SetItems(new EnumItem<SwitchUserMode>[] { notify, request });
            // The work mode description has no default text, unlike the checkbox description
            // below.
            workmode.Desc = langconf.EntryString(LanguageIdentifiers.Switch_UserMode);
            hideSetOwnForward = new FormTerminals<ConfigEndpoint>.CheckBox<ConfigIDs>(ConfigEndpoint.trn_ClientAuth, ConfigIDs.switch_extension_hide_set_own_forward, conf.StringConfigEntryHandler);
            hideSetOwnForward.Desc = langconf.EntryString(LanguageIdentifiers.Switch_HideSetOwnForward, "Hide the menu option 'Forward to'");

            // With HybridAgent licensed, the work mode box is not shown in the configuration form,
            // but WorkingMode still reads through it.
            if (!modulemap.HasModule(FeatureModule.Switch_HybridAgent))
            {
                conf.RegisterTerminal(ConfigEndpoint.trn_ClientAuth, workmode);
            }
            // The checkbox is registered whatever the license.
            conf.RegisterTerminal(ConfigEndpoint.trn_ClientAuth, hideSetOwnForward);
        }
    }
}
