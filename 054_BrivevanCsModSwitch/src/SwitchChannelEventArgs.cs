/*
 * Event data that carries one SwitchChannel; the shared Empty instance wraps SwitchChannel.Empty
 * for events raised without a channel.
 */
using System;

namespace Brivevan.Cs.Mod.Switch
{
  public class SwitchChannelEventArgs : EventArgs
  {
    private SwitchChannel switchchannel;

    public SwitchChannel SwitchChannel
    {
      get
      {
        return switchchannel;
      }
    }

    public SwitchChannelEventArgs(SwitchChannel switchchannel)
    {
      this.switchchannel = switchchannel;
    }

    public static readonly SwitchChannelEventArgs Empty = new SwitchChannelEventArgs(SwitchChannel.Empty);
  }
}
