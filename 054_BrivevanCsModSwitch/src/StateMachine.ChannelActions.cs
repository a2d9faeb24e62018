/*
 * Carries out the actions a user takes on social, mail and callback channels, and handles spy
 * linking, call-recording flags and outbound dialing. Most actions follow one pattern: convert the
 * user's callback status result into a Zap transfer result, call the matching m_client method, log
 * the int response it returns, then drop local tracking. Social and mail actions remove the
 * channel's ZapZyTag from m_social_accept_map or m_mail_accept_map and raise a change event.
 * Callback actions remove the tag from m_switchchannel_accept_map and remove the switch channel.
 * CallbackAccept sets OwnUser.ReasonCodeChannel, and most later actions clear it. Dialing resolves
 * trunk and extension, raises OnBeforeDial (which may cancel), holds any current link while
 * waiting for recording prompts, picks caller number and display name, chooses a SIP trunk by
 * configured mode, and calls m_client.Dial.
 */
using System;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Ci = Brivevan.Cs.Lib.Data.Ci;
using Brivevan.Cs.Mod.Data.User;
using Zap = Brivevan.Zap;
using Brivevan.Cs.Lib.Data.Configuration;
using Device = Brivevan.Cs.Lib.Data.Device;
using Sip = Brivevan.Cs.Lib.Net.Sip;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Form.Common;
using Res = Brivevan.Cs.Mod.Switch.Properties.Resources;

namespace Brivevan.Cs.Mod.Switch
{
	public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
	{
		#region Construction
	
		/// <summary>
		/// Removes the channel's tag from the social accept map and only logs when the tag is
		/// absent. The ContainsKey check and the TryRemove run under one ZyLock on the map, so they
		/// form a single step for any other code that takes the same lock.
		/// </summary>
		void SocialRemove(SwitchChannel switchchannel)
		{
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_social_accept_map))
			{
				if (m_social_accept_map.ContainsKey(switchchannel.ZapZyTag))
				{
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(StateMachine.logId, String.Format("SocialRemoved {0}", switchchannel.ZapZyTag));
					StateMachine.ChannelSocialState ignore;
					m_social_accept_map.TryRemove(switchchannel.ZapZyTag, out ignore);
				}
				else
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(StateMachine.logId, String.Format("Social not found {0}, during Social removed", switchchannel.ZapZyTag));
			}
			
