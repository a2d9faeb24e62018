/*
 * Implements ICallController by handing call-control actions to the CallController of a
 * GateKeeper. The constructor captures that CallController and the GateKeeper's Config once, and
 * every later action goes through them. Apart from GetUserInfo and Attention, each method calls
 * the matching CallController method, mostly after logging the request, and passes a lambda that
 * receives the result r. That lambda logs an info line when r.Ok is true, or a warning with
 * r.Result and r.Details otherwise. Only the two breakthrough methods, FreeSeatingGetHosts and
 * FreeSeatingSetGuest pass r on to a caller-supplied callback. Capability flags are fixed values
 * except CanDoNotDisturb and CanFreeSeating, which read Config.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using CallController = Brivevan.Cs.Lib.Net.GateKeeper.services.CallController;

namespace Brivevan.Cs.Mod.Operator.PBX.Unified
{
    using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;
    using Capability = Brivevan.Cs.Lib.Net.GateKeeper.services.Capability;

    public class CallControlViaGateKeeper : ICallController
    {
        private const string LogId = "CallControlViaGateKeeper";
        /// <summary>
        /// Taken from the GateKeeper in the constructor and never replaced; all actions go through
        /// it.
        /// </summary>
        private CallController CallController { get; }
        private Config Config { get; }

        /// <summary>
        /// gateKeeper must be non-null. Its CallController and Config are read here once, so if the
        /// GateKeeper later exposes other objects, this instance keeps the old references.
        /// </summary>
        public CallControlViaGateKeeper(GateKeeper gateKeeper)
        {
            CallController = gateKeeper.CallController;
            Config = gateKeeper.Config;
        }

        /// <summary>
        /// These fixed flags report attention and ringsplash as unavailable, and DTMF, permanent
        /// forward, voicemail transfer and forward as available.
        /// </summary>
        public bool AttentionEnabled { get; } = false;

        public bool DTMFEnabled { get; } = true;

        public bool PermanentForwardEnabled { get; } = true;

        public bool CanRingsplash { get; } = false;

        /// <summary>
        /// Computed on each read, so it follows whatever Config.HasCapability reports for rulemode
        /// at that moment.
        /// </summary>
        public bool CanDoNotDisturb => Config.HasCapability(Capability.rulemode);

        public bool CanTransferToVoiceMail { get; } = true;

        public bool CanForward { get; } = true;

        /// <summary>
        /// Also evaluated on every read, from Config.HasFreeSeating.
        /// </summary>
        public bool CanFreeSeating => Config.HasFreeSeating;

		/// <summary>
		/// Returns a new empty array without contacting the GateKeeper, so callers get no user
		/// information from here.
		/// </summary>
		public OperatorUser[] GetUserInfo(string user, string[] recipients)
        {
            return new OperatorUser[] { };
        }

        /// <summary>
        /// Returns at once and sends nothing, in line with AttentionEnabled being false.
        /// </summary>
        public void Attention(string user, string[] recipients, string msg, string prompt)
        {
            return;
        }

        /// <summary>
        /// After logging, the same result r is handed to callback. callback must be non-null, since
        /// Invoke on a null delegate throws NullReferenceException inside the lambda.
        /// </summary>
        public void EnableBreakthroughForward(string dn, Service.SetRequestHandler callback)
        {
            Log.LogOkLowLevel(LogId, "Enable BreakthroughForward request to UserDn: "+ dn);
            CallController.EnableBreakthrough(dn, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Enable BreakthroughForward request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Enable BreakthroughForward request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
                callback.Invoke(r);
            });
        }

        /// <summary>
        /// Mirror of EnableBreakthroughForward that uses DisableBreakthrough; the result again
        /// reaches callback after logging, so the same non-null rule applies.
        /// </summary>
        public void DisableBreakthroughForward(string dn, Service.SetRequestHandler callback)
        {
            Log.LogOkLowLevel(LogId, "Disable BreakthroughForward request to UserDn: " + dn);
            CallController.DisableBreakthrough(dn, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Disable BreakthroughForward request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Disable BreakthroughForward request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
                callback.Invoke(r);
            });
        }

        /// <summary>
        /// Places the call through CallController.Dial with number. The outcome only reaches the
        /// log, and callers cannot tell whether the dial succeeded.
        /// </summary>
        public void Dial(string userDn, string number)
        {
            Log.LogOkLowLevel(LogId, "Dial request to number: " + number);
            CallController.Dial(number, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Dial request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Dial request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Sends the digits in dtmf through CallController.Dtmf; success or failure is only logged.
        /// </summary>
        public void Dtmf(string userDn, string callid, string dtmf)
        {
            Log.LogOkLowLevel(LogId, "Dtmf request digits: "+dtmf);
            CallController.Dtmf(dtmf, (r) =>
           {
               if (r.Ok)
               {
                   Log.LogOkLowLevel(LogId, $"Dtmf request succeeded. GateKeeper result: {r.Result} ");
               }
               else
               {
                   Log.LogWarningLowLevel(LogId, $"Dtmf request failed. GateKeeper result: {r.Result}, details: {r.Details}");
               }
           });
        }

        /// <summary>
        /// Ends the call through CallController.End; the result is only logged.
        /// </summary>
        public void End(string userDn, string callid)
        {
            Log.LogOkLowLevel(LogId, "End request");
            CallController.End((r) =>
           {
               if (r.Ok)
               {
                   Log.LogOkLowLevel(LogId, $"End request succeeded. GateKeeper result: {r.Result} ");
               }
               else
               {
                   Log.LogWarningLowLevel(LogId, $"End request failed. GateKeeper result: {r.Result}, details: {r.Details}");
               }
           });
        }

        /// <summary>
        /// ForwardSet passes true and ForwardCancel passes false as the fourth argument to
        /// CallController.Forward; otherwise the two calls are identical. forward must be non-null,
        /// because its Destination and ForwardLevel are read for the log before the call.
        /// </summary>
        public void ForwardSet(string userDn, Forward forward)
        {
            Log.LogOkLowLevel(LogId, $"Forward request. User: {userDn}, Destination: {forward.Destination} and Type: {forward.ForwardLevel}");
            CallController.Forward(userDn, forward.Destination, forward.ForwardLevel, true, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Forward request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Forward request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Makes the same call as ForwardSet but with false, so the destination and level of the
        /// given forward are also sent when cancelling.
        /// </summary>
        public void ForwardCancel(string userDn, Forward forward)
        {
            Log.LogOkLowLevel(LogId, $"Cancel Forward request. User: {userDn}, Destination: {forward.Destination} and Type: {forward.ForwardLevel}");
            CallController.Forward(userDn, forward.Destination, forward.ForwardLevel, false, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Cancel Forward request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Cancel Forward request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Passes enabled straight to CallController.DND for userDn; the result is only logged.
        /// </summary>
        public void DnD(string userDn, bool enabled, bool ringsplash)
        {
            Log.LogOkLowLevel(LogId, $"DND request. User: {userDn}, DND enabled: {enabled}");
            CallController.DND(userDn, enabled, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"DND request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"DND request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Places the call on hold via CallController.Hold; the outcome is only logged.
        /// </summary>
        public void Hold(string userDn, string callid)
        {
            Log.LogOkLowLevel(LogId, "Hold request. User: "+userDn+", CallId: "+callid);
            CallController.Hold((r) =>
           {
               if (r.Ok)
               {
                   Log.LogOkLowLevel(LogId, $"Hold request succeeded. GateKeeper result: {r.Result} ");
               }
               else
               {
                   Log.LogWarningLowLevel(LogId, $"Hold request failed. GateKeeper result: {r.Result}, details: {r.Details}");
               }
           });
        }

        /// <summary>
        /// Pick is carried out as an Answer of callid on the CallController, as the log text also
        /// shows; the result is only logged.
        /// </summary>
        public void Pick(string userDn, string otheruser, string callid, string destination)
        {
            Log.LogOkLowLevel(LogId, "Answer request. CallId: " + callid);
            CallController.Answer(callid, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Answer request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Answer request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Passes userDn, callid and number unchanged to CallController.Redirect.
        /// </summary>
        public void Redirect(string userDn, string callid, string number)
        {
            Log.LogOkLowLevel(LogId, "Redirect request. UserDn: "+userDn+", CallId: "+callid+" and Number: "+number);
            CallController.Redirect(userDn, callid, number, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Redirect request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Redirect request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Same shape as Redirect, but calls RedirectAnswer with the same three values.
        /// </summary>
        public void RedirectAnswer(string userDn, string callid, string number)
        {
            Log.LogOkLowLevel(LogId, "RedirectAnswer request. UserDn: " + userDn + ", CallId: " + callid + " and Number: " + number);
            CallController.RedirectAnswer(userDn, callid, number, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"RedirectAnswer request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"RedirectAnswer request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Resumes callid through CallController.Resume; the result is only logged.
        /// </summary>
        public void Resume(string userDn, string callid)
        {
            Log.LogOkLowLevel(LogId, "Resume request. CallId: " + callid);
            CallController.Resume(callid, (r) =>
           {
               if (r.Ok)
               {
                   Log.LogOkLowLevel(LogId, $"Resume request succeeded. GateKeeper result: {r.Result} ");
               }
               else
               {
                   Log.LogWarningLowLevel(LogId, $"Resume request failed. GateKeeper result: {r.Result}, details: {r.Details}");
               }
           });
        }

        /// <summary>
        /// A consult transfer is sent to the CallController as a Bridge request.
        /// </summary>
        public void TransferConsult(string userDn, string callid1, string callid2)
        {
            Log.LogOkLowLevel(LogId, "Bridge request.");
            CallController.Bridge((r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Bridge request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Bridge request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// A blind transfer is sent as CallController.Transfer with number.
        /// </summary>
        public void TransferBlind(string userDn, string callid, string number)
        {
            Log.LogOkLowLevel(LogId, "Transfer request. Number: " + number);
            CallController.Transfer(number, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"Transfer request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"Transfer request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Transfers to voicemail via CallController.TransferToVoicemail with destinationnumber, an
        /// action that CanTransferToVoiceMail reports as available.
        /// </summary>
        public void TransferToVoiceMail(string userDn, string callid, string destinationnumber)
        {
            Log.LogOkLowLevel(LogId, "TransferToVoiceMail request. Number: " + destinationnumber);
                    CallController.TransferToVoicemail(destinationnumber, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"TransferToVoiceMail request succeeded. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"TransferToVoiceMail request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

        /// <summary>
        /// Sign-in and sign-out share CallController.HuntgroupLogin: this method passes true as the
        /// third argument, HuntGroupSignOut passes false, and both pass callcanterid as the hunt
        /// group id.
        /// </summary>
        public void HuntGroupSignIn(string userDn, string callcanterid, bool availability)
        {
            Log.LogOkLowLevel(LogId, "HuntGroupSignIn request. UserDn: "+ userDn+", HuntGroupId: "+ callcanterid);
            CallController.HuntgroupLogin(userDn, callcanterid, true, (r) =>
           {
               if (r.Ok)
               {
                   Log.LogOkLowLevel(LogId, $"HuntGroupSignIn request. GateKeeper result: {r.Result} ");
               }
               else
               {
                   Log.LogWarningLowLevel(LogId, $"HuntGroupSignIn request failed. GateKeeper result: {r.Result}, details: {r.Details}");
               }
           });
        }

        /// <summary>
        /// Counterpart of HuntGroupSignIn that passes false to HuntgroupLogin for the same user and
        /// group.
        /// </summary>
        public void HuntGroupSignOut(string userDn, string callcanterid, bool availability)
        {
            Log.LogOkLowLevel(LogId, "HuntGroupSignOut request. UserDn: " + userDn + ", HuntGroupId: " + callcanterid);
            CallController.HuntgroupLogin(userDn, callcanterid, false, (r) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"HuntGroupSignOut request. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"HuntGroupSignOut request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
            });
        }

		/// <summary>
		/// Unlike most methods here, it logs no request line first. The lambda logs the result,
		/// then hands both r and freeseats to callback, which must be non-null.
		/// </summary>
		public void FreeSeatingGetHosts(string user, CallController.FreeSeatingCallback callback)
		{
            CallController.GetFreeSeats(user, ((r, freeseats) =>
            {
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"FreeSeatingGetHosts request. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"FreeSeatingGetHosts request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
                callback.Invoke(r, freeseats);
            }));
        }

		/// <summary>
		/// Passes all five values through to CallController.FreeSeating; remember is nullable and
		/// may be null. After logging, the result is given to callback.
		/// </summary>
		public void FreeSeatingSetGuest(string user, bool active, string hostId, bool isOccupied, bool? remember, Service.SetRequestHandler callback)
		{
			CallController.FreeSeating(user, active, hostId, isOccupied, remember, r =>
			{
                if (r.Ok)
                {
                    Log.LogOkLowLevel(LogId, $"FreeSeatingSetGuest request. GateKeeper result: {r.Result} ");
                }
                else
                {
                    Log.LogWarningLowLevel(LogId, $"FreeSeatingSetGuest request failed. GateKeeper result: {r.Result}, details: {r.Details}");
                }
                callback.Invoke(r);
			});
		}

        /// <summary>
        /// Calls FreeSeatingSetGuest with active false, hostId "", isOccupied false and remember
        /// null. The callback it passes does nothing, so the caller never learns the result.
        /// </summary>
        public void FreeSeatingRemoveAssociationFromHost(string user)
        {
           FreeSeatingSetGuest(user, false, "", false, null, result =>
            {});
        }
    }
}
