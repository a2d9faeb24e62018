/*
 * Persists the user's queue overview filter choice as a per-user string entry in the configuration
 * store and reads it back as a nullable enum. The constructor fixes the owner, auth level and
 * config entry once, so Set and Get address the same entry for the lifetime of the instance.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.QueueOverview;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class QueueOverviewFilterConfig : IQueueOverviewFilterConfig
    {
        private readonly ConfiguratorController<ConfigEndpoint, ConfigIDs> _configurator;
        private string _ownerID;
        private Brivevan.Cs.App.Zydesk.ConfigIDs _configID;
        private int _authLevel;

        public QueueOverviewFilterConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator, ZydeskUserIdentifier userIdentifier, LicenseModuleMapProvider licenseModuleMapProvider)
        {
            _configurator = configurator;
            _ownerID = userIdentifier.ZydeskUser.ID.Value;
            _authLevel = (int)Brivevan.Cs.Lib.Configuration.AuthLevel.User;

            // The service center license takes precedence over contact center, and a user with
            // neither falls back to the switchboard entry, so each license tier keeps its own
            // stored filter.
            if (licenseModuleMapProvider.HasModule(FeatureModule.ServiceCenter_Target) == true)
                _configID = ConfigIDs.SwitchServiceCenterQueueOverviewFilter;
            else if (licenseModuleMapProvider.HasModule(FeatureModule.ContactCenter_Target) == true)
                _configID = ConfigIDs.SwitchContactCenterQueueOverviewFilter;
            else
                _configID = ConfigIDs.SwitchSwitchboardQueueOverviewFilter;
        }

        public void Set(QueueOverviewFilter agentOverviewFilter)
        {
            // The enum is stored by name via ToString, which is a form that Enum.TryParse in Get
            // reads back.
            _configurator.StringConfigEntryHandler.Save(_ownerID, _authLevel, (_configID), agentOverviewFilter.ToString(), false);
        }

        public QueueOverviewFilter? Get()
        {
            // Null means there is no usable stored value: the entry is missing, is empty, or does
            // not parse as a QueueOverviewFilter name or number.
            if (_configurator.StringConfigEntryHandler.Load(_ownerID, _authLevel, (_configID), out string s))
            {
                if (string.IsNullOrEmpty(s) == false && Enum.TryParse(s, out QueueOverviewFilter qFilter))
                {
                    return qFilter;
                }
            }
            return null;
        }
    }

}
