/*
 * Shows one switch queue as a row with its name, agent count, subscription icon, and nested agent
 * and channel strips, while subclasses supply the queue data through the abstract members. Each
 * control built with the queue constructor adds itself to a static list. A click can then
 * highlight that row, reset every other registered row, and record the row as the static
 * LastClicked. BeginSetLabels rebuilds the label text when the handle is created, when the queue's
 * subscribers change, when the queue updates, and when a subscribing user changes on the
 * connection manager. Dispose must run so the row leaves the list and detaches from the connection
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Drawing;
using Brivevan.Cs.Mod.Switch.Properties;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
  public abstract partial class BaseQueueControl
  : EventDispatchControl, IComparable<BaseQueueControl>, IExtension
  {
    /// <summary>
    /// Shared sentinel used in place of null, for example as the first LastClicked; it is built
    /// with the parameterless constructor, so it has no queue or state machine and never joins
    /// s_queuelist.
    /// </summary>
    public readonly static BaseQueueControl Empty = new EmptyBaseControl();
    #region EmptyBaseControl
    /// <summary>
    /// Fixed answers for the sentinel: no subscribers, no channels, never subscribed, and transfer
    /// and redirect do nothing. Its events are declared but never raised.
    /// </summary>
    private class EmptyBaseControl
    : BaseQueueControl
    {
      /// <summary>
      /// Hides rather than overrides the base property, so SwitchQueue.Empty comes back only when
      /// read through this type; through a BaseQueueControl reference the base field is returned.
      /// </summary>
      new public SwitchQueue SwitchQueue { get { return SwitchQueue.Empty; } }
      public override event EventHandler QueueSubscribersChanged;
      public override event EventHandler QueueChannelsChanged;
      public override event EventHandler QueueUpdated;
      protected override string DisplayName { get { return "Empty"; } }
      protected override bool IsSubscribed { get { return false; } }
      protected override int SubscribersCount { get { return 0; } }
      protected override int StandbyCount { get { return 0; } }

      public override SwitchUser[] Subscribers { get { return new SwitchUser[0]; } }
      public override SwitchUser[] SubscribersWithBackupReady { get { return new SwitchUser[0]; } }
      public override SwitchChannel[] QueueChannels { get { return new SwitchChannel[0]; } }

      protected override void TransferUnattended(SwitchChannel switchchannel)
      {

      }

      public override bool IsSubscribing(SwitchUser switchuser)
      {
        return false;
      }

      protected override void Redirect(SwitchChannel switchchannel)
      {

      }
    }
    #endregion
    /// <summary>
    /// Holds every control made with the queue constructor so a click can reset the others' colors;
    /// a control is removed only in Dispose.
    /// </summary>
    private static List<BaseQueueControl> s_queuelist
      = new List<BaseQueueControl>();

    /// <summary>
    /// Static and public, so a change affects every queue row the next time a row is clicked.
    /// </summary>
    public static Color BackColorActive = Color.LightGray;
    public static Color BackColorInactive = Color.WhiteSmoke;

    private string agent;
    private string agents;
    private string noName;
    /// <summary>
    /// Write-only; colors the one-pixel panel along the bottom edge of the row.
    /// </summary>
    public Color BorderBottom
    {
    set
    {
      borderpanel.BackColor = value;
    }
    }
    #region SwitchQueue
    private SwitchQueue switchqueue;
    #endregion
    #region StateMachine
    private IStateMachine statemachine;
    #endregion
    #region Subscribed
    private GScaleIcon subscribed;
    #endregion

    /// <summary>
    /// Starts as Empty so LastClicked is never null before the first click.
    /// </summary>
    private static BaseQueueControl s_lastclicked = Empty;
    public static BaseQueueControl LastClicked
    { get { return s_lastclicked; } }
    public static event EventHandler LastClickedChanged;

    #region public event QueueSubscribersChangedHandler QueueSubscribersChanged;
    public abstract event EventHandler QueueSubscribersChanged;
    #endregion
    #region public event EventHandler QueueChannelsChanged;
    public abstract event EventHandler QueueChannelsChanged;
    #endregion
    #region public event EventHandler QueueUpdated;
    public abstract event EventHandler QueueUpdated;
    #endregion

    /// <summary>
    /// Reference comparison against the single sentinel instance.
    /// </summary>
    public bool IsEmpty { get { return this == Empty; } }

    /// <summary>
    /// Shows or hides the agent strip and its text label together.
    /// </summary>
    public bool ShowAgents
    {
      get { return queueAgentsControl.Visible; }
      set
      {
        queueAgentsControl.Visible = value;
        labelAgentsDesc.Visible = value;
      }
    }
    public bool ShowSubscribedStatus
    {
      get { return subscribedBox.Visible; }
      set { subscribedBox.Visible = value; }
    }
    #region public SwitchQueue SwitchQueue { get; }
    public SwitchQueue SwitchQueue { get { return this.switchqueue; } }
    #endregion
    #region public string QueueId
    /// <summary>
    /// Returns an empty string when no queue is set, as for an instance built with the
    /// parameterless constructor.
    /// </summary>
    public string QueueId
    {
      get => this.switchqueue?.QueueName ?? "";
    }
    #endregion

    #region abstract string DisplayName
    protected abstract string DisplayName { get; }
    #endregion
    #region IsSubscribed
    protected abstract bool IsSubscribed { get; }
    #endregion

    #region abstract int SubscribersCount
    protected abstract int SubscribersCount { get; }
    #endregion
    #region abstract int StandbyCount
    protected abstract int StandbyCount { get; }
    #endregion
    #region abstract SwitchUser[] Subscribers
    public abstract SwitchUser[] Subscribers { get; }
    #endregion
    #region abstract SwitchUser[] SubscribersWithBackupReady
    public abstract SwitchUser[] SubscribersWithBackupReady { get; }
    #endregion

    #region abstract SwitchChannel[] QueueChannels { get; }
    public abstract SwitchChannel[] QueueChannels { get; }
    #endregion
    #region abstract void TransferUnattended(SwitchChannel switchchannel);
    protected abstract void TransferUnattended(SwitchChannel switchchannel);
    #endregion
    #region public abstract bool IsSubscribing(SwitchUser switchuser)
    public abstract bool IsSubscribing(SwitchUser switchuser);
    #endregion
    #region abstract void Redirect(SwitchChannel switchchannel);
    protected abstract void Redirect(SwitchChannel switchchannel);
    #endregion

    #region BaseQueueControl()
    /// <summary>
    /// Only builds the child controls and the subscription icon; registering in s_queuelist and
    /// subscribing to events happen in the queue constructor.
    /// </summary>
    public BaseQueueControl()
    {
      InitializeComponent();

      this.subscribed
        = new GScaleIcon(Resources.queue_subscription);
    }
    #endregion
    #region BaseQueueControl(IStateMachine statemachine, SwitchQueue switchqueue)
    /// <summary>
    /// The language strings are copied first because BeginSetLabels reads them. The
    /// SwitchUserUpdated subscription keeps this control referenced from the connection manager
    /// until Clear removes it, so the control must be disposed.
    /// </summary>
    public BaseQueueControl(IStateMachine statemachine, SwitchQueue switchqueue, QueuesControl.ILanguage lang)
    : this()
    {
      this.agent = lang.Agent;
      this.agents = lang.Agents;
      this.noName = lang.NoName;

      this.switchqueue = switchqueue;
      s_queuelist.Add(this);
      this.statemachine = statemachine;
      queueAgentsControl.Init(statemachine, this, lang);
      queueChannelsControl.Init(this);

      // These events are abstract here, so the handlers attach to the subclass's event
      // implementations; raising either one refreshes the labels.
      this.QueueSubscribersChanged += BaseQueueControl_QueueSubscribersChanged;
      this.QueueUpdated += BaseQueueControl_QueueUpdated;

      this.statemachine.ConnectionManager.SwitchUserUpdated += ConnectionManager_SwitchUserUpdated;
    }
    #endregion

    private void ConnectionManager_SwitchUserUpdated(
      object sender,
      SwitchUserEventArgs e)
    {
      // Only users subscribed to this queue affect its counts, so updates for other users are
      // ignored.
      if (e.SwitchUser.IsSubscribing(this.switchqueue))
      {
        this.BeginSetLabels();
      }
    }

    private void BaseQueueControl_QueueUpdated(object sender, EventArgs e)
    {
      this.BeginSetLabels();
    }

    private void BaseQueueControl_QueueSubscribersChanged(object sender, EventArgs e)
    {
      this.BeginSetLabels();
    }

    #region protected virtual void Clear()
    /// <summary>
    /// Undoes the constructor's connection manager subscription and clears both child strips;
    /// overrides drop their own subscriptions and call this base.
    /// </summary>
    protected virtual void Clear()
    {
      this.statemachine.ConnectionManager.SwitchUserUpdated -= ConnectionManager_SwitchUserUpdated;

      this.queueAgentsControl.Clear();
      this.queueChannelsControl.Clear();
    }
    #endregion
    #region public void OnVisibleChannelsCountChanged()
    public void OnVisibleChannelsCountChanged()
    {
      // Copies the channel strip's visible count into the count label, for example "3".
      this.labelQueueChannelsCount.Text = this.queueChannelsControl.QueueChannelsVisibleCount.ToString();
    }
    #endregion

    #region public void PerformClick()
    /// <summary>
    /// To be used from the outside to avoid double activity from
    /// each QueueControl's OnClick.
    /// </summary>
    public void PerformClick()
    {
      this.OnClick(EventArgs.Empty);
    }
    #endregion

    #region public void SetBackcolorUnclicked()
    public void SetBackcolorUnclicked()
    {
      this.BackColor = BackColorInactive;
    }
    #endregion

    #region OnHandleCreated
    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      // Refreshes the labels once the window handle exists.
      this.BeginSetLabels();
    }
    #endregion
    #region BaseOnClick
    /// <summary>
    /// A hack to enable subclasses to control the firing of OnClick.
    /// This was originally private, and shadowing into the Empty classes wouldn't work.
    /// That is why this has been protected, and made virtual.
    /// </summary>
    protected override void BaseOnClick(EventArgs e)
    {
      // Sends the click through this type's virtual OnClick, so a subclass that overrides OnClick
      // decides whether the click is handled at all.
      this.OnClick(e);
    }
    #endregion
    #region OnClick
    protected override void OnClick(EventArgs e)
    {
      // Runs the base click handling first, then records this row as LastClicked and notifies the
      // static listeners.
      base.OnClick(e);
      s_lastclicked = this;
      OnLastClickedChanged();
    }
    #endregion
    #region BeginSetLabels
    protected void BeginSetLabels()
    {
      // The triggering events may arrive on another thread, so the call is queued to the UI thread
      // and re-enters this method there. BeginInvoke does not wait, so the caller returns before
      // the labels change.
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new MethodInvoker(this.BeginSetLabels));
      }
      else
      {
        string agentstext;
        int standbycount = this.StandbyCount;
        int scount = this.SubscribersCount;
        // Uses the plural text for zero or several subscribers and the singular text only for
        // exactly one.
        if (scount == 0 || scount > 1)
        {
          agentstext = this.agents;
        }
        else
        {
          agentstext = this.agent;
        }
        // With standby agents the active count comes first and the standby count follows in
        // brackets. For example, 4 subscribers with 1 on standby give "3(+1)" followed by the
        // plural text. With none on standby, 4 subscribers show as 4 with the plural text and 1 as
        // 1 with the singular text.
        if (standbycount > 0)
          this.labelAgentsDesc.Text = string.Format("{0}(+{2}) {1}"
                                                   , scount-standbycount, agentstext
                                                   , standbycount);
        else
          this.labelAgentsDesc.Text = string.Format("{0} {1}"
                                                   , scount, agentstext);

        // A null or empty name shows as the language's NoName text in square brackets.
        if (string.IsNullOrEmpty(this.DisplayName))
        {
          this.labelQueueDisplayName.Text = "[" + this.noName + "]";
        }
        else
        {
          this.labelQueueDisplayName.Text = this.DisplayName;
        }
        // Shows the colored icon when subscribed and a grayed copy otherwise.
        if (this.IsSubscribed)
        {
          this.subscribedBox.Image = this.subscribed.Bitmap;
        }
        else
        {
          this.subscribedBox.Image = this.subscribed.MakeGray().Bitmap;
        }
      }
    }
    #endregion
    #region QueueControl_SizeChanged
    private void QueueControl_SizeChanged(object sender, EventArgs e)
    {
      // Both child strips start at the horizontal middle and end where the right-anchored count
      // label begins, less their right padding. At the designed width of 278 with the label at
      // 254, each strip gets 139 - 24 = 115 pixels minus padding. The icon sits 2 pixels left of
      // the middle, at 139 - 9 - 2 = 128, and the name label gets the channel strip's width.
      this.queueAgentsControl.Left = this.Width/2;
      this.queueAgentsControl.Width = this.Width/2
        - this.queueAgentsControl.Padding.Right
        - (this.Width - this.labelQueueChannelsCount.Left);

      this.queueChannelsControl.Left = this.Width/2;
      this.queueChannelsControl.Width = this.Width/2
        - this.queueChannelsControl.Padding.Right
        - (this.Width - this.labelQueueChannelsCount.Left);

      this.subscribedBox.Left = this.Width/2 - this.subscribedBox.Width - 2;

      this.labelQueueDisplayName.Width = this.Width/2
        - this.queueChannelsControl.Padding.Right
        - (this.Width - this.labelQueueChannelsCount.Left);
    }
    #endregion
    #region QueueControl_Click
    private void QueueControl_Click(object sender, EventArgs e)
    {
      this.HandleQueueControlClick();
    }
    #endregion
    #region HandleQueueControlClick
    protected virtual void HandleQueueControlClick()
    {
      // Highlights this row and resets every other registered row. The loop runs over a copy of
      // the list, so a registration change during the loop cannot break it; overrides can skip
      // highlighting entirely.
      this.BackColor = BackColorActive;
      foreach (BaseQueueControl basequeuecontrol in s_queuelist.ToArray())
      {
        if (basequeuecontrol != this)
        {
          basequeuecontrol.SetBackcolorUnclicked();
        }
      }
    }
    #endregion

    #region OnLastClickedChanged
    private static void OnLastClickedChanged()
    {
      if (LastClickedChanged != null)
      {
        // The event is static, so the sender is null and listeners read LastClicked to find the
        // row.
        LastClickedChanged(null, EventArgs.Empty);
      }
    }
    #endregion

    #region IComparable<BaseQueueControl> Members
    int IComparable<BaseQueueControl>.CompareTo(BaseQueueControl other)
    {
      // Rows with a null or empty name sort after named rows. Otherwise names compare by the
      // current culture ignoring case, so "sales" and "Sales" compare as 0, and two empty names do
      // too.
      if (this.DisplayName != other.DisplayName)
      {
        if (string.IsNullOrEmpty(this.DisplayName))
        {
          return 1;
        }
        else if (string.IsNullOrEmpty(other.DisplayName))
        {
          return -1;
        }
      }
      return String.Compare(this.DisplayName, other.DisplayName,
                            StringComparison.CurrentCultureIgnoreCase);
    }
    #endregion

    #region IExtension Members
    #region bool CanTransfer
    /// <summary>
    /// PrivateQueueControl overrides this to false; the other extension capabilities below are
    /// fixed.
    /// </summary>
    public virtual bool CanTransfer
    {
      get { return true; }
    }
    #endregion

    bool IExtension.CanRedirect
    {
      get { return true; }
    }

    /// <summary>
    /// A queue cannot be dialed: this reports false and Dial throws NotSupportedException.
    /// </summary>
    bool IExtension.CanDial
    {
      get { return false; }
    }

    bool IExtension.DescriptionIsNumber
    {
      get { return false; }
    }

    #region string Description
    string IExtension.Description
    {
      // Same text as the row's name, which may be null or empty.
      get { return this.DisplayName; }
    }
    #endregion
    #region string Id
    string IExtension.Id
    {
      // The queue's name, the same key that QueueId exposes.
      get { return this.switchqueue.QueueName.ToString(); }
    }
    #endregion
    #region IExtensionType Type
    IExtensionType IExtension.Type
    {
      get { return IExtensionType.Queue; }
    }
    #endregion
    #region string Extension
    string IExtension.Extension
    {
      get { return string.Empty; }
    }
    #endregion
    #region void TransferUnattended(SwitchChannel switchchannel)
    void IExtension.TransferUnattended(SwitchChannel switchchannel, ICallManager callmanager)
    {
      // Forwards to the subclass implementation; the call manager argument is not used.
      this.TransferUnattended(switchchannel);
    }
    #endregion
    #region void Dial()
    void IExtension.Dial(ICallManager callmanager)
    {
      throw new NotSupportedException();
    }
    #endregion
    #region void Redirect(SwitchChannel switchchannel)
    void IExtension.Redirect(SwitchChannel switchchannel, ICallManager callmanager)
    {
      // Forwards to the subclass implementation; the call manager argument is not used.
      this.Redirect(switchchannel);
    }
    #endregion
    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      // Leaves the static list and detaches events through Clear before the base disposes the
      // control; any exception raised during teardown is discarded.
      try
      {
        s_queuelist.Remove(this);
        this.Clear();
        if (disposing && components != null) 
        {
          components.Dispose();
        }
        base.Dispose(disposing);
      }
      catch{}
    }
    #endregion
  }
}
