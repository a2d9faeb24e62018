/*
 * Wraps a running Lync client to list, answer, end and transfer audio calls, and reports changes
 * through the CallsChanged event. Connect must run first: it fetches the client and hooks the
 * conversation add and remove events. Those events attach or detach per-call modality state
 * handlers and raise CallsChanged, so listeners can re-read the Calls snapshot. Calls are matched
 * by the conversation Id property, which is also the Id exposed on each Call. A newly added
 * conversation that goes on hold within ten seconds is resumed automatically through RetreiveCall.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Conversation.AudioVideo;
using Microsoft.Lync.Model.Extensibility;
using System.Linq;

namespace Brivevan.Cs.Mod.Ocs
{
	/// <summary>
	/// Read-only snapshot of one audio conversation: its conversation Id, a state (Calls only
	/// produces Ringing or Busy) and the remote party's URI, which is empty when no other
	/// participant is found.
	/// </summary>
	public class Call
	{
		private string id;
		private CallState callState;
		private string remoteParty;

		public Call(string id, CallState callState, string remoteParty)
		{
			this.id = id;
			this.callState = callState;
			this.remoteParty = remoteParty;
		}

		public string Id { get { return id; } }
		public CallState CallState { get { return callState; } }
		public string RemoteParty { get { return remoteParty; } }
	}


	/// <summary>
	/// Provides methods that handles call control to the application like picking, ending and transferring calls.
	/// </summary>
	public partial class CallControl
	{
		private const string LOGID = "Lync/callControl";

		public event EventHandler CallsChanged;

		/// <summary>
		/// Null until Connect succeeds; every other member reads the conversation or contact
		/// manager from it.
		/// </summary>
		private LyncClient lync;
		/// <summary>
		/// Cache for SipUri; an empty value means the URI has not been resolved yet.
		/// </summary>
		private string sipuri = string.Empty;
		private Object lockobject = new object();
		/// <summary>
		/// Time of the last audio conversation added while CallsChanged had subscribers. It is
		/// reset to MinValue after one automatic resume, so a later hold is not undone.
		/// </summary>
		private DateTime lastAdded = DateTime.MinValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="CallControl"/> class.
		/// </summary>
		public CallControl()
		{

		}

		public bool Connect()
		{
			try
			{
				Log.LogOkLowLevel(LOGID, "Connecting to Lync client...");

				// Any failure here, including no running client, lands in the catch and makes
				// Connect return false.
				lync = LyncClient.GetClient(false);
				lync.ConversationManager.ConversationAdded += ConversationManager_ConversationAdded;
				lync.ConversationManager.ConversationRemoved += ConversationManager_ConversationRemoved;
				
				Log.LogOkLowLevel(LOGID, "Connected!");

				return true;
			}
			catch (Exception ex)
			{
				Log.LogExceptionTopLevel(LOGID, "Could not connect to Lync client - is it running?", ex);
			}

			return false;

		}



		/// <summary>
		/// An iterator, so nothing is read until enumeration, and each enumeration takes a fresh
		/// copy of the conversation list.
		/// </summary>
		public IEnumerable<Call> Calls
		{

			get
			{
				List<Conversation> calls = new List<Conversation>();

				try
				{
					// The loop walks a copy, so later changes to the client's collection don't
					// alter it. If lync is null or the read throws, the list stays empty and
					// nothing is yielded.
					calls = new List<Conversation>(lync.ConversationManager.Conversations);
				}
				catch (Exception ex)
				{
					Log.LogExceptionLowLevel(LOGID, "Calls get failed, error:", ex);
				}

				System.Console.WriteLine(string.Format("Conversation count is: {0}", calls.Count));
				Log.LogOkLowLevel(LOGID, string.Format("Calls. Conversation count: {0}", calls.Count));
				foreach (Conversation c in calls)
				{
					System.Console.WriteLine(string.Format("Conversation is in state: {0} with id {1}", c?.State, c?.Properties[ConversationProperty.Id]));
					if (c != null && IsAudioConversation(c))
					{
						Log.LogOkLowLevel(LOGID, string.Format("Calls. Audio conversation is in state: {0} with id {1}", c?.State, c?.Properties[ConversationProperty.Id]));
						{
							CallState callState = CallState.Idle;

							Modality avModality = c.Modalities[ModalityTypes.AudioVideo];
							if (avModality != null)
							{
								System.Console.WriteLine(string.Format("Conversation is in state: {0} with id {1}", avModality.State, c.Properties[ConversationProperty.Id]));
								// Notified maps to Ringing and Connected maps to Busy; any other
								// modality state, such as OnHold, skips the conversation entirely.
								if (avModality.State == ModalityState.Notified)
								{
									callState = CallState.Ringing;
								}
								else if (avModality.State == ModalityState.Connected)
								{
									callState = CallState.Busy;

								}
								else
								{
									continue;
								}

								string remote = "";
								// If several non-self participants exist, the AudioVideo endpoint
								// URI of the last one wins.
								foreach (Participant p in c.Participants)
								{
									if (!p.IsSelf)
									{
										remote = p.Modalities[ModalityTypes.AudioVideo].Endpoint.Uri;
									}
								}

								yield return new Call((string)c.Properties[ConversationProperty.Id], callState, remote);
							}
							else
							{
								Log.LogWarningLowLevel(LOGID, "AudioVideo modality is null!");
							}
						}
					}
				}
			}
		}

		public string SipUri
		{
			get
			{
				// The lookup is retried on every get until it returns a non-empty URI, which is
				// then cached.
				if (string.IsNullOrEmpty(sipuri))
				{
					ContactEndpointType[] types = new ContactEndpointType[1];

					// Iterate through array, highest to lowest
					for (int ix = 0; ix < types.Length; ix++)
					{
						// Exceptions from the phone lookup are swallowed, which leaves sipuri
						// empty.
						try
						{
							if (lync != null && lync.Self != null)
							{
								string sipUri = lync.Self.GetPhone(types[ix]).Endpoint.Uri;
								if (!string.IsNullOrEmpty(sipUri))
								{
									sipuri = sipUri;
									break;
								}
							}
						}
						catch
						{
						}
					} // end for
				} // end if
				return sipuri;
			}
		}

		/// <summary>
		/// Every conversation found on hold is resumed, not only the newest one. The AudioVideo
		/// modality is indexed only after a ContainsKey check; other conversations are skipped.
		/// </summary>
		private void RetreiveCall()
		{
			List<Conversation> calls = new List<Conversation>(lync.ConversationManager.Conversations);
			foreach (Conversation c in calls)
			{
				if (!IsAudioConversation(c)) continue;
				Log.LogOkLowLevel(LOGID, string.Format("RetreiveCall, State = {0}", c.Modalities[ModalityTypes.AudioVideo].State));
				if (c.Modalities[ModalityTypes.AudioVideo].State == ModalityState.OnHold)
				{
					object[] asyncState = new Object[2];
					asyncState[0] = c.Modalities[ModalityTypes.AudioVideo];
					asyncState[1] = "RETRIEVE";
					// Resuming is asynchronous; ModalityCallback receives the modality itself as
					// its state.
					c.Modalities[ModalityTypes.AudioVideo].BeginRetrieve(ModalityCallback, asyncState[0]);
				}

			}
		}

		/// <summary>
		/// Answers the conversation with the given Id only while its AudioVideo modality is still
		/// ringing (Notified). Returns true right after Accept, and false when no Id matches or the
		/// call is in another state.
		/// </summary>
		public bool PickCall(string id)
		{
			Log.LogOkLowLevel(LOGID, "PickCall. Trying to pick call with id = " + id);

			List<Conversation> calls = new List<Conversation>(lync.ConversationManager.Conversations);
			foreach (Conversation c in calls)
			{
				if ((string)c.Properties[ConversationProperty.Id] == id)
				{

					if (c.Modalities.ContainsKey(ModalityTypes.AudioVideo) && c.Modalities[ModalityTypes.AudioVideo].State == ModalityState.Notified)
					{
						Log.LogOkLowLevel(LOGID, "PickCall. id = " + id);
						c.Modalities[ModalityTypes.AudioVideo].Accept();

						Log.LogOkLowLevel(LOGID, string.Format("PickCall accepted, State = {0}", c.Modalities[ModalityTypes.AudioVideo].State));
						return true;
					}
					else if (c.Modalities.ContainsKey(ModalityTypes.AudioVideo))
					{
						Log.LogWarningLowLevel(LOGID, string.Format("PickCall NOT accepted, State = {0}", c.Modalities[ModalityTypes.AudioVideo].State));
					}
					else
					{
						Log.LogWarningLowLevel(LOGID, "PickCall NOT accepted, Modality NOT AudioVideo");
					}

				}
			}
			return false;
		}

		/// <summary>
		/// Ends the whole conversation with the first matching Id, whatever its modalities, and
		/// returns true; returns false if no Id matches.
		/// </summary>
		public bool EndCall(string id)
		{
			List<Conversation> calls = new List<Conversation>(lync.ConversationManager.Conversations);
			for (int ix = 0; ix < calls.Count; ix++)
			{
				if ((string)calls[ix].Properties[ConversationProperty.Id] == id)
				{
					Log.LogOkLowLevel(LOGID, "EndCall. id = " + id);
					calls[ix].End();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Transfers an audio call to the contact at targetUri, answering it first if it is still
		/// ringing. Returns false when the contact is not found, the Id is not found, the call has
		/// no AudioVideo modality, or any exception occurs.
		/// </summary>
		public bool TransferCall(string id, string targetUri)
		{
			try
			{
				Contact contact = (Contact)lync.ContactManager.GetContactByUri(targetUri);
				if (contact != null)
				{
					List<Conversation> calls = new List<Conversation>(lync.ConversationManager.Conversations);
					foreach (Conversation c in calls)
					{
						if ((string)c.Properties[ConversationProperty.Id] == id)
						{
							bool containsKey = c.Modalities.ContainsKey(ModalityTypes.AudioVideo);
							ModalityState modalityState = ModalityState.Invalid;

							if (containsKey)
							{
								modalityState = c.Modalities[ModalityTypes.AudioVideo].State;

								// A ringing call is accepted synchronously, and the transfer is
								// started immediately afterwards.
								if (modalityState == ModalityState.Notified)
								{
									c.Modalities[ModalityTypes.AudioVideo].Accept();
									Log.LogOkLowLevel(LOGID, "TransferCall (Accepted notifying call)");
								}

								List<string> inProgressMessages = new List<string>();
								AVModality av = (AVModality)c.Modalities[ModalityTypes.AudioVideo];

								object[] nextMethodParams = new Object[3];
								nextMethodParams[0] = ModalityState.Transferring;
								nextMethodParams[1] = inProgressMessages;
								nextMethodParams[2] = c.Modalities[ModalityTypes.AudioVideo];

								// nextMethodParams carries the target state, a message list and
								// the modality to TransferModalityCallback.
								IAsyncResult ccBack = av.BeginTransfer( contact, TransferOptions.None,
									new AsyncCallback(TransferModalityCallback), nextMethodParams);

								if (!ccBack.IsCompleted)
								{
									Log.LogOkLowLevel(LOGID, string.Format("TransferCall failed. id = {0}, targetUri = {1}, containsAudioVideo = {2}, state = {3}", id, targetUri, containsKey, modalityState));
								}
								else
								{
									Log.LogOkLowLevel(LOGID, "TransferCall (TransferCall completed). id = " + id + ", targetUri = " + targetUri);
								}
								// The result is IsCompleted at the moment BeginTransfer returns,
								// so a transfer still in progress yields false.
								return ccBack.IsCompleted;
							}
							else
							{
								Log.LogOkLowLevel(LOGID, string.Format("TransferCall failed. id = {0}, targetUri = {1}, containsAudioVideo = {2}, state = {3}", id, targetUri, containsKey, modalityState));
								return false;
							}
						}
					}
					Log.LogOkLowLevel(LOGID, string.Format("TransferCall failed. id = {0}, targetUri = {1} not recognized as Lync Call.", id, targetUri));
				}
				// Reached when the contact is null, and also after a failed Id search, in which
				// case both failure lines are logged.
				Log.LogOkLowLevel(LOGID, string.Format("TransferCall failed. Could not create Lync Contact. id = {0}, targetUri = {1}", id, targetUri));
				return false;
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(LOGID, string.Format("TransferCall failed. id = {0}, targetUri = {1}, Error = ", id, targetUri), ex);
				return false;
			}
		}

		/// <summary>
		/// Acts only when someone is subscribed to CallsChanged; otherwise no state handler is
		/// attached and no resume is attempted for this conversation.
		/// </summary>
		void ConversationManager_ConversationAdded(object sender, ConversationManagerEventArgs e)
		{
			if (IsAudioConversation(e.Conversation))
			{
				if (CallsChanged != null)
				{
					lastAdded = DateTime.Now;
					// This handler lets later transitions (ringing, disconnect, hold) reach
					// listeners; it is detached in ConversationManager_ConversationRemoved.
					e.Conversation.Modalities[ModalityTypes.AudioVideo].ModalityStateChanged += CallControl_ModalityStateChanged;
					CallsChanged(this, EventArgs.Empty);
					Log.LogOkLowLevel(LOGID, string.Format("ConversationManager_ConversationAdded. Id = {0}", e.Conversation?.Properties[ConversationProperty.Id]));

					// Resumes every held audio conversation, not just the new one.
					RetreiveCall();
				}
			}
		}

		private void CallControl_ModalityStateChanged(object sender, ModalityStateChangedEventArgs e)
		{
			Log.LogOkLowLevel(LOGID, string.Format("CallControl_ModalityStateChanged. NewState = {0}", e.NewState));
			// Disconnected and Notified both just raise CallsChanged so that listeners re-read
			// Calls. Apart from an early hold, other states are only logged.
			if (e.NewState == ModalityState.Disconnected)
			{
				if (CallsChanged != null)
				{
					CallsChanged(this, EventArgs.Empty);

				}
			}
			else if (e.NewState == ModalityState.Notified)
			{
				if (CallsChanged != null)
				{
					CallsChanged(this, EventArgs.Empty);
				}
			}
			else if (e.NewState == ModalityState.OnHold && ((DateTime.Now - lastAdded) < TimeSpan.FromSeconds(10)))
			{
				// Example: a conversation added at time t that goes on hold at t+4s passes the
				// check (4s < 10s) and is resumed. lastAdded then becomes MinValue, so a later
				// hold at t+20s is left alone.
				Log.LogOkLowLevel(LOGID, "CallControl_ModalityStateChanged. Newly added call on hold! RetreiveCall");
				RetreiveCall();
				lastAdded = DateTime.MinValue;
			}
		}

		/// <summary>
		/// True for any non-null conversation that has an AudioVideo modality, whatever its state.
		/// </summary>
		private bool IsAudioConversation(Conversation conversation)
		{
			if (conversation != null && conversation.Modalities.ContainsKey(ModalityTypes.AudioVideo))
			{
				return true;
			}

			return false;
		}

		void ConversationManager_ConversationRemoved(object sender, ConversationManagerEventArgs e)
		{
			if (IsAudioConversation(e.Conversation))
			{
				if (CallsChanged != null)
				{
					Log.LogOkLowLevel(LOGID, "ConversationManager_ConversationRemoved");
					e.Conversation.Modalities[ModalityTypes.AudioVideo].ModalityStateChanged -= CallControl_ModalityStateChanged;
					CallsChanged(this, EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Writes a conversation's Id, inviter and modality states to the console and the log; the
		/// inviter URI is read only when the Inviter property exists.
		/// </summary>
		private void LyncPrintState(Microsoft.Lync.Model.Conversation.Conversation conversation)
		{
            if(conversation.Properties.ContainsKey(ConversationProperty.Inviter))
            { 
			    Console.WriteLine("Conversation id: " + conversation.Properties[ConversationProperty.Id]?.ToString() + " with inviter: " + ((conversation.Properties[ConversationProperty.Inviter]) as Contact).Uri.ToString());
                Log.LogOkLowLevel(LOGID, "Conversation id: " + conversation.Properties[ConversationProperty.Id]?.ToString() + " with inviter: " + ((conversation.Properties[ConversationProperty.Inviter]) as Contact).Uri.ToString());
            }
            else
            {
                Console.WriteLine("Conversation id: " + conversation.Properties[ConversationProperty.Id]?.ToString() + " with inviter: ");
                Log.LogOkLowLevel(LOGID, "Conversation id: " + conversation.Properties[ConversationProperty.Id]?.ToString() + " with inviter: ");
            }
			Console.WriteLine("Has modality AudioVideo: " + conversation.Modalities.ContainsKey(ModalityTypes.AudioVideo) + " with state: " + conversation.Modalities[ModalityTypes.AudioVideo].State);
			Log.LogOkLowLevel(LOGID, "Has modality AudioVideo: " + conversation.Modalities.ContainsKey(ModalityTypes.AudioVideo) + " with state: " + conversation.Modalities[ModalityTypes.AudioVideo].State);
			Console.WriteLine("Has modality InstantMessage: " + conversation.Modalities.ContainsKey(ModalityTypes.InstantMessage) + " with state: " + conversation.Modalities[ModalityTypes.InstantMessage].State);
			Log.LogOkLowLevel(LOGID, "Has modality InstantMessage: " + conversation.Modalities.ContainsKey(ModalityTypes.InstantMessage) + " with state: " + conversation.Modalities[ModalityTypes.InstantMessage].State);

		}

	}
}
