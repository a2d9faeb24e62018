/*
 * Lists queues in a checked list box, pre-checking those the local user subscribes to, and raises
 * QueueUnChecked with the queue's name when the user unchecks one. The owner calls Init with the
 * queues to show, listens for QueueUnChecked, and reads the selection through OkButton, IsChecked
 * and IsVisible. Checking an item raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
  /// <summary>
  /// The Owner of a queue should handle visibility of the queue,
  /// since this is what a QueueSelector does.
  /// </summary>
  public partial class QueueSelector
  : UserControl
  {
    /// <summary>
    /// List item that pairs a queue with its display text; equality and hash use the queue's
    /// Queuename, so two wrappers for the same queue compare equal.
    /// </summary>
    private class QueueDisplayer
    {
      private string tostring;
      public readonly SwitchQueue SwitchQueue;
      
      public QueueDisplayer(SwitchQueue switchqueue, string tostring)
      {
        this.SwitchQueue = switchqueue;
        this.tostring = tostring;
      }

      public override bool Equals(object obj)
      {
        return this.GetHashCode().Equals(obj.GetHashCode());
      }

      public override int GetHashCode()
      {
        return this.SwitchQueue.ZapQueue.Queuename.GetHashCode();
      }
      public override string ToString()
      {
        return this.tostring;
      }
    }
    public delegate void QueueUnCheckedHandler(string queuename);
    public event QueueUnCheckedHandler QueueUnChecked;

    public Button OkButton { get { return this.okbutton; } }

    public QueueSelector()
    {
      InitializeComponent();
    }

    public void Init(IEnumerable<SwitchQueue> queues)
    {
      // The ItemCheck handler is detached while the list is refilled, so setting the initial check
      // marks does not raise QueueUnChecked. count tracks the index of the item just added.
      int count = 0;
      this.queuecheckedListBox.ItemCheck -= queuecheckedListBox_ItemCheck;
      this.queuecheckedListBox.Items.Clear();
      this.queuecheckedListBox.CheckOnClick = true;
      foreach (SwitchQueue queue in queues)
      {
        this.queuecheckedListBox.Items.Add(new QueueDisplayer(queue, queue.DisplayName));
        this.queuecheckedListBox.SetItemChecked(count++, this.IsSubscribing(queue));
      }

      this.queuecheckedListBox.ItemCheck += queuecheckedListBox_ItemCheck;
    }

    private void OnQueueUnChecked(string queuename)
    {
      if (QueueUnChecked != null)
      {
        QueueUnChecked(queuename);
      }
    }

    private void queuecheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // ItemCheck fires before the check state changes, so an item still found among the checked
      // items is the one being unchecked.
      object selecteditem = this.queuecheckedListBox.Items[e.Index];
      QueueDisplayer queuedisplayer = selecteditem as QueueDisplayer;
      string queuename = queuedisplayer.SwitchQueue.QueueName;
      if (this.IsChecked(queuename))
      {
        this.OnQueueUnChecked(queuename);
      }
    }

    public bool IsChecked(string queuename)
    {
      foreach (object o in this.queuecheckedListBox.CheckedItems)
      {
        QueueDisplayer quequedisplayer = o as QueueDisplayer;
        if (quequedisplayer != null)
          if (quequedisplayer.SwitchQueue.QueueName == queuename)
          {
            return true;
          }
      }
      return false;
    }
    public bool IsVisible(string queuename)
    {
      // True if the queue is listed at all, whether checked or not.
      foreach (object o in this.queuecheckedListBox.Items)
      {
        QueueDisplayer quequedisplayer = o as QueueDisplayer;
        if (quequedisplayer != null)
          if (quequedisplayer.SwitchQueue.QueueName == queuename)
          {
            return true;
          }
      }
      return false;
    }

    private bool IsSubscribing(SwitchQueue queue)
    {
      // A queue counts as subscribed when any of its subscriptions belongs to the local user.
      foreach (ISwitchQueueUserClientSubscription s in queue.QueueSubscribers)
      {
        if (s.SwitchUser.IsOwnUser)
        {
          return true;
        }
      }
      return false;
    }

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      // Exceptions during teardown are discarded.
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
