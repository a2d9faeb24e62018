/*
 * Implements ICallController by sending some call actions to a BroadTouch client and passing
 * everything else to a wrapped controller. Dial, Dtmf, End, Hold, Pick and Resume go to btbc
 * without the user or call id arguments. All other actions, the capability flags except
 * DTMFEnabled, and GetUserInfo are forwarded unchanged to proxyCC. Both collaborators are set once
 * in the constructor and are readonly.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.Broadworks
{
    using Lib.Net.GateKeeper.services;
    using Lib.Net.GateKeeper.services.Data;
    using Presence.BroadWorksPresence;

    public class CallControllerViaBtbc : ICallController
    {
        /// <summary>
        /// Receives Dial, SendDTMF, HangUp, Hold, Answer and Resume; none of these calls pass a
        /// user or call id.
        /// </summary>
        private readonly BroadTouch btbc;
        /// <summary>
        /// Handles every member not routed to btbc; if it is null, those members throw
        /// NullReferenceException.
        /// </summary>
        private readonly ICallController proxyCC;

        public CallControllerViaBtbc(ICallController proxyCC, BroadTouch btbc)
        {
            this.proxyCC = proxyCC;
            this.btbc = btbc;
        }

        #region ICallController Members
        public bool AttentionEnabled => proxyCC.AttentionEnabled;
        /// <summary>
        /// Fixed at true whatever proxyCC reports, matching Dtmf being sent through btbc.
        /// </summary>
        public bool DTMFEnabled => true;
        public bool PermanentForwardEnabled => proxyCC.PermanentForwardEnabled;

        public bool CanRingsplash => proxyCC.CanRingsplash;
        public bool CanDoNotDisturb => proxyCC.CanDoNotDisturb;
        public bool CanTransferToVoiceMail => proxyCC.CanTransferToVoiceMail;
        public bool CanForward => proxyCC.CanForward;
        public bool CanFreeSeating => proxyCC.CanFreeSeating;

        public OperatorUser[] GetUserInfo(string user, string[] recipients)
        {
            return proxyCC.GetUserInfo(user, recipients);
        }

        public void Attention(string user, string[] recipients, string msg, string prompt)
        {
            proxyCC.Attention(user, recipients, msg, prompt);
        }

        public void EnableBreakthroughForward(string dn, Service.SetRequestHandler callback)
        {
            proxyCC.EnableBreakthroughForward(dn, callback);
        }

        public void DisableBreakthroughForward(string dn, Service.SetRequestHandler callback)
        {
            proxyCC.DisableBreakthroughForward(dn, callback);
        }

        public void Dial(string user, string number)
        {
            // Only the number is passed on; the user argument is dropped.
            btbc.Dial(number);
        }

        public void Dtmf(string user, string callid, string dtmf)
        {
            // Only the digits reach btbc; user and callid are not passed.
            btbc.SendDTMF(dtmf);
        }

        public void End(string user, string callid)
        {
            // Hangs up through btbc with no arguments, so callid does not choose which call ends.
            btbc.HangUp();
        }
        /// <summary>
        /// Forwarding, do-not-disturb, redirects, transfers, hunt groups and free seating all stay
        /// with proxyCC.
        /// </summary>
        public void ForwardSet(string user, Forward forward)
        {
            proxyCC.ForwardSet(user, forward);
        }

        public void ForwardCancel(string user, Forward forward)
        {
            proxyCC.ForwardCancel(user, forward);
        }

        public void DnD(string user, bool enabled, bool ringsplash)
        {
            proxyCC.DnD(user, enabled, ringsplash);
        }
	
        public void Hold(string user, string callid)
        {
            // Holds through btbc; user and callid are ignored.
            btbc.Hold();
        }

        public void Pick(string user, string otheruser, string callid, string destination)
        {
            // All four arguments are ignored; the client is simply told to answer.
            btbc.Answer();
        }

		public void Redirect( string userDn, string callid, string number )
		{
			// Goes to proxyCC with its arguments, unlike Hold and Resume.
			proxyCC.Redirect(userDn, callid, number);
		}

        public void RedirectAnswer(string user, string callid, string number)
        {
            proxyCC.RedirectAnswer(user, callid, number);
        }

        public void Resume(string user, string callid)
        {
            // Resumes through btbc; user and callid are ignored.
            btbc.Resume();
        }

        public void TransferConsult(string user, string callid1, string callid2)
        {
            // Consultative transfer needs both call ids, so it goes to proxyCC.
            proxyCC.TransferConsult(user, callid1, callid2);
        }

        public void TransferBlind(string user, string callid, string number)
        {
            proxyCC.TransferBlind(user, callid, number);
        }

        public void TransferToVoiceMail(string userid, string callid, string destinationnumber)
        {
            proxyCC.TransferToVoiceMail(userid, callid, destinationnumber);
        }

        public void HuntGroupSignIn(string user, string callcanterid, bool availability)
        {
            proxyCC.HuntGroupSignIn(user, callcanterid, availability);
        }

        public void HuntGroupSignOut(string user, string callcanterid, bool availability)
        {
            proxyCC.HuntGroupSignOut(user, callcanterid, availability);
        }

        public void FreeSeatingGetHosts(string user, CallController.FreeSeatingCallback callback)
        {
            // The callback is handed on as is, so its result comes from proxyCC.
            proxyCC.FreeSeatingGetHosts(user, callback);
        }

        public void FreeSeatingSetGuest(string user, bool active, string hostId, bool isOccupied, bool? remember, Service.SetRequestHandler callback)
        {
            proxyCC.FreeSeatingSetGuest(user, active, hostId, isOccupied, remember, callback);
        }

        public void FreeSeatingRemoveAssociationFromHost(string user)
        {
            proxyCC.FreeSeatingRemoveAssociationFromHost(user);
        }

        #endregion

    }
}
