/*
 * Common type for channel flow entries, exposing only which kind of entry each one is.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels.ChannelFlow
{
  public interface IChannelFlowEntry
  {
    ChannelFlowEntryType ChannelFlowEntryType { get; }
  }
}
