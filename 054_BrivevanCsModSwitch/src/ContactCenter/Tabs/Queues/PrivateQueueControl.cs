/*
 * Shows a fixed private queue row listing the channels owned by the local user that wait in any
 * queue other than a hold or park queue. The list is rebuilt from the queue manager's links
 * whenever queue links or queue channels change. Channels not yet past their queue's warning time
 * are ordered ahead of those that are, and then QueueChannelsChanged is raised. The row always
 * counts as subscribed by one user, hides its agent and subscription indicators, and ignores
 * clicks, transfers and redirects.
 */
using System;
using Brivevan.Cs.Lib.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Switch.Properties;
using System.Drawing;
using System.Timers;
using System.Diagnostics;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
  public partial class PrivateQueueControl
    : BaseQueueControl
  {
    /// <summary>
    /// The numbering makes an ascending sort put NotInWarningMode first.
    /// </summary>
    private enum WarningMode { NotInWarningMode = 1, InWarningMode = 2 }
    /// <summary>
    /// Holds a channel's warning state as it was when SetChannels ran; the state is not updated as
    /// time passes.
    /// </summary>
    private struct SwitchChannelWrap
    {
      public readonly SwitchChannel SwitchChannel;
      public readonly WarningMode Mode;
      public readonly double InvalidateInternal;
      public SwitchChannelWrap(SwitchChannel switchchannel)
      {
        this.SwitchChannel = switchchannel;
        DateTime swlinkused;
        if (switchchannel.CallDurationQueue(out swlinkused))
        {
          // WarnSec is in seconds and is converted to milliseconds, so InvalidateInternal is the
          // time left before the warning. With WarnSec 30 and 10 seconds since the link time it is
          // 20000, so the channel is not in warning; after 35 seconds it is -5000 and the channel
          // is in warning.
          var warnsec = switchchannel.SwitchQueueLink.SwitchQueue.WarnSec*1000;
          this.InvalidateInternal = warnsec - DateTime.Now.Subtract(swlinkused).TotalMilliseconds;
          if (InvalidateInternal > 0) {this.Mode = WarningMode.NotInWarningMode;}
          else { this.Mode = WarningMode.InWarningMode; }
        }
        else
        {
          // A channel without a queue duration is treated as already in warning.
          Mode = WarningMode.InWarningMode;
          this.InvalidateInternal = 0;
        }
      }
    }

    private IStateMachine statemachine;
    private string displayname;
    private SwitchChannel[] queuechannels = new SwitchChannel[0];
    /// <summary>
    /// Transfers to this row are not offered, and the TransferUnattended override below does
    /// nothing.
    /// </summary>
    public override bool CanTransfer { get { return false; } }
    public override event EventHandler QueueSubscribersChanged;
    public override event EventHandler QueueChannelsChanged;
    public override event EventHandler QueueUpdated;
    protected override string DisplayName { get { return this.displayname; } }
    /// <summary>
    /// The owner always counts as the single subscriber, so the agent text would be the singular
    /// form; ShowAgents hides it anyway.
    /// </summary>
    protected override bool IsSubscribed { get { return true; } }
    protected override int SubscribersCount { get { return 1; } }
    protected override int StandbyCount { get { return 0; } }

    public override SwitchUser[] Subscribers
    {
      get { return new SwitchUser[] { this.statemachine.CallManager.OwnUser }; }
    }
    public override SwitchUser[] SubscribersWithBackupReady
    {
      get { return new SwitchUser[] { this.statemachine.CallManager.OwnUser }; }
    }
    public override SwitchChannel[] QueueChannels
    {
      get { return this.queuechannels; }
    }

    public PrivateQueueControl()
    {
      InitializeComponent();

      this.BorderBottom = Color.Black;
    }
    /// <summary>
    /// The base constructor sets up with SwitchQueue.Empty and registers the row in s_queuelist.
    /// The InitializeComponent called here is this class's own, which is empty.
    /// </summary>
    public PrivateQueueControl(IStateMachine statemachine, QueuesControl.ILanguage lang)
      : base(statemachine, SwitchQueue.Empty, lang)
    {
      this.displayname = lang.PrivateQueue;
      this.ShowAgents = false;
      this.ShowSubscribedStatus = false;
      InitializeComponent();

      this.BorderBottom = Color.Black;

      this.statemachine = statemachine;
      // Clear removes these two subscriptions, and Dispose reaches Clear through the base.
      this.statemachine.QueueManager.SwitchChannelQueueLinksChanged += this.QueueManager_SwitchChannelQueueLinksChanged;
      this.statemachine.QueueManager.SwitchQueueChannelsChanged += this.QueueManager_SwitchQueueChannelsChanged;
      this.SetChannels();
    }

    protected override void Clear()
    {
      base.Clear();
      this.statemachine.QueueManager.SwitchChannelQueueLinksChanged -= this.QueueManager_SwitchChannelQueueLinksChanged;
      this.statemachine.QueueManager.SwitchQueueChannelsChanged -= this.QueueManager_SwitchQueueChannelsChanged;
    }

    /// <summary>
    /// Both click paths are empty, so a click on this row neither highlights it nor changes
    /// LastClicked.
    /// </summary>
    protected override void BaseOnClick(EventArgs e)
    {
    }

    protected override void OnClick(EventArgs e)
    {
    }
    protected override void HandleQueueControlClick()
    {
    }

    private void QueueManager_SwitchQueueChannelsChanged(
      object sender, SwitchQueueEventArgs e)
    {
      this.SetChannels();
    }

    private void QueueManager_SwitchChannelQueueLinksChanged(
      object sender, EventArgs e)
    {
      this.SetChannels();
    }

    public void SetChannels()
    {
      var swlinks = this.statemachine.QueueManager.QueueLinks;
      List<SwitchChannelWrap> swchannels
        = new List<SwitchChannelWrap>();
      for (int i = 0; i < swlinks.Length; i++)
      {
        // Keeps only channels owned by the local user whose underlying channel is not processing;
        // hold and park queues are skipped below.
        if (swlinks[i].SwitchChannel.Owner != this.statemachine.CallManager.OwnUser
            || swlinks[i].SwitchChannel.ZapChannel.IsProcessing)
        {
          continue;
        }

        if (swlinks[i].SwitchQueue.IsHoldQueue)
        {
          continue;
        }

        if (swlinks[i].SwitchQueue.IsParkQueue)
        {
          continue;
        }

        swchannels.Add(new SwitchChannelWrap(swlinks[i].SwitchChannel));
      }
      // Orders channels still within their warning time before those past it; List.Sort is not
      // stable, so the order inside one mode is not kept.
      swchannels.Sort(SwitchChannelComparison);

      // The replacement array is built and assigned inside a ZyLock block keyed on the current
      // array; QueueChannels returns whichever array is assigned.
      using (ZyLock.Lock(queuechannels, "-"))
      {
        var channels = new SwitchChannel[swchannels.Count];
        for (int i = 0; i < swchannels.Count; i++)
        {
          channels[i] = swchannels[i].SwitchChannel;
        }
        this.queuechannels = channels;
      }

      // Raised on every rebuild, even when the channel list is unchanged.
      if (this.QueueChannelsChanged != null)
      {
        this.QueueChannelsChanged(this, EventArgs.Empty);
      }
    }

    private int SwitchChannelComparison(SwitchChannelWrap c1, SwitchChannelWrap c2)
    {
      return c1.Mode.CompareTo(c2.Mode);
    }



    protected override void TransferUnattended(SwitchChannel switchchannel)
    {

    }

    public override bool IsSubscribing(SwitchUser switchuser)
    {
      // Only the local user counts as subscribing to the private queue.
      return switchuser.IsOwnUser;
    }

    protected override void Redirect(SwitchChannel switchchannel)
    {

    }

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      // Disposes this class's own components, then the base removes the row from the static list
      // and calls the overridden Clear; exceptions are discarded.
      try
      {
        if (disposing && (this.components != null))
        {
          this.components.Dispose();
        }
        base.Dispose(disposing);
      }
      catch { }
    }
    #endregion
  }
}
