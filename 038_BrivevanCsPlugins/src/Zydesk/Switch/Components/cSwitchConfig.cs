/*
 * Builds the switch plugin's SwitchConfig feature data from prerequisite components and from the
 * switch and forwarding settings read through ConfReader. The constructor registers each
 * dependency with its providing component, and Init later fetches every one with GetArgument,
 * works out the forwarding breakthrough method, parses the reason-code lists and bundles it all
 * into a SwitchConfig. Init also copies the FollowMe extension and AllowForwardTo value from TData
 * onto the SIP phone settings and the Gantt context menu. The same copy runs again each time the
 * configurator raises AfterApply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
	public class cSwitchConfig : FeatureComponent<SwitchConfig>
    {
        /// <summary>
        /// The phone settings and Gantt menu are kept as fields so that conf_AfterApply can still
        /// reach them after Init returns.
        /// </summary>
        SQLPhoneSettings sqlphonesettings;
        cGantContextMenuStrip ganttContext;
        SQLClientTimerSettings sqlclienttimersettings;
        ZUserSource usersource;

        /// <summary>
        /// The base constructor is given the STANDARD and ENTERPRISE license levels.
        /// </summary>
        public cSwitchConfig() : base(FeatureLicense.STANDARD, FeatureLicense.ENTERPRISE)
		{
            // Each Require call pairs a data type with the component that provides it, and Init
            // retrieves each of these types with GetArgument. Removing a registration here leaves
            // the matching GetArgument in Init without its source.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireLoginComponent<ConfigurationStructure, cConfigurationStructure>();
            RequireFeatureComponent<SQLGlobalSettings, cSQLGlobalSettings>();
            RequireSetupComponent<SQLPhoneSettings, cSQLPhoneSettings>();
            RequireFeatureComponent<AudioConfig, cAudioConfig>();
            RequireFeatureComponent<IniSettings, cIniSettings>();
			RequireFeatureComponent<IniSettingsSoftPhone, cIniSettingsSoftPhone>();
            RequireBackendComponent<ZUserSource, cZUserSource>();
            RequireFeatureComponent< PresenceConfig, cPresenceConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<cGantContextMenuStrip, cGantContextMenuStrip>();
            RequireBackendComponent<ProfileProvider, cProfileProvider>();
            RequirePreComponent<MiscData, cMiscData>();
            RequireFeatureComponent<SQLClientTimerSettings, cSQLClientTimerSettings>();
		}

		protected override void Init(out SwitchConfig data)
        {
            var conferencer = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            var language = GetArgument<LanguageConfig>();
            var config = GetArgument<ConfigurationStructure>();
            var global = GetArgument<SQLGlobalSettings>();
            sqlphonesettings = GetArgument<SQLPhoneSettings>();
            var osettings = GetArgument<IniSettings>();
            var audio = GetArgument<AudioConfig>();
            var softphone2 = GetArgument<IniSettingsSoftPhone>();
            usersource = GetArgument<ZUserSource>();
            var form = GetArgument<IZydeskForm>();
            sqlclienttimersettings = GetArgument<SQLClientTimerSettings>();
			// The profile description text and client timer ID both come from the ProfileProvider
			// and are passed into SwitchConfig.
			var profilename = GetArgument<ProfileProvider>().ActiveProfile.ProfileDesc.ToString();
			var profileclienttimerid = GetArgument<ProfileProvider>().ProfileClientTimerID;
            ganttContext = GetArgument<cGantContextMenuStrip>();

            var swconfig = GetArgument<PresenceConfig>().PresenceNode;

            var licenses = GetArgument<LicenseModuleMapProvider>();
            var confReader = GetArgument<ConfReader>();
            var cs = confReader.GetSwitchConfig();
            var fd = confReader.GetForwardingConfig();

            // POD is the fallback. If reading breakthroughMethod as an integer throws, the
            // exception is logged and POD stays in effect.
            var fmethod = FwdBreakthroughMethod.POD;
            try {
                fmethod = (FwdBreakthroughMethod)cs.AsInt[ConfSwitch.breakthroughMethod];
            } catch (Exception ex) {
                Log.LogExceptionMiddleLevel("Switch/SwitchConfig", "FwdBMethod", ex);
            }

            // POI is switched to FOWARD_ONCE only when forwarding is enabled in the forwarding
            // config. Every other method is kept as read.
            if (fmethod == FwdBreakthroughMethod.POI) {
                bool fd_enable_forwarding = fd.AsBool[ConfForwarding.enable];
                if (fd_enable_forwarding) {
                    fmethod = FwdBreakthroughMethod.FOWARD_ONCE;
                }
            }

			var fver = form.Form.ZydeskEXEVersion;  

			// The setting is a comma-separated string. Entries are trimmed and blank ones dropped,
			// so " 12, 3,,7 " gives 12, 3 and 7.
			var logoutCodeList = new List<string>();
			foreach(var reason in cs[ConfSwitch.logoutReasonCodeList].Split(',')) 
			{
				var titem = reason.Trim();
				if (!string.IsNullOrEmpty(titem))
					logoutCodeList.Add(titem);
			}

			// The sort is a string sort, not a numeric one, so the example list stays in the order
			// 12, 3, 7.
			logoutCodeList.Sort();

			// Standby reason codes are parsed the same way: split on commas, trimmed, blanks
			// skipped, then string-sorted.
			var standbyCodeList = new List<string>();
			foreach(var reason in cs[ConfSwitch.standbyReasonCodeList].Split(',')) 
			{
				var titem = reason.Trim();
				if (!string.IsNullOrEmpty(titem))
					standbyCodeList.Add(titem);
			}

			standbyCodeList.Sort();

			// The arguments are positional, so their order must match the ConfSettings constructor
			// exactly.
			var swsettings = new ConfSettings(
				                 cs[ConfSwitch.callerNumberIncomingOnDial],
				                 cs[ConfSwitch.callerDisplayNameIncomingOnDial],
				                 cs.AsBool[ConfSwitch.onlyAutoAnswerOwnCalls],
				                 cs.AsBool[ConfSwitch.useStringFormattingforSipTrunkRouting],
				                 fmethod,
				                 cs.AsBool[ConfSwitch.visualizeNotifyingChannels],
				                 logoutCodeList.ToArray(),
				                 standbyCodeList.ToArray(),
			                 	 cs[ConfSwitch.standbyHeadsetReasonCode],
				                 cs.AsBool[ConfSwitch.useInactiveQueueCallsCC],
                                 cs.AsBool[ConfSwitch.useInactiveQueueCallsSC],
                                 cs.AsBool[ConfSwitch.useInactiveQueueCallsSwitch],
			                     cs.AsBool[ConfSwitch.standbyHeadsetAlwaysUseHeadsetReasonCode],
                                 cs.AsBool[ConfSwitch.headsetMuteHoldsCall]
			                 );

			var license = GetArgument<MiscData>();


			// Assigning the out parameter hands the assembled configuration back to the base
			// component.
			data = new SwitchConfig(conferencer, language, config, usersource, audio, global, sqlphonesettings, osettings, softphone2, swsettings, swconfig, licenses, fver, license, profilename, profileclienttimerid, sqlclienttimersettings);

            // The handler keeps the two values below in step with configuration that is applied
            // later.
            conferencer.AfterApply += conf_AfterApply;

            // These two assignments are done once here so the values are set before any apply
            // takes place.
            sqlphonesettings.SIPPhone.MobileExtensionOverride = TData.FollowMe.Extension;

            ganttContext.AllowForwardTo = TData.IConfig.AllowForwardTo;
		}

        /// <summary>
        /// Repeats Init's final two assignments, reading the current TData values each time the
        /// configurator finishes an apply.
        /// </summary>
        void conf_AfterApply(object sender, EventArgs e)
        {
            sqlphonesettings.SIPPhone.MobileExtensionOverride = TData.FollowMe.Extension;

            ganttContext.AllowForwardTo = TData.IConfig.AllowForwardTo;
        }
    }
}
