using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>
    /// The list of hunt groups in the hunt group window: per group its name, number, how many
    /// members are active, the console user's state, and the members.
    /// </summary>
    public class HuntGroupControl : UserControl
    {
        /// <summary>The console user's directory name; his own rows are marked.</summary>
        public static string OwnerDn = "";
        public static string You_Are_Active = "You are active";
        public static string You_Are_Inactive = "You are inactive";
        public static string Not_A_Member = "Not a member";
        public static string Active = "active";

        /// <summary>Whether the console user supervises the member with this directory name.</summary>
        public delegate bool IsSuperVisorDelegate(string dn);

        private readonly ISecurityProvider securityProvider;
        private readonly ListBox list = new ListBox();

        public HuntGroupControl(ISecurityProvider securityProvider, CallCenter callCenter)
        {
            this.securityProvider = securityProvider;
            Content = list;
        }

        public List<HuntGroup> HuntGroups { get; set; } = new List<HuntGroup>();

        public IsSuperVisorDelegate IsSupervisor
        {
            get { return dn => securityProvider != null && securityProvider.IsAllowed(dn, SecurityIssue.Supervisor, SecurityGroup.All); }
        }

        /// <summary>Fills the list from HuntGroups.</summary>
        public void PopulateListBox()
        {
            list.Items.Clear();
            foreach (HuntGroup group in HuntGroups)
            {
                StackPanel item = new StackPanel();
                item.Children.Add(new TextBlock { Text = group.HuntGroupName + "  " + group.HuntGroupNumber, FontWeight = FontWeights.Bold });
                item.Children.Add(new TextBlock { Text = group.ActiveSubscriberCount + "  " + group.ActiveStatusText });
                foreach (Subscriber s in group.Subscribers)
                    item.Children.Add(new TextBlock { Text = "  " + s.SubscriberName + (s.IsSubscriberActive ? "" : " (-)") });
                list.Items.Add(item);
            }
        }
    }
}
