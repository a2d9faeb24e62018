/*
 * Keeps one cache of hunt groups, shared across the process and keyed by DN, and shows either the
 * current user's groups or all groups, chosen through a two-entry combo box. Static methods fill
 * the cache (clear, add or replace) and apply membership and phone updates under a shared lock,
 * and the getters return name-sorted copies. Init must run before UpdateHuntGroupTypeList, because
 * it builds the two-entry label list that the update rewrites with counts before restoring the
 * last selection. Each selection builds a new HuntGroupControl and swaps it into the grid.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.HuntGroup;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>
    /// Interaction logic for HuntGroupMain.xaml
    /// </summary>
    public partial class HuntGroupMain : UserControl
    {
        private static string LogId = "HuntGroup";

        private CallCenter                 callCenter;
        private ISecurityProvider           securityProvider;

        public ObservableCollection<string> HuntGroupTypeList { get; set; }

        /// <summary>
        /// Static, so every instance and all static methods share it. Adding a DN that is already
        /// present keeps only the latest object.
        /// </summary>
        private static ConcurrentDictionary<string, HuntGroup> AllHuntGroups { get; set; }
        public HuntGroup _HuntGroup { get; set; }

        public event EventHandler ShowMyHuntgroups;
        public event EventHandler ShowAllHuntgroups;

        public string My_HuntGroups { get; set; }
        public string All_HuntGroups { get; set; }

        public string YouAreActive { get; set; }
        public string YouAreInactive { get; set; }
        public string NotAMember { get; set; }
        public string UnknownUser { get; set; }

        /// <summary>
        /// Used only by the two membership update methods, so their edits of Subscriber objects do
        /// not interleave. Adds, clears and reads do not take it.
        /// </summary>
        static object matlock = new object();

        /// <summary>
        /// Remembered so UpdateHuntGroupTypeList can restore the combo selection after it rewrites
        /// the labels.
        /// </summary>
        public HuntGroupScope LastScope = HuntGroupScope.MyHuntGroup;

        public HuntGroupMain()
        {
            InitializeComponent();
            // Each construction replaces the static dictionary, so groups added before a later
            // instance is created are no longer visible through these methods.
            AllHuntGroups = new ConcurrentDictionary<string, HuntGroup>();
        }

        internal void Init(CallCenter _callCenter, ICallController _callController,
                            CallCenterUserProvider _operatorUserProvider, ISecurityProvider _securityProvider)
        {
            callCenter = _callCenter;
            securityProvider = _securityProvider;
            // Captures the current values of My_HuntGroups and All_HuntGroups, so those must be
            // set before this call. Slot 0 means "my" and slot 1 means "all", which the selection
            // handler relies on.
            HuntGroupTypeList = new ObservableCollection<string>
                                {
                                    My_HuntGroups,
                                    All_HuntGroups
                                };
        }

        public void UpdateHuntGroupTypeList()
        {
            // Queued to the control's dispatcher so that the bound collection and combo box are
            // changed on the UI thread.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (HuntGroupTypeList.Count == 2)
                {
                    // With 5 cached groups, 2 of them the user's, the labels become
                    // "<My_HuntGroups> (2)" and "<All_HuntGroups> (5)".
                    HuntGroupTypeList[0] = string.Format("{0} ({1})", My_HuntGroups, GetMyHuntGroups().Count);
                    HuntGroupTypeList[1] = string.Format("{0} ({1})", All_HuntGroups, GetAllHuntGroups().Count);
                    // Reapplies the selection after the labels change. If this changes the index,
                    // cbHuntGroup_SelectionChanged runs and rebuilds the list.
                    cbHuntGroup.SelectedIndex = (LastScope == HuntGroupScope.AllHuntGroup) ? 1 : 0;
                }
            }));
        }

        private void cbHuntGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An index other than 0 or 1, such as -1 when nothing is selected, matches no case,
            // and the new control shows an empty list.
            int index = cbHuntGroup.SelectedIndex;
            // A new control is created on every selection change and replaces the previous one
            // in the grid.
            HuntGroupControl huntGroupControl = new HuntGroupControl(securityProvider, callCenter);
            huntGroupControl.HuntGroups = new List<HuntGroup>();

            switch (index) {
                case 0:
                    // My Huntgroups
                    ShowMyHuntgroups?.Invoke(this, EventArgs.Empty);
                    LastScope = HuntGroupScope.MyHuntGroup;
                    huntGroupControl.HuntGroups = GetMyHuntGroups();
                    break;

                case 1:
                    // All Huntgroups
                    ShowAllHuntgroups?.Invoke(this, EventArgs.Empty);
                    LastScope = HuntGroupScope.AllHuntGroup;
                    huntGroupControl.HuntGroups = GetAllHuntGroups();
                    break;
            }

            huntGroupControl.PopulateListBox();
            // ToList takes a copy so that removing children does not change the collection being
            // enumerated. Grid children of other types stay in place.
            foreach (HuntGroupControl oldControl in hgGrid.Children.OfType<HuntGroupControl>().ToList())
            {
                hgGrid.Children.Remove(oldControl);
            }
            hgGrid.Children.Add(huntGroupControl);
        }


        public static void ClearHuntGroup()
        {
            AllHuntGroups.Clear();
        }

        public static void AddHuntGroup(HuntGroup huntGroup)
        {
            // Adding a group whose DN is already cached replaces the old object, including its
            // subscriber list.
            AllHuntGroups.AddOrUpdate(huntGroup.HuntGroupDn, huntGroup, (key, value) => huntGroup);
        }
        /// <summary>
        /// Uses only the first subscription entry of the update, applied to the cached group whose
        /// DN equals the data's Id. An unknown group or an empty subscription list leaves the cache
        /// unchanged.
        /// </summary>
        public static void UpdateHuntGroupMembership(HuntGroupData huntGroupData)
        {
            lock (matlock)
            {
                HuntGroup existingHuntGroup = GetAllHuntGroups().FirstOrDefault(x => x.HuntGroupDn == huntGroupData.Id);
                if (existingHuntGroup != null)
                {
                    HuntGroupSubscriptionData huntgroupSubscription = huntGroupData.Subscription.FirstOrDefault();
                    if (huntgroupSubscription != null)
                    {
                        foreach (Subscriber member in existingHuntGroup.Subscribers)
                        {
                            if ((huntgroupSubscription.UserDn) == member.SubscriberDN)
                            {
                                // When the subscriber is the signed-in owner, the group's own
                                // status, status text and IsActive follow the subscription as
                                // well.
                                if (member.SubscriberDN == HuntGroupControl.OwnerDn)
                                {
                                    existingHuntGroup.UserStatus = (huntgroupSubscription.Subscribed == true) ? OwnerStatusInHuntGroup.Active : OwnerStatusInHuntGroup.Inactive;
                                    existingHuntGroup.ActiveStatusText = (huntgroupSubscription.Subscribed == true) ? HuntGroupControl.You_Are_Active : HuntGroupControl.You_Are_Inactive;
                                    existingHuntGroup.IsActive = huntgroupSubscription.Subscribed;
                                }
                                member.IsSubscriberActive = huntgroupSubscription.Subscribed;
                                List<Subscriber> activeSubscribers = existingHuntGroup.Subscribers.FindAll(s => s.IsSubscriberActive);
                                if (activeSubscribers != null)
                                {
                                    // For example, 3 active out of 5 subscribers gives "3/5 "
                                    // followed by HuntGroupControl.Active.
                                    existingHuntGroup.ActiveSubscriberCount = activeSubscribers.Count.ToString() + "/" + existingHuntGroup.Subscribers.Count.ToString() + " " + HuntGroupControl.Active;
                                }

                            }
                        }
                    }
                }
            }
        }

        public static void UpdateHuntGroupMember(HuntGroupSubscriptionData huntGroupData)
        {
            lock (matlock)
            {
                // Checks every group, because one user can belong to several groups and each copy
                // needs the new phone.
                foreach (HuntGroup existingHuntGroup in GetAllHuntGroups())
                {
                    Subscriber existingUser = existingHuntGroup.Subscribers.FirstOrDefault(s => s.SubscriberDN == huntGroupData.UserDn);
                    if (existingUser != null)
                    {
                        existingUser.SubscriberOfficePhone = huntGroupData.OfficePhone;
                    }
                }
            }
        }
        public static bool GetHuntGroup(string huntGroupId, out HuntGroup huntGroup)
        {
            huntGroup = null;
            // The null-conditional makes this return false, leaving huntGroup null, when the
            // dictionary has not been created.
            if (AllHuntGroups?.TryGetValue(huntGroupId, out huntGroup) ?? false)
            {
                return true;
            }
            return false;
        }

        public static List<HuntGroup> GetMyHuntGroups()
        {
            // Both getters return a new list sorted by name, so callers can iterate it while the
            // cache changes.
            var myHuntGroup = AllHuntGroups.Values.Where(x => x.IsMyHuntGroup == true).OrderBy(x => x.HuntGroupName).ToList();
            return myHuntGroup;
        }

        public static List<HuntGroup> GetAllHuntGroups()
        {
            var all = AllHuntGroups.Values.OrderBy(x => x.HuntGroupName).ToList();
            return all;
        }
    }
}
