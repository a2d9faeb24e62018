/*
 * Shows the agent list tab: a filter combo box, the own user's row, and a panel of rows for other
 * users. Init stores the images and texts, fills the combo box and subscribes to user,
 * queue-subscriber and connection changes. Those events only start a 300 ms timer when it is idle,
 * so a burst of changes produces one SetAgents call. SetAgents runs on the UI thread, builds a row
 * for each user passing the selected filter, and hands the list to AgentPanel only when the shown
 * users or the filter changed; otherwise it disposes the new rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Agents
{
public class AgentsControl : Brivevan.Cs.Lib.Windows.Forms.FullTabControl.TabControl
{
    #region StandardStuff
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            // Composited painting double-buffers the control together with its children, which
            // reduces flicker when rows are replaced.
            cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
            return cp;
        }
    }
    
    private IConnectionManager connectionmanager;
    private IQueueManager queuemanager;
    
    System.Drawing.Image idlePhone;
    System.Drawing.Image busyPhone;
    System.Drawing.Image unavailablePhone;
    System.Drawing.Image wrapUp;
    System.Drawing.Image standbyPhone;
    System.Drawing.Image inactiveqcPhone;
    
    string statusIdle;
    string statusAway;
    string statusBusy;
    string statusStandby;
    string statusInactive;
    string statusWrapup;
    
    /// <summary>
    /// When true, the combo box offers only the same-department filters.
    /// </summary>
    private bool showSameQueuesOnly;
    
    public bool ShowSameQueuesOnly
    {
        get { return showSameQueuesOnly; }
        // Refills the combo box so the new choice takes effect.
        set
        {
            showSameQueuesOnly = value;
            
            InitComboBox();
        }
    }
    
    /// <summary>
    /// Debounce timer with a 300 ms interval. Its Elapsed event runs off the UI thread, which
    /// SetAgents handles by reposting itself.
    /// </summary>
    System.Timers.Timer timer = new System.Timers.Timer(300);
    
    /// <summary>
    /// The own user's row. It is rebound on every SetAgents pass, and its visibility follows the
    /// server connection.
    /// </summary>
    private AgentControl ownagent;
    private AgentPanel agentPanel;
    
    public AgentsControl()
    {
        InitializeComponent();
    }
    
    public AgentPanel AgentPanel
    {
        get { return agentPanel; }
    }
    #endregion
    
    /// <summary>
    /// Labels for the combo box entries. Init overwrites them, and the Inactive entry takes the
    /// statusInactive text.
    /// </summary>
    public string ComboBoxStringSameDepartment = "Same department";
    public string ComboBoxStringLoggedIn = "Logged in";
    public string ComboBoxStringAll = "All";
    public string ComboBoxStringInactive = "Inactive";
    
    /// <summary>
    /// Rebuilds the filter list and ends up selecting the same-department logged-in entry in both
    /// modes. With all filters, the items are All, Logged in, Same department, Same department -
    /// Logged in and Inactive, and the index becomes 1 + 2 = 3. With same queues only, just the two
    /// same-department entries remain, and index 1 is that entry.
    /// </summary>
    private void InitComboBox()
    {
        int selectedindex = 1;
        
        agentComboBox.Items.Clear();
        
        if(!showSameQueuesOnly)
        {
            agentComboBox.Items.Add(new ComboBoxItem<AgentViewFilter>(AgentViewFilter.None, string.Format("{0}", ComboBoxStringAll)));
            agentComboBox.Items.Add(new ComboBoxItem<AgentViewFilter>(AgentViewFilter.LoggedIn, string.Format("{0}", ComboBoxStringLoggedIn)));
            selectedindex += 2;
        }
        
        agentComboBox.Items.Add(new ComboBoxItem<AgentViewFilter>(AgentViewFilter.SubscriptionOverlap, string.Format("{0}", ComboBoxStringSameDepartment)));
        agentComboBox.Items.Add(new ComboBoxItem<AgentViewFilter>(AgentViewFilter.SubscriptionOverlap | AgentViewFilter.LoggedIn, string.Format("{0} - {1}", ComboBoxStringSameDepartment, ComboBoxStringLoggedIn)));
        
        if(!showSameQueuesOnly)
        {
            agentComboBox.Items.Add(new ComboBoxItem<AgentViewFilter>(AgentViewFilter.Inactive, string.Format("{0}", ComboBoxStringInactive)));
        }
        
        agentComboBox.SelectedIndex = selectedindex;
    }
    
    /// <summary>
    /// Only changes to queues the own user subscribes to can alter the same-department view, so
    /// changes to other queues are ignored.
    /// </summary>
    void queuemanager_SwitchQueueSubscribersChanged(object sender, SwitchQueueEventArgs e)
    {
        if(!timer.Enabled)
            if(connectionmanager.OwnUser.IsSubscribing(e.SwitchQueue))
                timer.Start();
    }
    
    /// <summary>
    /// Set by a filter change so the next SetAgents replaces the rows even when the same users
    /// pass.
    /// </summary>
    bool selectedindexchange = false;
    
    /// <summary>
    /// Clearing the last shown users and setting the flag force a full rebuild for the new filter.
    /// </summary>
    void agentComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        LastAgentsShown.Clear();
        
        selectedindexchange = true;
        SetAgents();
        
        agentPanel.Select();
    }
    
    void connectionmanager_SwitchUsersChanged(object sender, EventArgs e)
    {
        if(!timer.Enabled)
            timer.Start();
    }

    /// <summary>
    /// Value returned by MinHeight; it is changed through MinHeightSetter.
    /// </summary>
    private int minHeight = 150;
    
    /// <summary>
    /// Can arrive off the UI thread, so it reposts itself with the same arguments before showing or
    /// hiding the own row.
    /// </summary>
    void connectionmanager_ConnectedToServerChanged(object sender, EventArgs e)
    {
        if(this.InvokeRequired)
        {
            this.BeginInvoke(new EventHandler(connectionmanager_ConnectedToServerChanged), new object[] { sender, e });
        }
        else
        {
            if(connectionmanager.ConnectedToServer)
            {
                ownagent.Visible = true;
            }
            else
            {
                ownagent.Visible = false;
            }
        }
    }
    
    /// <summary>
    /// Must run before any of the handled events occur, since the handlers use the managers stored
    /// here. ShowSameQueuesOnly and InitComboBox both fill the combo box before the
    /// SelectedIndexChanged handler is attached, so filling it does not start a rebuild. The first
    /// list comes from a later event.
    /// </summary>
    public void Init(IConnectionManager connectionmanager, IQueueManager queuemanager, System.Drawing.Image idlePhone, System.Drawing.Image busyPhone, System.Drawing.Image unavailablePhone, System.Drawing.Image wrapUp, System.Drawing.Image standbyPhone, System.Drawing.Image inactiveqcPhone, string sameDepartment, string loggedIn, string all, string sameQueueGroup, string statusIdle, string statusAway, string statusBusy, string statusStandby, string statusInactive, string statusWrapup, bool showSameQueuesOnly)
    {
        this.idlePhone = idlePhone;
        this.busyPhone = busyPhone;
        this.unavailablePhone = unavailablePhone;
        this.wrapUp = wrapUp;
        
        this.standbyPhone = standbyPhone;
        this.inactiveqcPhone = inactiveqcPhone;
        
        ComboBoxStringLoggedIn = loggedIn;
        ComboBoxStringAll = all;
        ComboBoxStringSameDepartment = sameDepartment;
        ComboBoxStringInactive = statusInactive;
        
        this.statusIdle = statusIdle;
        this.statusAway = statusAway;
        this.statusBusy = statusBusy;
        
        this.statusStandby = statusStandby;
        this.statusInactive = statusInactive;
        
        this.statusWrapup = statusWrapup;
        
        ShowSameQueuesOnly = showSameQueuesOnly;
        
        InitComboBox();
        
        this.queuemanager = queuemanager;
        this.queuemanager.SwitchQueueSubscribersChanged += new SwitchQueueEventHandler(queuemanager_SwitchQueueSubscribersChanged);
        this.connectionmanager = connectionmanager;
        this.connectionmanager.SwitchUsersChanged += new EventHandler(connectionmanager_SwitchUsersChanged);
        this.connectionmanager.ConnectedToServerChanged += new EventHandler(connectionmanager_ConnectedToServerChanged);
        
        agentComboBox.SelectedIndexChanged += new EventHandler(agentComboBox_SelectedIndexChanged);
        timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
    }
    
    /// <summary>
    /// Bit flags that can be combined in one combo entry. For example, SubscriptionOverlap |
    /// LoggedIn = 3 applies both tests.
    /// </summary>
    private enum AgentViewFilter
    {
        None = 0,
        
        LoggedIn = 1,
        SubscriptionOverlap = 2,
        
        Inactive = 8,
    }
    
    /// <summary>
    /// Ids of the other users shown by the last applied rebuild. Each pass compares against them to
    /// skip unchanged lists.
    /// </summary>
    HashSet<int> LastAgentsShown = new HashSet<int>();
    bool AgentsChangedReAdd = false;
    
    /// <summary>
    /// Builds rows for every user passing the filter, then decides whether to apply them.
    /// </summary>
    private void SetAgents()
    {
        if(this.InvokeRequired)
        {
            this.BeginInvoke(new MethodInvoker(SetAgents));
        }
        else
        {
            
            var agentlist = new List<AgentControl>();
            AgentsChangedReAdd = false;
            
            AgentViewFilter filter = AgentViewFilter.None;
            SwitchUser ownuser = connectionmanager.OwnUser;
            AgentControl selectedagentcontrol = null;
            
            // With no selection, the filter stays None and every user passing the fixed checks is
            // shown.
            if(agentComboBox.SelectedIndex > -1)
            {
                ComboBoxItem<AgentViewFilter> currentcombo = agentComboBox.SelectedItem as ComboBoxItem<AgentViewFilter>;
                filter = currentcombo.Tag;
            }
            
            foreach(SwitchUser user in connectionmanager.SwitchUsers)
            {
                // Users with web access never get a row, whether or not they are the own user.
                if(user.ZapUser.Access == Zap.AccessLevel.Web)
                    continue;
                
                if(user.IsOwnUser)
                {
                    // Rebinding the own row on each pass refreshes it; Init clears the previous
                    // binding first.
                    ownagent.Init(queuemanager, user,
                                  idlePhone, busyPhone, unavailablePhone, wrapUp, standbyPhone, inactiveqcPhone,
                                  statusIdle, statusAway, statusBusy, statusStandby, statusInactive, statusWrapup
                                 );
                    // Removing before adding keeps this handler attached once per user, however
                    // many passes run.
                    user.SwitchUserUpdated -= user_SwitchUserUpdated;
                    user.SwitchUserUpdated += user_SwitchUserUpdated;
                }
                else
                {
                    // Plugin clients are listed only when the own user is a service center user.
                    // Monitoring users are never listed.
                    if(user.ZapUser.ClientType == Zap.ClientType.Plugin && !ownuser.IsServiceCenterUser)
                        continue;
                    
                    if(user.WorkState == SwitchUserWorkState.Monitor)
                        continue;
                    
                    // Logged in means the user is not Unavailable and not in the Inactive,
                    // InactiveQC or LoggedOff work states.
                    if((filter & AgentViewFilter.LoggedIn) == AgentViewFilter.LoggedIn)
                    {
                        if(user.State == SwitchUserState.Unavailable)
                            continue;
                        
                        if(user.WorkState == SwitchUserWorkState.Inactive)
                            continue;
                        
                        if(user.WorkState == SwitchUserWorkState.InactiveQC)
                            continue;
                        
                        if(user.WorkState == SwitchUserWorkState.LoggedOff)
                            continue;
                    }
                    
                    if((filter & AgentViewFilter.SubscriptionOverlap) == AgentViewFilter.SubscriptionOverlap)
                    {
                        if(!ownuser.HasSameQueueSubscriptions(user))
                            continue;
                    }
                    
                    // The Inactive filter keeps only Inactive and InactiveQC users.
                    if((filter & AgentViewFilter.Inactive) == AgentViewFilter.Inactive)
                    {
                        if(user.WorkState != SwitchUserWorkState.Inactive && user.WorkState != SwitchUserWorkState.InactiveQC)
                            continue;
                    }
                    
                    // Add returns true for an id that was not shown last time, which marks the
                    // list as changed.
                    if(LastAgentsShown.Add(user.ZapUserID))
                        AgentsChangedReAdd = true;
                    
                    user.SwitchUserUpdated -= user_SwitchUserUpdated;
                    user.SwitchUserUpdated += user_SwitchUserUpdated;
                    
                    // Every pass builds a new row for each passing user.
                    AgentControl agent = new AgentControl().Init(queuemanager, user,
                                                                 idlePhone, busyPhone, unavailablePhone, wrapUp, standbyPhone, inactiveqcPhone,
                                                                 statusIdle, statusAway, statusBusy, statusStandby, statusInactive, statusWrapup
                                                                );
                    
                    agentlist.Add(agent);
                    
                    // Equals compares users, so the row for the previously clicked user is found
                    // even though it is a new control.
                    if(agent.Equals(AgentControl.LastClicked))
                        selectedagentcontrol = agent;
                }
            }
            
            // The list counts as unchanged when there is no new id, the count matches and the
            // filter did not change. New ids are already in the set at this point, so the count
            // check catches removals: with {1, 2, 3} shown last and only 1 and 2 passing, 3
            // differs from 2 and the rows are rebuilt. Rows that go unused are disposed, which
            // unbinds them through Clear.
            if(!AgentsChangedReAdd && LastAgentsShown.Count == agentlist.Count && !selectedindexchange)
            {
                for(int i = 0; i < agentlist.Count; ++i)
                    agentlist[i].Dispose();
            }
            else
            {
                agentPanel.AgentControls = agentlist;
                
                // Reset to exactly the applied ids, which drops users that have left.
                LastAgentsShown.Clear();
                foreach(var n in agentlist)
                    LastAgentsShown.Add(n.GetSwitchUser.ZapUserID);
                
                selectedindexchange = false;
                
                // Restores the highlight on the new row without raising LastClickedChanged.
                if(selectedagentcontrol != null)
                    selectedagentcontrol.SetSelectedNoEvent();
            }
        }
    }
    
    /// <summary>
    /// Stopped first so it fires once per start. SetAgents then posts itself to the UI thread.
    /// </summary>
    void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        timer.Stop();
        SetAgents();
    }
    
    /// <summary>
    /// Starts the timer only if it is idle, so updates within the 300 ms window share one rebuild.
    /// </summary>
    void user_SwitchUserUpdated(object sender, EventArgs e)
    {
        if(!timer.Enabled)
            timer.Start();
    }

    #region Unspecified
    
    /// <summary>
    /// Index into the current combo items, whose meaning depends on ShowSameQueuesOnly. After Init,
    /// setting a different index triggers a rebuild through SelectedIndexChanged.
    /// </summary>
    public int SelectedFilter
    {
        get
        {
            return agentComboBox.SelectedIndex;
        }
        set
        {
            agentComboBox.SelectedIndex = value;
        }
    }
    
    public Point OwnAgentSetAgentChannelControlLocation
    {
        set
        {
            ownagent.SetAgentChannelsControlLocation = value;
        }
    }
    
    #endregion
    
    #region TabControl
    
    public override bool ForceMinHeight
    {
        get { return false; }
    }
    
    public override int MinHeight
    {
        get { return minHeight; }
    }
    
    public int MinHeightSetter
    {
        get { return minHeight; }
        set { minHeight = value; }
    }
    
    #endregion
    
    #region Disposing and Components
    protected override void Dispose(bool disposing)
    {
        try
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }
        catch(Exception)
        {
        }
    }
    
    private System.ComponentModel.IContainer components = null;
    
    private System.Windows.Forms.ComboBox agentComboBox;
    #endregion
    
    /// <summary>
    /// Fixed layout: the combo box at the top, the own row at y 39, and the scrolling agent panel
    /// from y 65 filling the rest.
    /// </summary>
    private void InitializeComponent()
    {
        this.agentComboBox = new System.Windows.Forms.ComboBox();
        this.agentPanel = new AgentPanel();
        this.ownagent = new AgentControl();
        this.SuspendLayout();
        this.agentComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
        this.agentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.agentComboBox.FormattingEnabled = true;
        this.agentComboBox.Location = new System.Drawing.Point(9, 9);
        this.agentComboBox.Name = "agentComboBox";
        this.agentComboBox.Size = new System.Drawing.Size(322, 21);
        this.agentComboBox.TabIndex = 1;
        this.agentPanel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
        this.agentPanel.AutoScroll = true;
        this.agentPanel.BackColor = System.Drawing.Color.WhiteSmoke;
        this.agentPanel.Location = new System.Drawing.Point(0, 65);
        this.agentPanel.Name = "agentPanel";
        this.agentPanel.Size = new System.Drawing.Size(339, 325);
        this.agentPanel.TabIndex = 0;
        this.ownagent.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
        this.ownagent.BackColor = System.Drawing.Color.White;
        this.ownagent.Location = new System.Drawing.Point(0, 39);
        this.ownagent.Margin = new System.Windows.Forms.Padding(0);
        this.ownagent.Name = "ownagent";
        this.ownagent.Size = new System.Drawing.Size(339, 25);
        this.ownagent.TabIndex = 2;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Controls.Add(this.agentComboBox);
        this.Controls.Add(this.agentPanel);
        this.Controls.Add(this.ownagent);
        this.Name = "AgentsControl";
        this.Size = new System.Drawing.Size(339, 393);
        this.ResumeLayout(false);
    }
}
}