			// The change event is raised after the lock is released, so handlers never run while
			// the map is locked. It fires whether or not the tag was found.
			OnHasAcceptedSocialChanged(new SocialEventArgs(switchchannel, SocialAction.Remove));
		}

		/// <summary>
		/// Puts the social channel back into its own Zap queue for the new owner, identified by
		/// ZapUserID, then clears the reason code channel and local tracking. The converted reason
		/// only appears in the log, and the log's third field is fixed at 0.
		/// </summary>
		void SocialRedirect(SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result)
		{
			Zap.ChannelTransferResult sourceResonCode = Convert(result);
			// The response is only logged. The cleanup below runs whatever value comes back.
			int response = m_client.Enqueue(switchchannel.ZapZyTag, switchchannel.ZapQueuename, true, newowner.ZapUserID);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SocialAdd {0}/{2}/{3} ({1})", switchchannel.ZapZyTag, response, 0, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, SocialRedirect");
			OwnUser.ReasonCodeChannel = null;
			SocialRemove(switchchannel);
		}

		/// <summary>
		/// Reschedules a social channel through m_client.MailAdd with a delay and the converted
		/// reason, then clears the reason code channel and the social map entry.
		/// </summary>
		void SocialReschedule(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result, TimeSpan nextcallback)
		{
			Zap.ChannelTransferResult sourceResonCode = Convert(result);
			SwitchQueue refQueue = switchchannel.LastQueue;
			string zapQueuename = switchchannel.ZapQueuename;
			if (!refQueue.IsEmpty)
				zapQueuename = refQueue.QueueName;

			// The delay is cast from TotalSeconds to int, which truncates the fraction: a TimeSpan
			// of 1 min 30.7 s is sent as 90.
			int response = m_client.MailAdd(switchchannel.ZapZyTag, (int)nextcallback.TotalSeconds , sourceResonCode);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SocialAdd {0}/{2}/{3} ({1})", switchchannel.ZapZyTag, response, nextcallback, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, SocialReschedule");
			OwnUser.ReasonCodeChannel = null;
			SocialRemove(switchchannel);
		}
		/// <summary>
		/// Marks the channel resolved on Zap with the converted result, hangs it up, then drops it
		/// from the social map. This action leaves OwnUser.ReasonCodeChannel unchanged.
		/// </summary>
		void SocialResolved(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
		{
			Zap.ChannelTransferResult zapResult = Convert(result);
			int reason_code_response = m_client.SetChannelResolved(switchchannel.ZapZyTag, zapResult);

			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SocialResolved.SetSocialResolved {0}/{1} ({2})", switchchannel.ZapZyTag, zapResult, reason_code_response));
			m_client.Hangup(switchchannel.ZapZyTag);
			SocialRemove(switchchannel);
		}
		/// <summary>
		/// Deletes the channel's feed on Zap by tag, then drops it from the social map. The
		/// converted result appears only in the log.
		/// </summary>
		void SocialDelete(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
		{
			Zap.ChannelTransferResult zapResult = Convert(result);
			int reason_code_response = m_client.DeleteFeed(switchchannel.ZapZyTag);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SocialDelete.DeleteFeed {0}/{1} ({2})", switchchannel.ZapZyTag, zapResult, reason_code_response));
			SocialRemove(switchchannel);
		}

		/// <summary>
		/// Records the mail state for the tag. Only the first call for a tag sends MailAccept to
		/// Zap, and later calls just overwrite the stored state. For example, a first call with
		/// Accepted adds the entry and sends the accept, and a second call with Handled updates the
		/// map without another server call. The change event fires on every call.
		/// </summary>
		void MailAccept(SwitchChannel switchchannel, StateMachine.ChannelMailState state)
		{
			bool added = false;
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_mail_accept_map))
			{
				if (!m_mail_accept_map.ContainsKey(switchchannel.ZapZyTag))
				{
					// added becomes true whenever the tag was absent under the lock. TryAdd's own
					// return value is not checked.
					m_mail_accept_map.TryAdd(switchchannel.ZapZyTag, state);
					added = true;
				}
				else
					m_mail_accept_map[switchchannel.ZapZyTag] = state;
			}
			// The server call happens outside the lock, using the decision made inside it.
			if (added)
			{
				int responce = m_client.MailAccept(switchchannel.ZapZyTag);
				Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailAccepted with Id: {0} on switchqueue: {1}, response ({2})", switchchannel.ZapZyTag, switchchannel.ZapChannel.Queuename, responce));
			}
			OnHasAcceptedMailChanged(new MailEventArgs(switchchannel, MailAction.Accept));
		}

		/// <summary>
		/// Re-sends MailAccept for a raw tag without touching the mail map or raising any event.
		/// The response is discarded.
		/// </summary>
		void MailReaccept(string zytag)
		{
			var response = m_client.MailAccept(zytag);
		}
		/// <summary>
		/// Sets an existing entry to Handled but never adds a missing one. The Handle event is
		/// raised in both cases.
		/// </summary>
		void MailHandled(SwitchChannel switchchannel)
		{
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_mail_accept_map))
			{
				if (m_mail_accept_map.ContainsKey(switchchannel.ZapZyTag))
				{
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailHandled {0}", switchchannel.ZapZyTag));
					m_mail_accept_map[switchchannel.ZapZyTag] = StateMachine.ChannelMailState.Handled;
				}
				else
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("Mail not found {0}", switchchannel.ZapZyTag));
			}
			OnHasAcceptedMailChanged(new MailEventArgs(switchchannel, MailAction.Handle));
		}
		/// <summary>
		/// Works the same way as SocialRemove, but for the mail map: a check and remove under the
		/// lock, then the Remove event outside it whether or not the tag was found.
		/// </summary>
		void MailRemove(SwitchChannel switchchannel)
		{
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_mail_accept_map))
			{
				if (m_mail_accept_map.ContainsKey(switchchannel.ZapZyTag))
				{
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailRemoved {0}", switchchannel.ZapZyTag));
					StateMachine.ChannelMailState ignore;
					m_mail_accept_map.TryRemove(switchchannel.ZapZyTag, out ignore);
				}
				else
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("Mail not found {0}, during Mail removed", switchchannel.ZapZyTag));
			}
			
			OnHasAcceptedMailChanged(new MailEventArgs(switchchannel, MailAction.Remove));
		}

		/// <summary>
		/// Same flow as SocialReschedule, with mail log text and MailRemove for cleanup. The delay
		/// is truncated to whole seconds the same way.
		/// </summary>
		void MailReschedule(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result, TimeSpan nextcallback)
		{
			Zap.ChannelTransferResult sourceResonCode = Convert(result);
			SwitchQueue refQueue = switchchannel.LastQueue;
			string zapQueuename = switchchannel.ZapQueuename;
			if (!refQueue.IsEmpty)
				zapQueuename = refQueue.QueueName;

			int response = m_client.MailAdd(switchchannel.ZapZyTag, (int)nextcallback.TotalSeconds, sourceResonCode);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailAdd {0}/{2}/{3} ({1})", switchchannel.ZapZyTag, response, nextcallback, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, MailReschedule");
			OwnUser.ReasonCodeChannel = null;
			MailRemove(switchchannel);
		}

		/// <summary>
		/// Flags the mail on Zap as spam in the channel's own queue, then drops it from the mail
		/// map. The reason code channel is not cleared here.
		/// </summary>
		void MailMarkAsSpam(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
		{
			Zap.ChannelTransferResult zapResult = Convert(result);
			int reason_code_response = m_client.MarkAsSpam(switchchannel.ZapZyTag, switchchannel.ZapQueuename);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailResolved.SetMailResolved {0} ({1})", switchchannel.ZapZyTag, reason_code_response));
			MailRemove(switchchannel);
		}
		/// <summary>
		/// Marks the mail resolved with the converted result and drops it from the mail map. Unlike
		/// SocialResolved, there is no hangup and the reason code channel is not cleared.
		/// </summary>
		void MailResolved(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
		{
			Zap.ChannelTransferResult zapResult = Convert(result);
			int reason_code_response = m_client.SetChannelResolved(switchchannel.ZapZyTag, zapResult);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailResolved.SetMailResolved {0}/{1} ({2})", switchchannel.ZapZyTag, zapResult, reason_code_response));
			MailRemove(switchchannel);
		}

		/// <summary>
		/// Re-adds the mail with delay 0 and the new owner's Username as the target. SocialRedirect
		/// passes a ZapUserID instead. The reason code channel and the map entry are then cleared.
		/// </summary>
		void MailRedirect(SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result)
		{
			Zap.ChannelTransferResult sourceResonCode = Convert(result);
			int response = m_client.MailAdd(switchchannel.ZapZyTag, 0, sourceResonCode, newowner.Username);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailAdd {0}/{2}/{3} ({1})", switchchannel.ZapZyTag, response, 0, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, MailRedirect");
			OwnUser.ReasonCodeChannel = null;
			MailRemove(switchchannel);
		}
		/// <summary>
		/// Moves the mail from the queue its ZapChannel reports to the target queue. The converted
		/// reason is only logged.
		/// </summary>
		void MailMove(SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult result)
		{			
			Zap.ChannelTransferResult sourceResonCode = Convert(result);
			int response = m_client.MailMove(switchchannel.ZapZyTag, switchchannel.ZapChannel.Queuename, switchqueue.QueueName);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("MailMove {0}/{2}/{3}/{4} ({1})", switchchannel.ZapZyTag, response, switchchannel.ZapChannel.Queuename, switchqueue.QueueName, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, MailMove");
			OwnUser.ReasonCodeChannel = null;
			MailRemove(switchchannel);
		}
		#endregion
		
		#region LinkSpy
		
		/// <summary>
		/// Starts spying on the given tag for OwnUser, or returns early after logging why. It stops
		/// if an incoming transfer exists that is not a callback. It also stops if the user is
		/// empty, already has an outgoing transfer, already has a link, or can resume. Otherwise it
		/// raises the before-switch-channel event, records the Spying action, labels the next
		/// incoming channel, and asks Zap to link.
		/// </summary>
		void LinkSpy(string zytag, Zap.SpyMode spymode)
		{
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("LinkSpy (start): {0},  {1}", zytag, spymode));
			SwitchUser switchuser = OwnUser;

			// An incoming transfer that is a callback does not block spying. Only non-callback
			// incoming transfers end the call here.
			if (switchuser.HasIncommingTransferChannel && !switchuser.IncommingTransferChannel.IsCallback)
			{
				Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("LinkSpy (return): HasIncommingTransferChannel = {0}, IsCallback = {1}", switchuser.HasIncommingTransferChannel, switchuser.IncommingTransferChannel.IsCallback));
				return;
			}
		
			if(switchuser.IsEmpty || switchuser.HasOutgoingTransferChannel
				|| switchuser.HasSwitchLink
				|| switchuser.CanResume)
			{
				if (switchuser.IsEmpty)
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, "LinkSpy (return): switchuser is empty!");
				else
					Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("LinkSpy (return): HasOutgoingTransferChannel = {0}, HasSwitchLink = {1}, CanResume = {2}",
					                                                          switchuser.HasOutgoingTransferChannel, switchuser.HasSwitchLink, switchuser.CanResume));
				return;
			}
			// The args are built from the fixed extension "spy". CallerNumber is read after
			// OnBeforeSwitchChannel runs, so whatever handlers leave in it is what LinkSpy
			// receives.
			BeforeSwitchChannelEventArgs args = BeforeSwitchChannelEventArgs.FromExtension("spy", this.Config.CheckCallerNumberPick, SwitchChannelCallDirection.Outgoing);
			switchuser.OnBeforeSwitchChannel(args);
			AppendActionState(StateAction.Spying);
			this.SetNextIncomingChannel("Spying");
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("LinkSpy (calling zap): {0}, {1},  {2}", zytag, args.CallerNumber, spymode));
			int response = m_client.LinkSpy(zytag, spymode, args.CallerNumber, "Spy");
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("LinkSpy (end): {0}, {1}, {2},  {3}", zytag, response, args.CallerNumber, spymode));
		}
		
		/// <summary>
		/// Changes the mode of an existing spy session by tag. The response is only logged.
		/// </summary>
		void SetSpyMode(string zytag, Zap.SpyMode spymode)
		{
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SetSpyMode (start): {0}, {1}", zytag, spymode));
			int response = m_client.SetSpyMode(zytag, spymode);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SetSpyMode (end): {0}, {1}, {2}", zytag, response, spymode));
		}
		#endregion
		
		#region Callback
		
		/// <summary>
		/// Records the callback state for the tag. On the first call only, it makes this channel
		/// OwnUser's reason code channel, adds a CallbackOfferAccepted history entry and sends
		/// CallbackAccept to Zap. Repeat calls only overwrite the stored state. The change event
		/// fires on every call.
		/// </summary>
		void CallbackAccept(SwitchChannel switchchannel, StateMachine.ChannelCallBackState state)
		{
			bool added = false;
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
			{
				if (!m_switchchannel_accept_map.ContainsKey(switchchannel.ZapZyTag))
				{
					m_switchchannel_accept_map.TryAdd(switchchannel.ZapZyTag, state);
					Log.LogOkLowLevel(logId, "ReasonCode channel set to CallbackAccept");
					// The reason code channel is assigned inside the lock, together with the add,
					// so it is set exactly when the entry is first created.
					OwnUser.ReasonCodeChannel = switchchannel;
					added = true;
				}
				else
					m_switchchannel_accept_map[switchchannel.ZapZyTag] = state;
			}
			if (added)
			{
				// The history entry is added before the server accept and runs only for a newly
				// added tag.
				switchchannel.AddHistory(new SwitchChannelEvent.CallbackOfferAccepted(OwnUser, switchchannel));
				int response = m_client.CallbackAccept(switchchannel.ZapZyTag);
				Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("CallbackAccept {0} ({1})", switchchannel.ZapZyTag, response));
			}
			OnHasAcceptedCallBackChanged(EventArgs.Empty);
		}
		
		/// <summary>
		/// Reschedules a callback. It first calls CallbackAccept so that a never-accepted channel
		/// still gets its history entry and server accept, then immediately drops the map entry.
		/// Because CallbackAccept raises the change event too, listeners are notified twice: once
		/// after the accept and once at the end.
		/// </summary>
		void CallbackRescedule(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result, TimeSpan nextcallback)
		{
			CallbackAccept(switchchannel, StateMachine.ChannelCallBackState.Accepted);
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
			{
				StateMachine.ChannelCallBackState ignore = StateMachine.ChannelCallBackState.Accepted;
				m_switchchannel_accept_map.TryRemove(switchchannel.ZapZyTag, out ignore);
			}
			
			Zap.ChannelTransferResult sourceResonCode = Convert(result);
			SwitchQueue refQueue = switchchannel.LastQueue;
			string zapQueuename = switchchannel.ZapQueuename;
			// The queue sent to Zap is LastQueue's name when LastQueue is not empty, and otherwise
			// the channel's ZapQueuename.
			if (!refQueue.IsEmpty)
				zapQueuename = refQueue.QueueName;
			
			// The delay is truncated to whole seconds, so 2 min 0.9 s becomes 120.
			int response = m_client.CallbackAdd(switchchannel.ZapZyTag, zapQueuename, (int)nextcallback.TotalSeconds, sourceResonCode);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("CallbackAdd {0}/{2}/{3} ({1})", switchchannel.ZapZyTag, response, nextcallback, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, CallbackReschedule");
			OwnUser.ReasonCodeChannel = null;
			// The switch channel is removed only after the Zap request and after the reason code
			// channel is cleared.
			RemoveSwitchChannel(switchchannel);
			OnHasAcceptedCallBackChanged(EventArgs.Empty);
		}
		
		/// <summary>
		/// Redirects a callback to another queue. It accepts first and clears the map entry, then
		/// sends CallbackAdd with the target queue, delay 0 and an empty user name. Call reasons
		/// are announced as updated before the channel is removed.
		/// </summary>
		void CallbackRedirect(SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult reason)
		{
			CallbackAccept(switchchannel, StateMachine.ChannelCallBackState.Accepted);
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
			{
				StateMachine.ChannelCallBackState ignore = StateMachine.ChannelCallBackState.Accepted;
				m_switchchannel_accept_map.TryRemove(switchchannel.ZapZyTag, out ignore);
			}

			Zap.ChannelTransferResult sourceResonCode = Convert(reason);
			int response = m_client.CallbackAdd(switchchannel.ZapZyTag, switchqueue.QueueName, 0, sourceResonCode, "");
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("Callback Redirect to Switchqueue {0}/{2} ({1})", switchqueue.QueueName, response, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, CallbackRedirect");
			OwnUser.ReasonCodeChannel = null;
			OnCallReasonsUpdated(EventArgs.Empty);
			RemoveSwitchChannel(switchchannel);
			OnHasAcceptedCallBackChanged(EventArgs.Empty);

		}
		
		/// <summary>
		/// Redirects a callback to a user. The channel stays in its original queue (LastQueue, or
		/// ZapQueuename when LastQueue is empty) and the target's Username is passed to CallbackAdd
		/// with delay 0.
		/// </summary>
		void CallbackRedirect(SwitchChannel switchchannel, SwitchUser target, SwitchChannelCallbackStatusResult reason)
		{
			CallbackAccept(switchchannel, StateMachine.ChannelCallBackState.Accepted);
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
			{
				StateMachine.ChannelCallBackState ignore = StateMachine.ChannelCallBackState.Accepted;
				m_switchchannel_accept_map.TryRemove(switchchannel.ZapZyTag, out ignore);
			}
			
			Zap.ChannelTransferResult sourceResonCode = Convert(reason);
			SwitchQueue refQueue = switchchannel.LastQueue;
			string zapQueuename = switchchannel.ZapQueuename;
			if (!refQueue.IsEmpty)
				zapQueuename = refQueue.QueueName;
			int response = m_client.CallbackAdd(switchchannel.ZapZyTag, zapQueuename, 0, sourceResonCode, target.Username);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("Callback Redirect {0}/{2} ({1})", switchchannel.ZapZyTag, response, sourceResonCode));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, CallbackRedirect");
			OwnUser.ReasonCodeChannel = null;
			OnCallReasonsUpdated(EventArgs.Empty);
			RemoveSwitchChannel(switchchannel);
			OnHasAcceptedCallBackChanged(EventArgs.Empty);
		}
		
		/// <summary>
		/// Resolves a callback. It accepts first, drops the map entry, and clears the reason code
		/// channel before sending SetCallbackResolved, which is the reverse of the order the other
		/// callback actions use. The channel is then removed.
		/// </summary>
		void CallbackResolved(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
		{
			CallbackAccept(switchchannel, StateMachine.ChannelCallBackState.Accepted);
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
			{
				StateMachine.ChannelCallBackState ignore = StateMachine.ChannelCallBackState.Accepted;
				m_switchchannel_accept_map.TryRemove(switchchannel.ZapZyTag, out ignore);
			}
			
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, CallbackResolved");
			OwnUser.ReasonCodeChannel = null;
			
			Zap.ChannelTransferResult zapResult = Convert(result);
			int reason_code_response = m_client.SetCallbackResolved(switchchannel.ZapZyTag, zapResult);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("CallbackResolved.SetCallbackResolved {0}/{1} ({2})", switchchannel.ZapZyTag, zapResult, reason_code_response));
			RemoveSwitchChannel(switchchannel);
			OnHasAcceptedCallBackChanged(EventArgs.Empty);
		}
		
		/// <summary>
		/// Sends a list of reason codes for the channel and clears the map entry and the reason
		/// code channel. It does not call CallbackAccept and does not remove the switch channel.
		/// reasons must not be null, because its Count is read for the log after the server call.
		/// </summary>
		void SetReasonCodes(SwitchChannel switchchannel, System.Collections.Generic.List<string> reasons)
		{
			using (Brivevan.Cs.Lib.Data.ZyLock.Lock(m_switchchannel_accept_map, "m_switchchannel_accept_map"))
			{
				StateMachine.ChannelCallBackState ignore = StateMachine.ChannelCallBackState.Accepted;
				m_switchchannel_accept_map.TryRemove(switchchannel.ZapZyTag, out ignore);
			}
			
			int response = m_client.SetReasonCodes(switchchannel.ZapZyTag, reasons);
			Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("SetReasonCodes {0}, Reasons:{1} ({2})", switchchannel.ZapZyTag, reasons.Count, response));
			Log.LogOkLowLevel(logId, "ReasonCode channel set to null, reason codes have been set");
			OwnUser.ReasonCodeChannel = null;
			OnCallReasonsUpdated(EventArgs.Empty);
			
			OnHasAcceptedCallBackChanged(EventArgs.Empty);
		}
		#endregion
		
		#region CallRecording
		/// <summary>
		/// Only sets the flag and raises no event. CallRecordingEnded below both clears the flag
		/// and raises OnCallRecordingUpdated.
		/// </summary>
		void CallRecordingStarted()
		{
			this._Hascallrecording = true;
		}
		void CallRecordingEnded()
		{
			this._Hascallrecording = false;
			OnCallRecordingUpdated(EventArgs.Empty);
		}
		#endregion
		#region Private
			
		/// <summary>
		/// Maps a user-chosen callback result to a Zap transfer result. Success maps to None; Busy,
		/// NoAnswer and Nonexistent map to ExternalBusy, ExternalNoAnswer and ExternalNoResponse;
		/// any other value maps to Unknown.
		/// </summary>
		private Zap.ChannelTransferResult Convert(SwitchChannelCallbackStatusResult value)
		{
			switch(value)
			{
				case SwitchChannelCallbackStatusResult.Success:
					return Zap.ChannelTransferResult.None;
				case SwitchChannelCallbackStatusResult.Busy:
					return Zap.ChannelTransferResult.ExternalBusy;
				case SwitchChannelCallbackStatusResult.NoAnswer:
					return Zap.ChannelTransferResult.ExternalNoAnswer;
				case SwitchChannelCallbackStatusResult.Nonexistent:
					return Zap.ChannelTransferResult.ExternalNoResponse;
				default:
					return Zap.ChannelTransferResult.Unknown;
			}
		}

		/// <summary>
		/// Dials by trunk name. The device type is derived from the name, and only when the name is
		/// empty does SolveSiptrunkExtension fill the trunk, possibly adjusting the type and
		/// extension through ref.
		/// </summary>
		private void Dial(SwitchUser switchuser, string siptrunk, string extension, string department, string company, bool numberDial)
		{
			Device.TargetDeviceType siptrunktype = SolveSiptrunkType(siptrunk);
			if(string.IsNullOrEmpty(siptrunk))
				SolveSiptrunkExtension(ref siptrunktype, ref extension, out siptrunk);
			Dial(switchuser, siptrunktype, siptrunk, extension, department, company, numberDial);
		}
		
		/// <summary>
		/// Dials by device type. The trunk is always resolved from the type and extension, and both
		/// of those may be rewritten through ref before the main overload runs.
		/// </summary>
		private void Dial(SwitchUser switchuser, Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberDial)
		{
			string siptrunk;
			SolveSiptrunkExtension(ref siptrunktype, ref extension, out siptrunk);
			Dial(switchuser, siptrunktype, siptrunk, extension, department, company, numberDial);
		}

		// Passes dial control to the form controller
		private void OnContinueDial(ContinueDialEventArgs e)
		{
			// With no subscriber, ContinueDial runs at once, so recordingDone is already true when
			// WaitForRecording reaches its loop and no waiting happens.
			if (null != ContinueDialEvent)
			{
				ContinueDialEvent(this, e);
			}
			else
				ContinueDial();
		}
		// sets variable which is picked up by WaitForRecording
		private void ContinueDial()
		{
			recordingDone = true;
		}
		// waits for variable set by ContinueDial
		private void WaitForRecording()
		{
			// The flag is reset before the event is raised, so a true left over from an earlier
			// dial cannot end this wait early. Handlers receive ContinueDial as a delegate to call
			// when they are done.
			recordingDone = false;
			OnContinueDial(new ContinueDialEventArgs(ContinueDial));
			int count = 0;
			// The loop ends after 15 sleeps even without a signal, and dialing carries on in
			// either case.
			while (!recordingDone && count < 15) // step of 100ms, waits max 1.5 seconds
						{
				Thread.Sleep(100);
				count++;
			}
		}
		// controller which can wait for recording done prompts
		private void Dial(SwitchUser switchuser, Device.TargetDeviceType siptrunktype, string siptrunk, string extension, string department, string company, bool numberDial = false)
		{
			// Nothing happens, not even OnBeforeDial, when CanDial refuses the user.
			if(CanDial(switchuser))
			{
				DestinationEventArgs args = new DestinationEventArgs(new Destination(this, siptrunk, extension), numberDial);
				OnBeforeDial(args);
				if(args.Cancel)
					return;
					
				// When a link already exists, it is put on hold first and dialing waits for any
				// recording prompt to finish.
				if(switchuser.HasSwitchLink)
				{
					Hold(switchuser);
					WaitForRecording();
				}
				// When UseQueueCallerId is on and the queue caller ID number is non-empty, that
				// number replaces both the configured caller number and the display name in the
				// last two Dial arguments. For example, a number of 5550100 is sent as both
				// values.
				string queueCallerIdNumber = "";
				if(switchuser.UseQueueCallerId)
					queueCallerIdNumber = switchuser.QueueCallerIdNumber;
				// Set default callernumber.
				string callerNumber, displayName;
				// prepargs supplies the first two Dial arguments. These come from the
				// before-switch-channel event and are separate from the configured callerNumber
				// and displayName.
				BeforeSwitchChannelEventArgs prepargs = BeforeSwitchChannelEventArgs.FromExtension(extension,this.Config.CheckCallerNumberPick, SwitchChannelCallDirection.Outgoing);
				switchuser.OnBeforeSwitchChannel(prepargs);
				SolveCallernumberDisplayname(siptrunktype, switchuser, out callerNumber, out displayName);
				// The configured caller number can be changed here by the OnBeforeDial args
				// through ref.
				args.PrepareCallernumber(ref callerNumber);
				// The trunk sent to Zap may differ from siptrunk, depending on the configured
				// trunk mode.
				string trunk = GetSipTrunk(extension, department, company, siptrunk);
				this.SetNextIncomingChannel("Outbound");
				int resp = m_client.Dial(
					prepargs.CallerNumber,
					prepargs.DisplayName,
					trunk,
					extension,
					string.IsNullOrEmpty(queueCallerIdNumber)? callerNumber : queueCallerIdNumber,
					string.IsNullOrEmpty(queueCallerIdNumber)? displayName : queueCallerIdNumber
				);
				Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("Dial siptrunk= {0}, extension = {1}, department = {2}, company = {3}, (response = {4})", trunk, extension, department, company,resp));
			}
		}

		/// <summary>
		/// Returns the given trunk unchanged unless there is an extension and the mode asks for a
		/// lookup. A lookup happens in Department mode with a department, in Company mode with a
		/// company, or in Country mode. For example, Department mode with an empty department
		/// returns the given trunk. Only the lookup cases reach m_siptrunk.
		/// </summary>
		private string GetSipTrunk(string toExtension, string toDepartment, string toCompany, string sipTrunk)
		{
			if (String.IsNullOrEmpty(toExtension))
			{
				Log.LogWarningLowLevel(logId, String.Format("GetSipTrunk. No Extension!!. Using existing sipTrunk: {0}", sipTrunk));
				return sipTrunk;
			}

			SipTrunkMode sipTrunkModeId = this.Config.SiptrunkModeID;
			switch (sipTrunkModeId)
			{
				case SipTrunkMode.PhoneType:
					return sipTrunk;
				case SipTrunkMode.Department:
					if (String.IsNullOrEmpty(toDepartment))
					{
						Log.LogOkLowLevel(logId, String.Format("GetSipTrunk. Department not defined. Using existing sipTrunk: {0}", sipTrunk));
						return sipTrunk;
					}
					break;
				case SipTrunkMode.Company:
					if (String.IsNullOrEmpty(toCompany))
					{
						Log.LogOkLowLevel(logId, String.Format("GetSipTrunk. Company not defined. Using existing sipTrunk: {0}", sipTrunk));
						return sipTrunk;
					}
					break;
				case SipTrunkMode.Country:
					// Country mode has no precondition and always consults m_siptrunk.
					break;
				default:
					return sipTrunk;
			}
			
			string returns  = m_siptrunk.GetSipTrunk(toExtension, toDepartment, toCompany, sipTrunk);
			
			Log.LogOkLowLevel(logId, String.Format("GetSipTrunk. Existing sipTrunk = {0}, new sipTrunk = {1}", sipTrunk, returns));
			return returns;
		}
		
		/// <summary>
		/// Chooses the caller number and display name. PhoneIntern uses the intern config values
		/// and every other type uses the generic ones. An empty caller number falls back to
		/// DialCallerNumber. An empty display name falls back to DialDisplayName and then to the
		/// user's Zap display name. For example, PhoneIntern with an empty intern display name and
		/// an empty DialDisplayName ends with the user's Displayname.
		/// </summary>
		private void SolveCallernumberDisplayname(Device.TargetDeviceType targetdevicetype, SwitchUser switchuser, out string callernumber, out string displayname)
		{
			switch(targetdevicetype)
			{
				case Device.TargetDeviceType.PhoneIntern:
					callernumber = this.Config.DialCallerNumberIntern;
					displayname = this.Config.DialDisplayNameIntern;
					break;
				default:
					callernumber = this.Config.DialCallerNumber;
					displayname = this.Config.DialDisplayName;
					break;
			}
			if(string.IsNullOrEmpty(callernumber))
				callernumber = this.Config.DialCallerNumber;
			if(string.IsNullOrEmpty(displayname))
				displayname = this.Config.DialDisplayName;
			if(string.IsNullOrEmpty(displayname))
				displayname = switchuser.ZapUser.Displayname;
		}
		
		/// <summary>
		/// BuildIn has no body of its own and falls through to return None, just like the social,
		/// mail, IM and combined-mail handlers. Only Sip, Bw and Skype map to a voice type.
		/// </summary>
		private Zap.VoiceType ConvertQueueHandlerToVoiceType(Zap.QueueHandler queuehandlertype)
		{
			switch(queuehandlertype)
			{
				case Zap.QueueHandler.BuildIn:
						
				case Zap.QueueHandler.Social:
				case Zap.QueueHandler.Mail:
				case Zap.QueueHandler.IM:
				case Zap.QueueHandler.MailCombined:
					return Zap.VoiceType.None;
				case Zap.QueueHandler.Sip:
					return Zap.VoiceType.Sip;
				case Zap.QueueHandler.Bw:
					return Zap.VoiceType.Bw;
				case Zap.QueueHandler.Skype:
					return Zap.VoiceType.Skype;
				default:
					return Zap.VoiceType.None;
			}
		}
		
		/// <summary>
		/// Picks the configured extension for a voice type. None and any unlisted type give an
		/// empty string.
		/// </summary>
		private string GetExtensionFromVoiceType(Zap.VoiceType voicetype)
		{
			switch(voicetype)
			{
				case Zap.VoiceType.Sip:
					return m_config.SwitchExtension;
				case Zap.VoiceType.Skype:
					return m_config.LyncVoiceExtension;
				case Zap.VoiceType.Bw:
					return m_config.BroadworksExtension;
				case Zap.VoiceType.None:
					return "";
				default:
					return "";
			}
		}
		
		/// <summary>
		/// Dials back a callback channel, but only when CanDialCallback allows it and the channel
		/// is a callback. It accepts the callback before OnBeforeDial, so a cancelled dial still
		/// leaves the channel accepted with its history entry. A non-empty newextension overrides
		/// ZapCallbackNumber, is stored on the channel and marks the call as a custom number.
		/// </summary>
		private void DialCallback(SwitchUser switchuser, SwitchChannel switchchannel, string newextension = "")
		{
			if(CanDialCallback(switchuser) && switchchannel.IsCallback)
			{
				CallbackAccept(switchchannel, StateMachine.ChannelCallBackState.Accepted);
				Device.TargetDeviceType siptrunktype = Device.TargetDeviceType.PhoneNumberIntern;
				string extension = switchchannel.ZapCallbackNumber;
				bool customNumber = false;

				if (!string.IsNullOrEmpty(newextension))
				{
					switchchannel.NewCallbackExtension = newextension;
					extension = newextension;
					customNumber = true;
				}
				else
					switchchannel.NewCallbackExtension = "";

				string siptrunk;
				SolveSiptrunkExtension(ref siptrunktype, ref extension, out siptrunk);
				DestinationEventArgs args = new DestinationEventArgs(new Destination(this, siptrunk, extension), true);
				OnBeforeDial(args);
				if(args.Cancel)
					return;

				// The Dial action is recorded only after the cancel check has passed.
				AppendActionState(StateAction.Dial);
				string callerNumber, displayName;
				SolveCallernumberDisplayname(siptrunktype, switchuser, out callerNumber, out displayName);
				args.PrepareCallernumber(ref callerNumber);
				string zapQueueName = string.Empty;
				string useCallerId = string.Empty;
				
				// The caller ID comes from FirstQueue, not LastQueue. If the queue has a
				// CallbackCallerid, that ID and the queue's DisplayName are used; otherwise the
				// configured caller number is used. If FirstQueue is empty, both the queue name
				// and the caller ID stay empty strings.
				SwitchQueue refqueue = switchchannel.FirstQueue;
				if (!refqueue.IsEmpty)
				{
					zapQueueName = refqueue.ZapQueue.Queuename;
					if (!String.IsNullOrEmpty(refqueue.CallbackCallerid))
					{
						useCallerId = refqueue.CallbackCallerid;
						displayName = refqueue.DisplayName;
					}
					else
						useCallerId = callerNumber;
				}

				BeforeSwitchChannelEventArgs prepargs = BeforeSwitchChannelEventArgs.FromExtension(extension,this.Config.CheckCallerNumberPick, SwitchChannelCallDirection.Outgoing);
				switchuser.OnBeforeSwitchChannel(prepargs);
				this.SetNextIncomingChannel("Outbound");
				
				// The custom-number flag is set on the user before the request is sent.
				switchuser.CallbackCalledCustomNumber = customNumber;
				// The voice type is worked out from the channel's queue handler and also selects
				// the second argument. For example, a Sip handler sends SwitchExtension with
				// VoiceType.Sip, while a Mail handler sends an empty extension with None.
				int resp = m_client.CallbackDial(
					switchuser.ZapUser.Destination.SipTrunk,
					this.GetExtensionFromVoiceType(this.ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)),
					prepargs.CallerNumber,
					prepargs.DisplayName,
					siptrunk,
					extension,
					useCallerId,
					displayName,
					switchchannel.ZapZyTag,
					zapQueueName,
					switchchannel.ZapLanguage,
					switchchannel.ZapMusic,
					this.ConvertQueueHandlerToVoiceType(switchchannel.ZapChannel.QueueHandler)
				);
					
				Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, String.Format("DialCallback {0}/{1}/{2}/{3} ({4})",
					                               switchchannel.ZapZyTag, siptrunk, extension, useCallerId, resp));
			}
		}
		#endregion
	}
}
