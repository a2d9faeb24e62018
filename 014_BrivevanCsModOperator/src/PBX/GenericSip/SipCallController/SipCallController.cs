/*
 * Stands in as a call controller for a generic SIP setup that offers no call control at all. Every
 * capability flag reports false, every call action returns without doing anything, and every query
 * returns an empty array, an empty list or false. Callers that check the flags first will find
 * nothing they can do here; callers that go straight to the actions get no effect and no error.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.Operator.PBX.GenericSip.SipCallController
{
    public class SipCallController : ICallController
    {
        /// <summary>
        /// All capability flags are fixed at false, so code that gates features on these flags
        /// hides or skips each of them for this controller.
        /// </summary>
        public bool AttentionEnabled { get { return false; } }

        public bool DTMFEnabled { get { return false; } }

        public bool PermanentForwardEnabled { get { return false; } }

        public bool CanRingsplash { get { return false; } }
        public bool CanDoNotDisturb { get { return false; } }

        public bool CanTransferToVoiceMail { get { return false; } }

        public bool CanForward { get { return false; } }

        /// <summary>
        /// Holds whatever is assigned through CanFreeSeating; the getter below ignores it.
        /// </summary>
        private bool canFreeSeating = false;
        /// <summary>
        /// Reads as false whatever value was set, so assigning true does not turn free seating on.
        /// </summary>
        public bool CanFreeSeating 
        { 
            get
            {
                return false;
            }
            set
            {
                canFreeSeating = value;
            }
        }


        /// <summary>
        /// Returns an empty array, never null, so callers can loop over the result without a null
        /// check.
        /// </summary>
        public OperatorUser[] GetUserInfo(string user, string[] recipients)
        {
            return new OperatorUser[] { };
        }
        /// <summary>
        /// The void call actions from here on have empty bodies; they neither throw nor report that
        /// nothing happened.
        /// </summary>
        public void Attention(string user, string[] recipients, string msg, string prompt)
        {
            
        }
        public void BreakthroughForward(string user, PhoneForward forward, bool active)
        {
            
        }
        public void Dial(string user, string number)
        {
            
        }
        public void DTMF(string user, string callid, string dtmf)
        {
            
        }
        public void End(string user, string callid)
        {
            
        }
        public void ForwardSet(string user, PhoneForward forward)
        {
            
        }
        public void ForwardCancel(string user, PhoneForward forward)
        {
            
        }
        public void DNDSet(string user, bool enabled, bool ringsplash)
        {
            
        }
        public void Hold(string user, string callid)
        {
            
        }
        public void Pick(string user, string otheruser, string callid, string destination)
        {
            
        }
        public void Redirect(string user, string callid, string number)
        {
            
        }
        public void Resume(string user, string callid)
        {
            
        }
        public void TransferConsult(string user, string callid1, string callid2)
        {
            
        }
        public void TransferBlind(string user, string callid, string number)
        {
            
        }
        public void TransferToVoiceMail(string userid, string callid, string destinationnumber)
        {
            
        }

        /// <summary>
        /// Both overloads of the hunt group sign-in and sign-out report failure by returning false.
        /// </summary>
        public bool HuntgroupSignIn(string user)
        {
            return false;
        }

        public bool HuntgroupSignOut(string user)
        {
            return false;
        }



        public bool HuntGroupSignIn(string user, string callcanterid, bool availability)
        {
            return false;
        }

        public bool HuntGroupSignOut(string user, string callcanterid, bool availability)
        {
            return false;
        }

        /// <summary>
        /// Returns a new empty list on each call, so a caller that adds to it changes nothing here.
        /// </summary>
        public List<FreeSeatingHost> FreeSeatingGetHosts(string user)
        {
            return new List<FreeSeatingHost>();
        }
        /// <summary>
        /// Reports false whatever guest settings or host id are passed.
        /// </summary>
        public bool FreeSeatingSetGuest(string user, bool active, bool associationLimitEnabled,
            int associationLimitInHours, string hostId)
        {
            return false;
        }
        public bool FreeSeatingRemoveAssociationFromHost(string user)
        {
            return false;
        }
    }
}
