/*
 * Reasons a channel was put into a queue, stored in ChannelQueueFlowEntry.EnqueuedReason; Unknown,
 * the first member, is the default value.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels.ChannelFlow
{
  using System.Runtime.Serialization;

  [DataContract]
  public enum ChannelEnqueueReason
  {
    [EnumMember]
    Unknown,

    [EnumMember]
    Created,

    [EnumMember]
    CampFailed,

    [EnumMember]
    CampReturned,

    [EnumMember]
    CampTimedOut,

    [EnumMember]
    Transferred,

    /// <summary>
    /// The TransferFailed members that follow split a failed transfer into busy, congestion,
    /// nonexistent, unavailable, timeout and do not disturb cases.
    /// </summary>
    [EnumMember]
    TransferFailed,

    [EnumMember]
    TransferFailedBusy,

    [EnumMember]
    TransferFailedCongestion,

    [EnumMember]
    TransferFailedNonExistent,

    [EnumMember]
    TransferFailedUnavailable,

    [EnumMember]
    TransferFailedTimeout,

    [EnumMember]
    TransferFailedDoNotDisturb,

    [EnumMember]
    MovedQueue,

    [EnumMember]
    Forwarded
  }
}
