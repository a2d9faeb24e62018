/*
 * Renders one agent as a fixed-height row with a state icon and tooltip, the display name and a
 * channel count, and tracks which row was clicked last across all instances. A row is built empty
 * and bound by Init, which runs Clear first so the same control can be rebound to another user;
 * Dispose also runs Clear. Updates from the bound SwitchUser reach the UI thread through
 * BeginSetLabels, and SetLabels turns them into icon and tooltip. Selection is static state:
 * SetSelected records this row in LastClicked, repaints the previous row and raises
 * LastClickedChanged. The row also serves as an IExtension target for transfer, redirect and dial,
 * all disabled for the own user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Agents
{
public class AgentControl : EventDispatchControl, IComparable<AgentControl>, IExtension
{
    private const string logId = "AgentControl";
    
    #region Static Stuff

    /// <summary>
    /// Every bound control is listed here. Init adds it and Clear removes it, and because Init
    /// always clears first, a control appears at most once.
    /// </summary>
    private static List<AgentControl> s_agentlist = new List<AgentControl>();
    
    /// <summary>
    /// Shared unbound instance. It is the starting value of LastClicked and the reference IsEmpty
    /// compares against.
    /// </summary>
    public static readonly AgentControl Empty = new AgentControl();
    
    /// <summary>
    /// Background of the selected row. BackColorInactive is restored when another row takes the
    /// selection, and it is always applied to the own user's row.
    /// </summary>
    public static Color BackColorActive = Color.LightGray;
    public static Color BackColorInactive = Color.WhiteSmoke;
    /// <summary>
    /// Starts at Empty and is only ever assigned a row in SetSelectedNoEvent, so it is never null.
    /// </summary>
    private static AgentControl s_lastclicked = AgentControl.Empty;
    
    public static AgentControl LastClicked
    {
        get { return s_lastclicked; }
    }
    
    public static event EventHandler LastClickedChanged;
    #endregion

    public bool IsEmpty
    {
        get { return this == AgentControl.Empty; }
    }
    
    /// <summary>
    /// Icons for each state, stored as given by Init and picked in SetLabels.
    /// </summary>
    System.Drawing.Image idlePhone;
    System.Drawing.Image busyPhone;
    System.Drawing.Image unavailablePhone;
    System.Drawing.Image wrapUp;
    
    System.Drawing.Image standbyPhone;
    System.Drawing.Image inactiveqcPhone;
    
    /// <summary>
    /// Tooltip texts matching the icons. statusInactive and statusStandby get the work-state reason
    /// appended.
    /// </summary>
    string statusIdle;
    string statusAway;
    string statusBusy;
    
    string statusStandby;
    string statusInactive;
    
    string statusWrapup;
    
    /// <summary>
    /// Created anew on each Init. It is null until the first Init, which is why Clear checks it.
    /// </summary>
    System.Windows.Forms.ToolTip toolTip;
    
    /// <summary>
    /// Write-only. It sets the colour of the 1-pixel panel along the bottom edge of the row.
    /// </summary>
    public System.Drawing.Color BorderBottom
    {
        set
        {
            panelBorder.BackColor = value;
        }
    }
    
    public SwitchUser GetSwitchUser
    {
        get
        {
            return switchuser;
        }
    }
    
    /// <summary>
    /// Starts as SwitchUser.Empty so that Clear can detach the update handler before any real user
    /// has been bound.
    /// </summary>
    private SwitchUser switchuser = SwitchUser.Empty;
    
    /// <summary>
    /// Setting this moves the channels control and keeps the count label 2 pixels to its right on
    /// the same line. For example, location (213, 6) with width 43 puts the label at (258, 6).
    /// </summary>
    public System.Drawing.Point SetAgentChannelsControlLocation
    {
        get
        {
            return agentChannelsControl.Location;
        }
        set
        {
            agentChannelsControl.Location = value;
            labelChannelsCount.Location = new System.Drawing.Point(agentChannelsControl.Location.X + agentChannelsControl.Width + 2, agentChannelsControl.Location.Y);
        }
    }
    
    public AgentControl()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// Binds the row to switchuser, stores the images and texts, and returns this so a control can
    /// be created and bound in one expression. Clear runs first, so rebinding detaches the old
    /// user's handler and clears the channels control before attaching to the new user. Labels are
    /// set last, through BeginSetLabels.
    /// </summary>
    public AgentControl Init(IQueueManager queuemanager, SwitchUser switchuser, System.Drawing.Image idlePhone, System.Drawing.Image busyPhone, System.Drawing.Image unavailablePhone, System.Drawing.Image wrapUp, System.Drawing.Image standbyPhone, System.Drawing.Image inactiveqcPhone, string statusIdle, string statusAway, string statusBusy, string statusStandby, string statusInactive, string statusWrapup)
    {
        Clear();
        s_agentlist.Add(this);
        
        this.idlePhone = idlePhone;
        this.busyPhone = busyPhone;
        this.unavailablePhone = unavailablePhone;
        this.wrapUp = wrapUp;
        this.standbyPhone = standbyPhone;
        this.inactiveqcPhone = inactiveqcPhone;
        
        this.statusIdle = statusIdle;
        this.statusAway = statusAway;
        this.statusBusy = statusBusy;
        
        this.statusStandby = statusStandby;
        this.statusInactive = statusInactive;
        
        this.statusWrapup = statusWrapup;
        
        this.switchuser = switchuser;
        this.switchuser.SwitchUserUpdated += new EventHandler(switchuser_SwitchUserUpdated);
        
        agentChannelsControl.Init(switchuser, queuemanager, labelChannelsCount);
        
        // Delays are in milliseconds: the tip appears after 50 ms and hides after 5 seconds.
        toolTip = new System.Windows.Forms.ToolTip();
        toolTip.AutoPopDelay = 5000;
        toolTip.InitialDelay = 50;
        toolTip.ReshowDelay = 100;
        
        BeginSetLabels();
        
        return this;
    }
    
    public void SetToolTip(string tip)
    {
        // Removing every tip first leaves the state icon as the only control with a tip.
        toolTip.RemoveAll();
        toolTip.SetToolTip(statePictureBox, tip);
    }

    /// <summary>
    /// Undoes Init. It clears the tips, leaves the static list, stops listening to the current user
    /// and clears the channels control.
    /// </summary>
    private void Clear()
    {
        if(toolTip != null)
        {
            toolTip.RemoveAll();
        }
        
        s_agentlist.Remove(this);
        switchuser.SwitchUserUpdated -= new EventHandler(switchuser_SwitchUserUpdated);
        agentChannelsControl.Clear();
    }
    
    public void SetBackcolorUnclicked()
    {
        this.BackColor = AgentControl.BackColorInactive;
        this.Invalidate();
    }
    
    /// <summary>
    /// The own user's row ignores clicks, so clicking can never make it LastClicked.
    /// </summary>
    protected override void BaseOnClick(EventArgs e)
    {
        if(switchuser.IsOwnUser)
        {
            return;
        }
        
        OnClick(e);
    }
    
    /// <summary>
    /// The own-user guard is repeated here because OnClick can be reached without BaseOnClick. Base
    /// click handlers run before the row is selected.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
        if(switchuser.IsOwnUser)
        {
            return;
        }
        
        base.OnClick(e);
        SetSelected();
    }
    
    /// <summary>
    /// Selects this row first and only then notifies LastClickedChanged listeners, so they read the
    /// new LastClicked.
    /// </summary>
    public void SetSelected()
    {
        SetSelectedNoEvent();
        OnLastClickedChanged();
    }
    
    /// <summary>
    /// Selects without raising LastClickedChanged, for restoring a selection after a rebuild. The
    /// previous row is repainted only if it wraps a different user, because Equals compares users;
    /// re-selecting the same user therefore keeps the active colour.
    /// </summary>
    public void SetSelectedNoEvent()
    {
        AgentControl lastclicked = s_lastclicked;
        s_lastclicked = this;
        
        this.BackColor = AgentControl.BackColorActive;
        
        if(lastclicked != null && !lastclicked.Equals(this))
        {
            lastclicked.SetBackcolorUnclicked();
        }
    }
    
    /// <summary>
    /// Raised by the bound user, possibly off the UI thread, so it goes through BeginSetLabels.
    /// </summary>
    private void switchuser_SwitchUserUpdated(object sender, EventArgs e)
    {
        BeginSetLabels();
    }
    
    /// <summary>
    /// Reposts itself to the UI thread when needed. Errors, including those from SetLabels, are
    /// logged rather than thrown.
    /// </summary>
    private void BeginSetLabels()
    {
        try
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(BeginSetLabels));
            }
            else
            {
                SetLabels();
            }
        }
        catch(Exception ex)
        {
            Brivevan.Cs.Lib.Data.Log.LogExceptionLowLevel(logId, "BeginSetLabels: Failed", ex);
        }
    }
    
    /// <summary>
    /// Chooses the icon and tooltip from WorkState first and State second. In the Inactive,
    /// InactiveQC and Standby work states, a Busy or Wrapup call state wins; otherwise the inactive
    /// or standby icon is shown. Other work states use State alone, and a State outside the four
    /// cases leaves icon and tooltip as they were.
    /// </summary>
    private void SetLabels()
    {
        labelDisplayName.Text = switchuser.DisplayName;
        
        // Reason in brackets with a leading space. For example, "Lunch" gives " (Lunch)", while an
        // empty or null reason gives "".
        string inv_reason = string.IsNullOrEmpty(switchuser.ZapUser.WorkState.Reason) == true ? "" : " (" + switchuser.ZapUser.WorkState.Reason +")";
        
        switch(switchuser.WorkState)
        {
            case Brivevan.Cs.Mod.Switch.SwitchUserWorkState.Inactive:
                if(switchuser.State == SwitchUserState.Busy)
                {
                    statePictureBox.Image = busyPhone;
                    SetToolTip(statusBusy);
                }
                else if(switchuser.State == SwitchUserState.Wrapup)
                {
                    statePictureBox.Image = wrapUp;
                    SetToolTip(statusWrapup);
                }
                else
                {
                    // Inactive uses the same icon as InactiveQC.
                    statePictureBox.Image = inactiveqcPhone;
                    SetToolTip(statusInactive + inv_reason);
                }
                break;
            case Brivevan.Cs.Mod.Switch.SwitchUserWorkState.InactiveQC:
                if(switchuser.State == SwitchUserState.Busy)
                {
                    statePictureBox.Image = busyPhone;
                    SetToolTip(statusBusy);
                }
                else if(switchuser.State == SwitchUserState.Wrapup)
                {
                    statePictureBox.Image = wrapUp;
                    SetToolTip(statusWrapup);
                }
                else
                {
                    statePictureBox.Image = inactiveqcPhone;
                    SetToolTip(statusInactive + inv_reason);
                }
                break;
            case Brivevan.Cs.Mod.Switch.SwitchUserWorkState.Standby:
                if(switchuser.State == SwitchUserState.Busy)
                {
                    statePictureBox.Image = busyPhone;
                    SetToolTip(statusBusy);
                }
                else if(switchuser.State == SwitchUserState.Wrapup)
                {
                    statePictureBox.Image = wrapUp;
                    SetToolTip(statusWrapup);
                }
                else
                {
                    statePictureBox.Image = standbyPhone;
                    SetToolTip(statusStandby + inv_reason);
                }
                break;
            default:
                switch(switchuser.State)
                {
                    case Brivevan.Cs.Mod.Switch.SwitchUserState.Idle:
                        statePictureBox.Image = idlePhone;
                        SetToolTip(statusIdle);
                        break;
                    case Brivevan.Cs.Mod.Switch.SwitchUserState.Busy:
                        statePictureBox.Image = busyPhone;
                        SetToolTip(statusBusy);
                        break;
                    case Brivevan.Cs.Mod.Switch.SwitchUserState.Wrapup:
                        statePictureBox.Image = wrapUp;
                        SetToolTip(statusWrapup);
                        break;
                    case Brivevan.Cs.Mod.Switch.SwitchUserState.Unavailable:
                        statePictureBox.Image = unavailablePhone;
                        SetToolTip(statusAway);
                        break;
                }
                break;
        }
        
        // The own user's row gets a black bottom border and the unselected background, reapplied
        // on every update.
        if(switchuser.IsOwnUser)
        {
            this.BorderBottom = Color.Black;
            SetBackcolorUnclicked();
        }
    }
    
    /// <summary>
    /// The event is static, so sender is null; listeners read LastClicked instead.
    /// </summary>
    private static void OnLastClickedChanged()
    {
        if(LastClickedChanged != null)
        {
            LastClickedChanged(null, EventArgs.Empty);
        }
    }
    
    /// <summary>
    /// Two rows are equal when they wrap equal users, which lets a freshly built row be matched to
    /// LastClicked. Objects that are not rows fall back to base equality.
    /// </summary>
    public override bool Equals(object obj)
    {
        var switchuser = obj as AgentControl;
        if(switchuser == null)
            return base.Equals(obj);
        else
            return this.switchuser.Equals(switchuser.switchuser);
    }
    
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    
    /// <summary>
    /// Orders rows by display name using string.CompareTo. other must not be null.
    /// </summary>
    int IComparable<AgentControl>.CompareTo(AgentControl other)
    {
        return this.switchuser.DisplayName.CompareTo(other.switchuser.DisplayName);
    }

    #region IExtension
    
    /// <summary>
    /// Transfer, redirect and dial are offered only on other users' rows.
    /// </summary>
    bool IExtension.CanTransfer
    {
        get { return !switchuser.IsOwnUser; }
    }
    
    bool IExtension.CanRedirect
    {
        get { return !switchuser.IsOwnUser; }
    }
    
    bool IExtension.CanDial
    {
        get { return !switchuser.IsOwnUser; }
    }
    
    bool IExtension.DescriptionIsNumber
    {
        get { return false; }
    }
    
    string IExtension.Description
    {
        get { return switchuser.DisplayName; }
    }
    
    /// <summary>
    /// The numeric user id as text.
    /// </summary>
    string IExtension.Id
    {
        get { return switchuser.ZapUserID.ToString(); }
    }
    
    IExtensionType IExtension.Type
    {
        get { return IExtensionType.Agent; }
    }

    string IExtension.Extension
    {
        get { return string.Empty; }
    }
    
    /// <summary>
    /// An unattended transfer goes to this user's private queue.
    /// </summary>
    void IExtension.TransferUnattended(SwitchChannel switchchannel, ICallManager callmanager)
    {
        callmanager.TransferPrivateQueue(switchchannel, switchuser);
    }
    
    void IExtension.Redirect(SwitchChannel switchchannel, ICallManager callmanager)
    {
        callmanager.CallbackRedirect(switchchannel, this.switchuser, SwitchChannelCallbackStatusResult.Success);
    }

    /// <summary>
    /// SIP and None users are dialled at their destination trunk and extension. The remaining
    /// listed voice type is dialled at BroadworksExtension with an empty trunk, and any other type
    /// dials nothing.
    /// </summary>
    void IExtension.Dial(ICallManager callmanager)
    {
        if(switchuser.ZapUser.VoiceType == Zap.VoiceType.SIP || switchuser.ZapUser.VoiceType == Zap.VoiceType.None)
        {
            callmanager.Dial(callmanager.OwnUser, switchuser.ZapUser.Destination.SipTrunk, switchuser.ZapUser.Destination.Extension, "", "", true);
        }
        else if(switchuser.ZapUser.VoiceType == Zap.VoiceType.BroadWorks)
        {
            callmanager.Dial(callmanager.OwnUser, "", switchuser.ZapUser.BroadworksExtension, "", "", true);
        }
    }
    #endregion
    #region Disposing and Components
    /// <summary>
    /// Clear runs on every dispose, so neither the static list nor the user's event keeps
    /// referencing the control. Any exception raised here is caught and dropped.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        try
        {
            Clear();
            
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
    
    private System.Windows.Forms.Label labelDisplayName;
    
    private AgentChannelsControl agentChannelsControl;
    private System.Windows.Forms.Label labelChannelsCount;
    private System.Windows.Forms.PictureBox statePictureBox;
    private System.Windows.Forms.Panel panelBorder;
    #endregion
    

    /// <summary>
    /// Fixed pixel layout with no auto scaling. The icon sits at the left, the name stretches with
    /// the width, channels and count are anchored right, and a 1-pixel border lies at y 24 of the
    /// 25-pixel row.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelDisplayName = new System.Windows.Forms.Label();
        this.agentChannelsControl = new AgentChannelsControl();
        this.labelChannelsCount = new System.Windows.Forms.Label();
        this.statePictureBox = new System.Windows.Forms.PictureBox();
        this.panelBorder = new System.Windows.Forms.Panel();
        ((System.ComponentModel.ISupportInitialize)(this.statePictureBox)).BeginInit();
        this.SuspendLayout();
        this.labelDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
                    | System.Windows.Forms.AnchorStyles.Top)));
        this.labelDisplayName.AutoEllipsis = true;
        this.labelDisplayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.labelDisplayName.Location = new System.Drawing.Point(38, 6);
        this.labelDisplayName.Name = "labelDisplayName";
        this.labelDisplayName.Size = new System.Drawing.Size(169, 13);
        this.labelDisplayName.TabIndex = 0;
        this.labelDisplayName.Text = "test";
        this.agentChannelsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top)));
        this.agentChannelsControl.BackColor = System.Drawing.Color.White;
        this.agentChannelsControl.Location = new System.Drawing.Point(213, 6);
        this.agentChannelsControl.Name = "agentChannelsControl";
        this.agentChannelsControl.Size = new System.Drawing.Size(43, 13);
        this.agentChannelsControl.TabIndex = 1;
        this.labelChannelsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top)));
        this.labelChannelsCount.AutoSize = true;
        this.labelChannelsCount.Location = new System.Drawing.Point(259, 6);
        this.labelChannelsCount.Name = "labelChannelsCount";
        this.labelChannelsCount.Size = new System.Drawing.Size(13, 13);
        this.labelChannelsCount.TabIndex = 2;
        this.labelChannelsCount.Text = "0";
        this.statePictureBox.Location = new System.Drawing.Point(13, 5);
        this.statePictureBox.Name = "statePictureBox";
        this.statePictureBox.Size = new System.Drawing.Size(16, 16);
        this.statePictureBox.TabIndex = 3;
        this.statePictureBox.TabStop = false;
        this.panelBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
                    | System.Windows.Forms.AnchorStyles.Bottom)));
        this.panelBorder.BackColor = System.Drawing.Color.LightGray;
        this.panelBorder.Location = new System.Drawing.Point(0, 24);
        this.panelBorder.Name = "panelBorder";
        this.panelBorder.Size = new System.Drawing.Size(278, 1);
        this.panelBorder.TabIndex = 4;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.agentChannelsControl);
        this.Controls.Add(this.panelBorder);
        this.Controls.Add(this.statePictureBox);
        this.Controls.Add(this.labelChannelsCount);
        this.Controls.Add(this.labelDisplayName);
        this.Name = "AgentControl";
        this.Size = new System.Drawing.Size(278, 25);
        ((System.ComponentModel.ISupportInitialize)(this.statePictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
}
