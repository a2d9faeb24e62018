/*
 * Declares the delegate types for switch events; most take a sender and an EventArgs subclass for
 * one kind of change, while SetInformationCallback takes nothing and SwitchQueuesEventHandler gets
 * the queue config subscription list with no sender.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Switch {
	public delegate void SetInformationCallback();

	public delegate void SwitchChannelEventHandler(object sender, SwitchChannelEventArgs e);
	public delegate void SwitchQueueEventHandler(object sender, SwitchQueueEventArgs e);
	public delegate void ChatEventHandler(object sender, ChatEventArgs e);
	/// <summary>
	/// Takes ChatEventArgs, the same argument type as ChatEventHandler.
	/// </summary>
	public delegate void ContinueDialEventHandler(object sender, ChatEventArgs e);
	public delegate void MailEventHandler(object sender, MailEventArgs e);
	public delegate void SocialEventHandler(object sender, SocialEventArgs e);
	public delegate void MessageReceivedEventHandler( object sender, MessageReceivedEventArgs e );
	public delegate void SwitchUserCreateEventHandler(object sender, SwitchUserCreateEventArgs e);
	public delegate void SwitchUserEventHandler(object sender, SwitchUserEventArgs e);
	public delegate void SwitchQueueMonitoredChangedEventHandler(object sender, SwitchQueueMonitoredEventArgs e);
	public delegate void SwitchQueuesEventHandler(List<ISwitchQueueUserConfigSubscription> queues);
}
