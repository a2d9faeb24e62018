/*
 * Links a channel to a queue with a position and an enqueue time, and defines how such links are
 * ordered and matched. CompareTo ranks links first by whether the channel's last owner is the own
 * user, then by owner status. Within one queue it then ranks by position and enqueue time; across
 * queues it uses ZapQueue weight and enqueue time. Equality depends only on the channel's ZapZyTag
 * and the queue. Dispose drops both references.
 */
using System;
using Brivevan.Cs.Mod.ThirdPartyIntegration.NetsmartOnline;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Mod.Switch
{
  public class SwitchChannelQueueLink : IComparable<SwitchChannelQueueLink>, IDisposable, IEquatable<SwitchChannelQueueLink>
  {
    #region Constants

    /// <summary>
    /// Empty SwitchChannelQueueLink
    /// </summary>
    private static SwitchChannelQueueLink empty = new SwitchChannelQueueLink(SwitchQueue.Empty, SwitchChannel.Empty, 0, DateTime.MinValue, null);

    #endregion

    #region Variables

    private int position;
    private SwitchQueue switchqueue;
    private SwitchChannel switchchannel;
    private DateTime enqueued;

    #endregion Variables

    #region Properties

    /// <summary>
    /// Get empty.
    /// </summary>
    public static SwitchChannelQueueLink Empty
    {
      get
      {
        return empty;
      }
    }
    /// <summary>
    /// Gets if empty.
    /// </summary>
    public bool IsEmpty
    {
      get
      {
        // The class declares no == operator, so this is a reference check against the shared empty
        // instance. A new link built from empty values does not count as empty.
        return (this == SwitchChannelQueueLink.Empty);
      }
    }
    /// <summary>
    /// Gets the position.
    /// </summary>
    public int Position
    {
      get
      {
        return position;
      }
    }
    /// <summary>
    /// Gets the SwitchQueue.
    /// </summary>
    public SwitchQueue SwitchQueue
    {
      get
      {
        return switchqueue;
      }
    }
    /// <summary>
    /// Gets the SwitchChannel.
    /// </summary>
    public SwitchChannel SwitchChannel
    {
      get
      {
        return switchchannel;
      }
    }
    /// <summary>
    /// Gets the <see cref="DateTime"/> the channel was enqueued.
    /// </summary>
    public DateTime Enqueued
    {
      get
      {
        return enqueued;
      }
    }

    #endregion

    #region Construction

    /// <summary>
    /// Creates a link between a queue and a channel.
    /// </summary>
    public SwitchChannelQueueLink(SwitchQueue switchqueue, SwitchChannel switchchannel, int position, DateTime enqueued, IQueueManager queuemanager)
    {
      this.switchqueue = switchqueue;
      this.switchchannel = switchchannel;
      this.position = position;
      this.enqueued = enqueued;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Decrements the <see cref="SwitchChannelQueueLink.Position"/>.
    /// </summary>
    internal void DecrementPosition()
    {
      // Position never goes below zero: 3 becomes 2, and 0 stays 0.
      position -= 1;
      if (position < 0)
      {
        position = 0;
      }
    }
    /// <summary>
    /// Frees up resources taken by <see cref="Brivevan.Cs.Mod.Switch.SwitchChannelQueueLink"/>.
    /// </summary>
    public void Dispose()
    {
      switchchannel = null;
      switchqueue = null;
    }
    #endregion

    #region IComparable<SwitchChannelQueueLink> Members

    /// <summary>
    /// This is an explicit implementation, so it is reached only through
    /// IComparable&lt;SwitchChannelQueueLink&gt;, for example by Comparer&lt;T&gt;.Default during a
    /// sort.
    /// </summary>
    int IComparable<SwitchChannelQueueLink>.CompareTo(SwitchChannelQueueLink link)
    {
      bool preferThis = false;

      SwitchUser thisLastOwner = this.SwitchChannel.LastOwner;
      SwitchUser otherLastOwner = link.switchchannel.LastOwner;
      // When the last owners differ, a link owned by the own user sorts first. If neither owner is
      // the own user, the comparison falls through to owner status.
      if (thisLastOwner != otherLastOwner)
      {
        if (thisLastOwner.IsOwnUser)
        {
          return -1;
        }
        else if (otherLastOwner.IsOwnUser)
        {
          return 1;
        }
      }
      else
      {
        // When both links share the own user as last owner, preferThis skips the owner-status
        // comparison.
        if (thisLastOwner.IsOwnUser || otherLastOwner.IsOwnUser)
        {
          preferThis = true;
        }
      }

      if (this.switchchannel.OwnerStatus.Equals(link.switchchannel.OwnerStatus) || preferThis)
      {
        if (this.switchqueue.Equals(link.switchqueue))
        {
          if (this.position.Equals(link.position))
          {
            // For the same queue and position, the earlier enqueue time sorts first.
            return this.Enqueued.CompareTo(link.Enqueued);
          }
          else
          {
            // A lower position sorts first: 2 comes before 5.
            return this.position.CompareTo(link.position);
          }
        }
        else
        {
          // Across different queues, the lower ZapQueue weight sorts first. Equal weights fall
          // back to the earlier enqueue time.
          if (this.switchqueue.ZapQueue.Weight == link.switchqueue.ZapQueue.Weight)
          {
            return this.Enqueued.CompareTo(link.Enqueued);
          }
          else
          {
            return this.switchqueue.ZapQueue.Weight.CompareTo(link.switchqueue.ZapQueue.Weight);
          }
        }
      }
      else
      {
        return this.switchchannel.OwnerStatus.CompareTo(link.switchchannel.OwnerStatus);
      }
    }

    #endregion

    #region IEquatable<SwitchChannelQueueLink> Members

    public override bool Equals(object obj)
    {
      // Any object that is not a link, null included, is unequal.
      if (obj is SwitchChannelQueueLink)
      {
        return Equals(obj as SwitchChannelQueueLink);
      }
      else
      {
        return false;
      }
    }

    public bool Equals(SwitchChannelQueueLink other)
    {
      // Position and enqueue time are ignored, so the same channel tag in the same queue is equal
      // at any position.
      return switchchannel.ZapZyTag.Equals(other.switchchannel.ZapZyTag) && switchqueue.Equals(other.switchqueue);
    }
    public override int GetHashCode()
    {
      // Formats both hash codes as "channelHash-queueHash" and hashes that string.
      return string.Format("{0}-{1}", switchchannel.GetHashCode(), switchqueue.GetHashCode()).GetHashCode();
    }

    #endregion
  }
}
