/*
 * Keeps a per-user record of which queues are subscribed or unsubscribed, stored as one delimited
 * string in a configuration entry chosen by license. Init loads that string into an in-memory map
 * of queue ID to flag and hooks the state machine. Before login, the map is reloaded and its
 * unsubscribed queues are handed to the login. Whenever the current queues change, the map is
 * rebuilt from them and written back. The read path (GetQueueSubscriptions, ParseSubscriptions)
 * and the write path (QueueSubscriptionsChanged, SerializeShownQueues) share one text format.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using StateMachine;
using StateMachine.StateMachineEvents;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Mod.Switch.ContactCenter;
using System.Text;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Mod.User;
using System.Collections;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Manages the restoration and save of queue subscriptions for queues in q-overview
    /// </summary>
    class cQueueSubscriptionManager : FeatureComponent<cQueueSubscriptionManager>
    {
        #region Private members
        /// <summary>
        /// License flags are set once in Init. Service center takes precedence over contact center
        /// when both are present, and neither flag means switchboard.
        /// </summary>
        private bool iscontactcenter = false;
        private bool isservicecenter = false;
        /// <summary>
        /// Configurator for save restore.
        /// </summary>
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;

        /// <summary>
        /// Identifier of current user.
        /// </summary>
        private ZydeskUserIdentifier userIdentifier;

        /// <summary>
        /// New state machine handle.
        /// </summary>
        private StateMachine.StateMachine newStateMachine;

        /// <summary>
        /// Provides user information about the logged in user
        /// </summary>
        private UserBaseProvider userBaseProvider;

        private LanguageConfig langconf;

        /// <summary>
        /// Maps a queue ID to its subscription flag: true means subscribed, false unsubscribed.
        /// Entries are only added or updated, never removed, so a queue once seen stays in the map
        /// for the life of the component.
        /// </summary>
        ConcurrentDictionary<string, bool> QueueSubscription;

        #endregion


        public cQueueSubscriptionManager() : base(FeatureLicense.Switch)
        {
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<Brivevan.Cs.Plugins.Zydesk.Switch.Components.cToolStripItems, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cToolStripItems>();
            RequireFeatureComponent<ContactCenterForm, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cContactCenterForm>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }


        protected override void Init(out cQueueSubscriptionManager data)
        {
            data = this;
            // The map must exist before GetQueueSubscriptions runs at the end of Init, and the
            // license flags must be set before that call because GetConfigID reads them.
            QueueSubscription = new ConcurrentDictionary<string, bool>();
            // Save dependencies.
            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            userIdentifier = GetArgument<ZydeskUserIdentifier>();
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            langconf = GetArgument<LanguageConfig>();
            userBaseProvider = GetArgument<UserBaseProvider>();

            var licenseModuleMapProvider = GetArgument<LicenseModuleMapProvider>();

            iscontactcenter = licenseModuleMapProvider.HasModule(FeatureModule.ContactCenter_Target);
            isservicecenter = licenseModuleMapProvider.HasModule(FeatureModule.ServiceCenter_Target);

            // Register hooks!
            newStateMachine.BeforeLogin += OnBeforLogin;
            newStateMachine.SubscribedQueuesChanged += SubcribedQueuesChanged;
            // Initial load from the stored entry; the same load is repeated before each login.
            GetQueueSubscriptions();
        }

        private void OnBeforLogin(object sender, StateMachine.StateMachine.BeforeLoginEventArgs e)
        {
            GetQueueSubscriptions();
            // The stored entry is reloaded and merged in first. Every queue ID whose flag is then
            // false is passed to the login as UnsubQueues.
            e.UnsubQueues = QueueSubscription.Where(x => x.Value == false).Select(x => x.Key).ToList();
        }


        private void SubcribedQueuesChanged(object sender, SubscribedQueuesChangedEventArgs e)
        {
            Log.LogOkLowLevel("QueueSubscriptionManager", "SubcribedQueuesChanged");

            using (ZyLock.Lock(QueueSubscription))
            {
                // The update delegate ignores the found flag and always writes false, so this loop
                // marks every queue already in the map as unsubscribed. Keys returns a snapshot of
                // the concurrent dictionary's keys, so updating entries inside the loop is
                // allowed.
                foreach (var queueId in QueueSubscription.Keys)
                {
                    var queue = e.MyCurrentQueues.FirstOrDefault(x => x.Id == queueId);
                    QueueSubscription.AddOrUpdate(queueId, (queue != null), (key, value) => false);
                }
                // Each current queue is looked up in its own list, so the flag written here is
                // always true. Together with the loop above, queues in MyCurrentQueues end up true
                // and all others false; for example, map {A:true, B:true} with current queues [B,
                // C] becomes {A:false, B:true, C:true}.
                foreach (var queueData in e.MyCurrentQueues)
                {
                    var queue = e.MyCurrentQueues.FirstOrDefault(x => x.Id == queueData.Id);
                    QueueSubscription.AddOrUpdate(queueData.Id, (queue != null), (key, value) => (queue != null));
                }

                var subqueues = QueueSubscription.Where(x => x.Value == true).Select(x => x.Key);
                var unsubqueues = QueueSubscription.Where(x => x.Value == false).Select(x => x.Key);
                // Both sequences are lazy LINQ queries over the map. SerializeShownQueues
                // enumerates them inside this lock, and the result is saved straight away.
                QueueSubscriptionsChanged(subqueues, unsubqueues);
            }
        }


        /// <summary>
        /// Restores queue subscriptions
        /// </summary>
        private void GetQueueSubscriptions()
        {
            string s;
            var configid = GetConfigID();
            // When the entry cannot be loaded, nothing changes and the existing map entries are
            // kept.
            if (configurator.StringConfigEntryHandler.Load(userIdentifier.ZydeskUser.ID.Value, (int)Brivevan.Cs.Lib.Configuration.AuthLevel.User, configid, out s))
            {
                using (ZyLock.Lock(QueueSubscription))
                {
                    Log.LogOkLowLevel("QueueSubscriptionManager", "GetQueueSubscriptions s = " + s);

                    string[] subqueues, unsubqueues;
                    // Stored flags overwrite the in-memory flags for the same queue, while queues
                    // absent from the string keep their current value. The IsNullOrEmpty checks
                    // skip the null slots left by ParseSubscriptions.
                    ParseSubscriptions(s, out subqueues, out unsubqueues);
                    {
                        foreach (string queueId in subqueues)
                        {
                            if (!string.IsNullOrEmpty(queueId))
                                QueueSubscription.AddOrUpdate(queueId, true, (key, value) => true);
                        }
                        foreach (string queueId in unsubqueues)
                        {
                            if (!string.IsNullOrEmpty(queueId))
                                QueueSubscription.AddOrUpdate(queueId, false, (key, value) => false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same license precedence as QueueSubscriptionsChanged does for saving, so reads
        /// and writes target the same entry: service center first, then switchboard when contact
        /// center is unlicensed, otherwise contact center.
        /// </summary>
        private ConfigIDs GetConfigID()
        {
            ConfigIDs configid;
            if (isservicecenter)
            {
                configid = ConfigIDs.SwitchServiceCenterQueueSubscriptions;
            }
            else if (!iscontactcenter)
            {
                configid = ConfigIDs.SwitchboardQueueSubscriptions;
            }
            else
            {
                configid = ConfigIDs.ContactCenterQueueSubscriptions;
            }

            return configid;
        }

        private static void ParseSubscriptions(string s, out string[] subs, out string[] notsubs)
        {
            // Both output arrays are sized to the segment count and filled from the front, so
            // unused trailing slots stay null. For example, "q1:SUB:True:ZY:q2:SUB:False" splits
            // into two segments and gives subs ["q1", null] and notsubs ["q2", null]. Matching is
            // case-sensitive on True and False as SerializeShownQueues writes them, and a segment
            // with neither marker is dropped.
            string[] arr = s.Split(new string[] { ":ZY:" }, StringSplitOptions.RemoveEmptyEntries);
            subs = new string[arr.Length];
            notsubs = new string[arr.Length];
            int index = 0;
            int notindex = 0;
            //queueid:SUB:false:ZY:queueid:SUB:true:ZY:queueid:SUB:false
            foreach (string qos in arr)
            {
                if (qos.Contains(":SUB:True"))
                {
                    subs[index] = qos.Replace(":SUB:True", "");
                    index++;
                }
                else
                if (qos.Contains(":SUB:False"))
                {
                    notsubs[notindex] = qos.Replace(":SUB:False", "");
                    notindex++;
                }
            }
        }

        /// <summary>
        /// Public write path: serializes the given IDs and saves them for the current user at User
        /// auth level, overwriting the entry for the active license.
        /// </summary>
        public void QueueSubscriptionsChanged(IEnumerable<string> subqueues, IEnumerable<string> unsubqueues)
        {
            var s = SerializeShownQueues(subqueues, unsubqueues);
            Log.LogOkLowLevel("QueueSubscriptionManager", "QueueSubscriptionsChanged s = " + s);

            if (isservicecenter)
                configurator.StringConfigEntryHandler.Save(userIdentifier.ZydeskUser.ID.Value, (int)Brivevan.Cs.Lib.Configuration.AuthLevel.User, ConfigIDs.SwitchServiceCenterQueueSubscriptions, s, false);
            else if (!iscontactcenter)
                configurator.StringConfigEntryHandler.Save(userIdentifier.ZydeskUser.ID.Value, (int)Brivevan.Cs.Lib.Configuration.AuthLevel.User, ConfigIDs.SwitchboardQueueSubscriptions, s, false);
            else
                configurator.StringConfigEntryHandler.Save(userIdentifier.ZydeskUser.ID.Value, (int)Brivevan.Cs.Lib.Configuration.AuthLevel.User, ConfigIDs.ContactCenterQueueSubscriptions, s, false);
        }

        /// <summary>
        /// Subscribed queues are written first, then unsubscribed ones, all joined by ":ZY:". For
        /// example, subscribed [a] and unsubscribed [b] give "a:SUB:True:ZY:b:SUB:False", and two
        /// empty sequences give an empty string.
        /// </summary>
        private string SerializeShownQueues(IEnumerable<string> subqueues, IEnumerable<string> unsubqueues)
        {
            StringBuilder sb = new StringBuilder();
            bool first = true;
            foreach (var queueid in subqueues)
            {
                if (!first)
                    sb.Append(":ZY:");
                first = false;
                sb.Append(queueid);
                sb.Append(":SUB:True");
            }
            foreach (var queueid in unsubqueues)
            {
                if (!first)
                    sb.Append(":ZY:");
                first = false;
                sb.Append(queueid);
                sb.Append(":SUB:False");
            }
            return sb.ToString();
        }
    }
}
