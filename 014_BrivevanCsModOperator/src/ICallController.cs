/*
 * Defines the call actions the operator module performs for a user: dialing, ending, holding,
 * resuming, picking, redirecting, transfers, forwarding, do-not-disturb, hunt-group sign in and
 * out, and free seating. Boolean flags report which optional features an implementation offers.
 * Most actions name the acting user by a string and the call by a call id and return nothing.
 * Breakthrough forwarding and free seating report their result later through a
 * Service.SetRequestHandler or CallController.FreeSeatingCallback.
 */
namespace Brivevan.Cs.Mod.Operator
{
    using Lib.Net.GateKeeper.services;
    using Lib.Net.GateKeeper.services.Data;

    public interface ICallController
    {
        bool AttentionEnabled { get; }
        bool DTMFEnabled { get; }
        bool PermanentForwardEnabled { get; }

        /// <summary>
        /// The Can flags pair with DnD (ringsplash and do-not-disturb), TransferToVoiceMail,
        /// ForwardSet and ForwardCancel, and the FreeSeating methods.
        /// </summary>
        bool CanRingsplash { get; }
        bool CanDoNotDisturb { get; }
        bool CanTransferToVoiceMail { get; }
        bool CanForward { get; }
        bool CanFreeSeating { get; }

        /// <summary>
        /// The only member that returns data directly; recipients lists the users to look up.
        /// </summary>
        OperatorUser[] GetUserInfo(string user, string[] recipients);

        void Attention(string user, string[] recipients, string msg, string prompt);

        void EnableBreakthroughForward(string dn, Service.SetRequestHandler callback);

        void DisableBreakthroughForward(string dn, Service.SetRequestHandler callback);

        void Dial(string user, string number);

        void Dtmf(string user, string callid, string dtmf);

        void End(string user, string callid);

        void ForwardSet(string user, Forward forward);

        void ForwardCancel(string user, Forward forward);

        void DnD(string user, bool enabled, bool ringsplash);

        void Hold(string user, string callid);

        void Pick(string user, string otheruser, string callid, string destination);

        void Redirect(string user, string callid, string number);

        void RedirectAnswer(string user, string callid, string number);

        void Resume(string user, string callid);

        /// <summary>
        /// Takes two call ids of the same user instead of a target number, unlike TransferBlind.
        /// </summary>
        void TransferConsult(string user, string callid1, string callid2);

        void TransferBlind(string user, string callid, string number);

        void TransferToVoiceMail(string userid, string callid, string destinationnumber);

        void HuntGroupSignIn(string user, string callcanterid, bool availability);

        void HuntGroupSignOut(string user, string callcanterid, bool availability);

        /// <summary>
        /// Returns nothing; the host list arrives through callback.
        /// </summary>
        void FreeSeatingGetHosts(string user, CallController.FreeSeatingCallback callback);

        /// <summary>
        /// remember is nullable, so an implementation can tell no choice apart from an explicit
        /// false; the outcome arrives through callback.
        /// </summary>
        void FreeSeatingSetGuest(string user, bool active, string hostId, bool isOccupied, bool? remember, Service.SetRequestHandler callback);

        void FreeSeatingRemoveAssociationFromHost(string user);
    }
}
