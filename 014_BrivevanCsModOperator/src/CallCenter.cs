/*
 * Provides the operator console's call control around the user's own terminal and a sorted,
 * de-duplicated list of watched call center users. Can* and Expose* methods decide which actions
 * to offer, from observation state, PBX type, call states, security checks and cancelable
 * Exposing* events. Action methods pick a target when needed (directly, or through a modal browser
 * dialog marshalled to the owner window's thread) and pass it to the generator's call controller.
 * Call controller exceptions are caught, raised through Error, and turned into a false result. The
 * generator is subscribed for the own dn and for every listed dn, and its change callbacks raise
 * OwnTerminalChanged, Invalidated and OnOperatorUserChanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using System.Linq;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;

namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Keeps no call state of its own: each query goes through the generator's OperatorUser
    /// objects, and names are resolved through the CallCenterUserProvider between UserID, dn and
    /// phone number.
    /// </summary>
    public class CallCenter
    {
        /// <summary>
        /// Source name for the warnings written by ForwardSet and Prepare; the End, Hold and Resume
        /// log lines pass the literal "CallCenter" instead.
        /// </summary>
        private const String LogId = "Operator/CallCenter";

        public event CallCenterCancelEventHandler ExposingPick;
        public event CallCenterCancelEventHandler ExposingForward;
        public event CallCenterCancelEventHandler ExposingTransferToVoiceMail;
        public event CallCenterCancelEventHandler ExposingDoNotDisturb;

        protected CallCenterUserProvider CallCenterUserProvider
        {
            get { return callcenteruserprovider; }
        }

        /// <summary>
        /// Read from the generator on every access, so a controller swapped inside the generator
        /// takes effect without rebuilding this object.
        /// </summary>
        private ICallController CallController
        {
            get { return generator.CallController; }
        }

        public event OperatorErrorEventHandler Error;
        public event EventHandler Invalidated;
        /// <summary>
        /// Raised only by ForwardSet when the permanence code is 0; a handler sets SetAsPermanent
        /// to choose a permanent or a temporary forward.
        /// </summary>
        public event ForwardEventHandler BeforeForwardSet;
        public event EventHandler OwnTerminalChanged;
        public event EventHandler ForwardChanged;
  
        /// <summary>
        /// Returns the stored array itself, not a copy; ListeningCollectionSet replaces the whole
        /// array instead of changing it in place.
        /// </summary>
        public CallCenterUser[] ListeningCollection
        {
            get
            {
                return listeningCollection;
            }
        }
        
        /// <summary>
        /// Narrows CanDial and turns off CanHold; set from outside through SetIsMobileUser.
        /// </summary>
        private bool IsMobileUser
        {
            get { return isMobileUser; }
            set { isMobileUser = value; }
        }

        public void SetIsMobileUser(bool ismobileuser)
        {
            IsMobileUser = ismobileuser;
        }

        /// <summary>
        /// Looked up again on every access and null when the generator has no user for the own dn;
        /// methods that read members of it without a null check rely on an earlier IsOberserved()
        /// being true, which only happens when the lookup succeeded.
        /// </summary>
        public OperatorUser OwnTerminal
        {
            get
            {
                OperatorUser u;
                if (generator.GetOperatorUser(callcenteruserprovider.OwnDn, out u))
                {
                    return u;
                }
                return null;
            }
        }
        
        /// <summary>
        /// Starts empty, so Start subscribes nothing until ListeningCollectionSet has run.
        /// </summary>
        private CallCenterUser[] listeningCollection = new CallCenterUser[] { };
        /// <summary>
        /// Dns that this object has subscribed in the generator through Subscribe; the own dn
        /// subscribed by the constructor is not recorded here unless it is also listed.
        /// </summary>
        private HashSet<String> Subscriptions = new HashSet<string>();
        /// <summary>
        /// Held around each single add or remove on Subscriptions together with its matching
        /// generator call, so the set and the generator subscriptions change in step.
        /// </summary>
        private object subLock = new object();
        
        private IPhonenumberFormatter numberformatter;
        private ISecurityProvider sequrityProvider;
        private BackgroundScheduler scheduler;
        private CallCenterUserProvider callcenteruserprovider;
        private OperatorGenerator generator;
        private bool isMobileUser;
        private ILangConfig langconfig;
        /// <summary>
        /// Only the native handle is kept; BeginShowDialog turns it back into a Control each time
        /// it shows a dialog.
        /// </summary>
        private IntPtr win32owner;
        /// <summary>
        /// Public delegate field, invoked by OperatorUserEvent for every change of any subscribed
        /// user, own terminal included.
        /// </summary>
        public OperatorUserChanged OnOperatorUserChanged;

        /// <summary>
        /// All collaborators are injected; the window is reduced to its handle, and the own dn is
        /// subscribed at once so OwnTerminalChanged can fire before any listening collection
        /// exists.
        /// </summary>
        public CallCenter(CallCenterUserProvider callcenteruserprovider, OperatorGenerator generator, ISecurityProvider sequrityProvider, ILangConfig langconfig, BackgroundScheduler scheduler, IWin32Window win32owner, IPhonenumberFormatter numberformatter)
        {
            this.callcenteruserprovider = callcenteruserprovider;
            this.langconfig = langconfig;
            this.scheduler = scheduler;
            this.win32owner = win32owner.Handle;
            this.numberformatter = numberformatter;
            this.sequrityProvider = sequrityProvider;

            this.generator = generator;
            this.generator.Subscribe(callcenteruserprovider.OwnDn, new OperatorGenerator.OperatorUserChanged(OperatorUserEvent));
        }

        /// <summary>
        /// Builds the new watched list from any sequence: it adds the own user when known, sorts by
        /// UserID, drops neighbours that are Equal, then changes the generator subscriptions and
        /// raises Invalidated.
        /// </summary>
        public void ListeningCollectionSet(IEnumerable<CallCenterUser> coll)
        {

            List<CallCenterUser> c = new List<CallCenterUser>(coll);

            // The own user joins the list only when the provider knows it and it is not already
            // present, so the console always watches its own line too.
            if (!callcenteruserprovider.OwnCallCenterUser.IsEmpty)
                if (!c.Contains(callcenteruserprovider.OwnCallCenterUser))
                    c.Add(callcenteruserprovider.OwnCallCenterUser);

            // Sorting by UserID puts equal users next to each other, so the loop that follows
            // removes duplicates in one pass: users B, A, B plus own A sort to A, A, B, B and
            // shrink to A, B.
            c.Sort(CallCenterUserComparison);

            // After RemoveAt the index steps back with i--, so the element that moved into slot i
            // is compared with the same predecessor again; three equal entries collapse to one.
            for (int i = 1; i < c.Count; i++)
                if (c[i].Equals(c[i - 1]))
                    c.RemoveAt(i--);

            listeningCollection = c.ToArray();

            // Subscriptions are changed before Invalidate, so handlers of Invalidated already see
            // the generator watching the new dns.
            Subscribe();
            Invalidate();
        }

        /// <summary>
        /// Orders only by UserID through String.CompareTo; users with the same UserID but not Equal
        /// stay as separate entries.
        /// </summary>
        private int CallCenterUserComparison(CallCenterUser a, CallCenterUser b)
        {
            return a.UserID.CompareTo(b.UserID);
        }

        /// <summary>
        /// Subscribes the listening collection only when the own user is known; Subscribe repeats
        /// that check itself.
        /// </summary>
        public void Start()
        {
            if (!callcenteruserprovider.OwnCallCenterUser.IsEmpty)
                Subscribe();
        }

        public void Invalidate()
        {
            OnInvalidated(new EventArgs());
        }

        /// <summary>
        /// True only when the own terminal exists, the generator reports it Observed, and its PBX
        /// type is Dtag, Siemens or Alcatel; any other PBX type counts as not observed.
        /// </summary>
        public bool IsOberserved()
        {
            OperatorUser u = OwnTerminal;
            if (u != null && u.UserServerState == UserServerState.Observed)
            {
                switch (u.PbxType)
                {
                    case Pbx.Dtag:
                    case Pbx.Siemens:
                    case Pbx.Alcatel:
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same test for another dn, plus the rule that its PBX type must equal the own terminal's;
        /// a Siemens user seen from an Alcatel own terminal gives false.
        /// </summary>
        public bool IsOberserved(String dn)
        {
            OperatorUser u = GetOperatorUserFromDn(dn);
            if (u != null && u.UserServerState == UserServerState.Observed)
            {
                switch (u.PbxType)
                {
                    case Pbx.Dtag:
                    case Pbx.Siemens:
                    case Pbx.Alcatel:
                        OperatorUser own = OwnTerminal;
                        return own != null ? own.PbxType == u.PbxType : false;
                }
            }
            return false;
        }

        public bool CanAttention()
        {
            foreach (CallCenterUser cu in ListeningCollection)
                if (CanAttentionTo(cu.Base.Dn))
                    return true;

            return true;
        }


        /// <summary>
        /// True when the generator holds an OperatorUser for the dn, that is when the dn is
        /// subscribed and known; the user object itself is thrown away.
        /// </summary>
        public bool CanAttentionTo(String dn)
        {
            OperatorUser o;
            return generator.GetOperatorUser(dn, out o);
        }

        /// <summary>
        /// Requires the own terminal to be observed, then returns true at the first listed user for
        /// which CanPickUser holds; false for an empty list.
        /// </summary>
        public bool CanPick()
        {
            if (!IsOberserved())
                return false;

            foreach (CallCenterUser cu in ListeningCollection)
                if (CanPickUser(cu.Base.Dn))
                    return true;

            return false;
        }

        /// <summary>
        /// Refuses while the own terminal is dialing, then requires ExposePick (ringing call, same
        /// PBX, no veto) and a Pick permission for the dn against the caller's number.
        /// </summary>
        public bool CanPickUser(String dn)
        {
            if (!IsOberserved() || OwnTerminal.State == UserPhoneState.Dialing)
                return false;

            if (ExposePick(dn))
            {
                OperatorUser ou;
                if (generator.GetOperatorUser(dn, out ou))
                {
                    Phonecall p = ou.GetPhoneCall(UserPhoneState.Ringing);
                    // The ringing call is fetched again here; if it is gone by now the caller
                    // number becomes an empty string and SolveFromNumber decides its group from
                    // that.
                    return sequrityProvider.IsAllowed(dn, SecurityIssue.Pick, sequrityProvider.SolveFromNumber(p?.From ?? ""));
                }
            }

            return false;
        }

        /// <summary>
        /// Needs a ringing call on the dn's user and the same PBX type as the own terminal before
        /// ExposingPick is raised; this reads OwnTerminal.PbxType without a null check.
        /// </summary>
        public bool ExposePick(String dn)
        {
            OperatorUser o;
            if (generator.GetOperatorUser(dn, out o))
            {
                Phonecall p = o.GetPhoneCall(UserPhoneState.Ringing);
                if (p != null)
                {
                    if (OwnTerminal.PbxType == o.PbxType)
                    {
                        CancelEventArgs e = new CancelEventArgs(false);
                        ExposingPick?.Invoke(o.UserID, e);
                        return !e.Cancel;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks only that the own terminal is observed and that the given call is ringing; owner,
        /// PBX type and security are not considered.
        /// </summary>
        public bool CanPickPhonecall(Phonecall pc)
        {
            if (IsOberserved())
                if (pc != null)
                    if (pc.UserPhoneState == UserPhoneState.Ringing)
                        return true;

            return false;
        }

        /// <summary>
        /// For a non-mobile user this is just IsOberserved(); a mobile user may also not dial while
        /// the own terminal holds any talking, ringing, unanswered or dialing call.
        /// </summary>
        public bool CanDial()
        {
            if (IsMobileUser) //KERNEL can only make on call at a time on a mobile.
            {
                if (IsOberserved())
                    if (!OwnTerminal.ContainsPhoneCall(UserPhoneState.Talking,
                        UserPhoneState.Ringing, UserPhoneState.RingingNoAnswer, UserPhoneState.Dialing))
                        return true;

                return false;
            }

            return IsOberserved();
        }

        /// <summary>
        /// True when the own terminal, if present, returns a call from GetPhoneCall(Talking, 0); a
        /// missing own terminal gives false through the null-conditional.
        /// </summary>
        public bool CanDtmf()
        {
            Phonecall p = OwnTerminal?.GetPhoneCall(UserPhoneState.Talking, 0);
            return p != null;
        }

        /// <summary>
        /// Dns that the provider cannot resolve give false; resolved users go on to the
        /// CallCenterUser overload.
        /// </summary>
        public bool CanDialTo(String dn)
        {
            CallCenterUser cu;
            if (callcenteruserprovider.SolveFromDn(dn, out cu))
                return CanDialTo(cu);

            return false;
        }

        /// <summary>
        /// A target needs a non-empty PhoneNumber and the own terminal must be able to dial at all.
        /// </summary>
        public bool CanDialTo(CallCenterUser callcenteruser)
        {
            return CanDial() ? !String.IsNullOrEmpty(callcenteruser.PhoneNumber) : false;
        }

        /// <summary>
        /// Only the own terminal's calls are checked, and only when it is observed.
        /// </summary>
        public bool CanEnd()
        {
            return IsOberserved() ? CanEndUser(OwnTerminal.UserDn) : false;
        }

        /// <summary>
        /// Offers ending for a user whose calls include an off-hook, dialing or talking one; these
        /// are the states End() selects from.
        /// </summary>
        public bool CanEndUser(String dn)
        {
            OperatorUser ou;
            if (this.generator.GetOperatorUser(dn, out ou))
                return ou.ContainsPhoneCall(UserPhoneState.OffHook, UserPhoneState.Dialing, UserPhoneState.Talking);

            return false;
        }

        public bool CanForwardCancel()
        {
            return IsOberserved() ? CanForwardCancelUser(OwnTerminal.UserDn) : false;
        }

        /// <summary>
        /// Forward permission is always checked for the Internal security group; the same test
        /// gates cancel forward, set forward and do not disturb.
        /// </summary>
        public bool IsAllowedToForward(String dn)
        {
            return sequrityProvider.IsAllowed(dn, SecurityIssue.Forward, SecurityGroup.Internal); 
        }

        /// <summary>
        /// Requires an active forward on the dn's office phone, no veto from ExposingForward, and
        /// forward permission.
        /// </summary>
        public bool CanForwardCancelUser(String dn)
        {
            if (this.ExposeCancelForward(dn))
                return IsAllowedToForward(dn);

            return false;
        }

        /// <summary>
        /// Applies only to the own terminal, and only while it is observed.
        /// </summary>
        public bool CanForwardSet()
        {
            return IsOberserved() ? CanForwardSetUser(OwnTerminal.UserDn) : false;
        }

        /// <summary>
        /// Works from an OfficePhone directly without the generator; a null phone or one without
        /// call control gives false.
        /// </summary>
        public bool CanForwardSet(OfficePhone officePhone)
        {
            if (officePhone != null && officePhone.HasCallControl)
                    return sequrityProvider.IsAllowed(officePhone.Dn, SecurityIssue.Forward, SecurityGroup.Internal);
            return false;
        }

        /// <summary>
        /// Requires the dn to be not forwarded yet, no veto, and forward permission.
        /// </summary>
        public bool CanForwardSetUser(String dn)
        {
            return ExposeSetForward(dn) ? IsAllowedToForward(dn) : false;
        }

        /// <summary>
        /// Raises ExposingForward for any known dn regardless of its current forward state.
        /// </summary>
        public bool ExposeForward(String dn)
        {
            OperatorUser ou;
            if (generator.GetOperatorUser(dn, out ou))
            {
                CancelEventArgs e = new CancelEventArgs(false);
                ExposingForward?.Invoke(ou.UserID, e);
                return !e.Cancel; 
            }

            return false;
        }

        /// <summary>
        /// Raised only while the office phone is not forwarded, and ExposeCancelForward only while
        /// it is, so for one dn at one moment at most one of set and cancel gets offered.
        /// </summary>
        public bool ExposeSetForward(String dn)
        {
            OperatorUser ou;
            if (generator.GetOperatorUser(dn, out ou))
            {
                if (!ou.OfficePhone.IsForwarded)
                {
                    CancelEventArgs e = new CancelEventArgs(false);
                    ExposingForward?.Invoke(ou.UserID,e);
                    return !e.Cancel;
                }
            }
            return false;
        }

        public bool ExposeCancelForward(String dn)
        {
            OperatorUser ou;
            if (generator.GetOperatorUser(dn, out ou))
            {
                if (ou.OfficePhone.IsForwarded)
                {
                    CancelEventArgs e = new CancelEventArgs(false);
                    ExposingForward?.Invoke(ou.UserID, e);
                    return !e.Cancel;
                }
            }
            return false;
        }

        /// <summary>
        /// The dn is only checked to be known to the generator; permission is checked for the own
        /// terminal through CanForwardSet(), not for the dn.
        /// </summary>
        public bool CanForwardSetToUser(String dn)
        {
            if (CanForwardSet())
            {
                OperatorUser ou;
                if (generator.GetOperatorUser(dn, out ou))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Mobile users never get hold; otherwise the own terminal must be observed and hold a
        /// talking call.
        /// </summary>
        public bool CanHold()
        {
            if (isMobileUser)
                return false;

            if (!IsOberserved())
                return false;

            return OwnTerminal.ContainsPhoneCall(UserPhoneState.Talking);
        }

        /// <summary>
        /// Mobile users are not excluded here; an observed own terminal with any call on hold is
        /// enough.
        /// </summary>
        public bool CanResume()
        {
            if (!IsOberserved())
                return false;
            
            return OwnTerminal.ContainsPhoneCall(UserPhoneState.OnHold);
        }

        /// <summary>
        /// Needs only an own terminal with a phone number; observation state is not checked.
        /// </summary>
        public bool CanRedirect()
        {
            return OwnTerminal != null ? OwnTerminal.HasPhoneNumber : false;
        }

        /// <summary>
        /// Redirecting a target's call needs a known dn on the same PBX type as the own terminal
        /// with a ringing call to take over.
        /// </summary>
        public bool CanRedirectTo(String dn)
        {
            if (CanRedirect())
            {
                OperatorUser ou;
                if (generator.GetOperatorUser(dn, out ou))
                {
                    if (OwnTerminal.PbxType == ou.PbxType)
                    {
                        return ou.ContainsPhoneCall(UserPhoneState.Ringing);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A consult transfer needs both legs on the own terminal: one call on hold and one
        /// talking.
        /// </summary>
        public bool CanTransfer()
        {
            if (!IsOberserved())
                return false;

            return OwnTerminal.ContainsPhoneCall(UserPhoneState.OnHold) && 
                   OwnTerminal.ContainsPhoneCall(UserPhoneState.Talking);
        }

        /// <summary>
        /// Allowed only when a talking call on the own terminal has the same CallId as a talking
        /// call on the dn's user, that is when the operator is currently talking to that user; the
        /// dn's user must exist.
        /// </summary>
        public bool CanTransferTo(String dn)
        {
            if (!CanTransfer())
                return false;

            foreach (Phonecall pc0 in OwnTerminal.GetPhoneCalls(new UserPhoneState[] {UserPhoneState.Talking}))
                foreach (Phonecall pc1 in GetOperatorUserFromDn(dn).GetPhoneCalls(new UserPhoneState[] { UserPhoneState.Talking }))
                    if (pc0.CallId.Equals(pc1.CallId))
                        return true;

            return false;
        }

        /// <summary>
        /// A blind transfer only needs one talking call on the own terminal.
        /// </summary>
        public bool CanTransferDirect()
        {
            if (!IsOberserved())
                return false;

            return OwnTerminal.ContainsPhoneCall(UserPhoneState.Talking);
        }

        /// <summary>
        /// Parses as (CanTransferDirect() &amp;&amp; Contains(userID)) ? ... : false; the target
        /// must also be subscribed and reported Observed, and an unknown user makes the
        /// null-conditional comparison false.
        /// </summary>
        public bool CanTransferDirectTo(String userID)
        {
            return CanTransferDirect() && Contains(userID) ? GetOperatorUserFromId(userID)?.UserServerState == UserServerState.Observed : false;
        }

        /// <summary>
        /// Lazy sequence over the current array; users whose dn has no OperatorUser in the
        /// generator are skipped.
        /// </summary>
        public virtual IEnumerable<CallCenterUser> AttentionTargets
        {
            get
            {
                foreach (CallCenterUser cu in ListeningCollection)
                    if (CanAttentionTo(cu.Base.Dn))
                        yield return cu;
            }
        }

        /// <summary>
        /// Copies the lazy targets into a list before the dialog, so the set of users is fixed when
        /// it opens.
        /// </summary>
        public bool Attention()
        {
            List<CallCenterUser> tags = new List<CallCenterUser>(AttentionTargets);
            return Attention(tags);
        }


        /// <summary>
        /// Opens the attention dialog with the given users and the single sound "Chime"; cancelling
        /// returns false, OK forwards the chosen recipients and the typed message.
        /// </summary>
        public bool Attention(List<CallCenterUser> users)
        {
            IEnumerable<Tag<CallCenterUser>> targets = ToUserIDTargetTags(users);

            AttentionTargetForm<CallCenterUser> targetbrowser = new AttentionTargetForm<CallCenterUser>(targets, new String[] { "Chime" }, langconfig);

            if (BeginShowDialog(targetbrowser) == DialogResult.OK)
                return Attention(new List<Tag<CallCenterUser>>(targetbrowser.SendTo), targetbrowser.Message);

            return false;
        }

        /// <summary>
        /// Same as the dialog overload but without user interaction: every given user gets the
        /// message.
        /// </summary>
        public bool Attention(List<CallCenterUser> users, String message)
        {
            IEnumerable<Tag<CallCenterUser>> targets = ToUserIDTargetTags(users);
            return Attention(new List<Tag<CallCenterUser>>(targets), message);
        }

        /// <summary>
        /// An empty recipient list shows the "subscription list empty" box and returns false;
        /// otherwise the message is queued on the background scheduler and true means queued, not
        /// delivered.
        /// </summary>
        protected bool Attention(List<Tag<CallCenterUser>> users, String in_Message)
        {
            if (users.Count == 0)
            {
                SubscriptionListEmpty();
                return false;
            }

            // The prompt is the current time plus the sender name, built by ToAttentionPromt at
            // the moment the message is queued.
            String prompt = ToAttentionPromt(callcenteruserprovider.OwnCallCenterUser);
            String sound = "Chime";
            List<String> userIDs = new List<String>();
            foreach (Tag<CallCenterUser> u in users)
                userIDs.Add(u.Value.UserID);

            AttentionMessage att_msg = new AttentionMessage(userIDs, in_Message, prompt, sound);
            BackgroundTask t = new AttentionTask(this, att_msg, langconfig.SendingAttention);
            scheduler.RunTask(t);

            return true;
        }

        /// <summary>
        /// Sends through the controller only when it reports AttentionEnabled; a disabled feature
        /// still returns true, and only exceptions return false after raising Error.
        /// </summary>
        public bool Attention(IEnumerable<String> userIDs, String message, String sound, String prompt)
        {
            try
            {
                if (CallController.AttentionEnabled && RequireObserved())
                    CallController.Attention(OwnTerminal.UserID, new List<String>(userIDs).ToArray(), message, prompt);
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gathers every ringing call that could be picked: the own terminal's calls plus allowed
        /// calls of the other listed users. It removes duplicates and calls the operator placed,
        /// then always asks the user to choose, even when one call is left.
        /// </summary>
        public bool Pick()
        {
            if (!IsOberserved())
                return false;

            // The own terminal's ringing calls go in without a security check.
            List<Phonecall> coll = new List<Phonecall>(OwnTerminal.GetPhoneCalls(UserPhoneState.Ringing));

            foreach (CallCenterUser cu in ListeningCollection)
            {
                // Users without an OperatorUser are skipped; the reference comparison with
                // OwnTerminal leaves out the own entry of the list.
                OperatorUser ou = GetOperatorUserFromId(cu.UserID);
                if (ou != null)
                {
                    if (ou != OwnTerminal)
                    {
                        List<Phonecall> calls = new List<Phonecall>(ou.GetPhoneCalls(UserPhoneState.Ringing));
                        for (int i = 0; i < calls.Count; i++)
                        {
                            CallCenterUser callcenteruser;
                            // The resolved user is read without checking whether resolution
                            // succeeded; its dn is the subject of the Pick permission check.
                            callcenteruserprovider.SolveFromPBXId(cu.UserID, out callcenteruser);
                            // The number checked is the remote party: the caller for incoming
                            // calls, the called number for outgoing ones; calls not allowed are
                            // dropped with the i-- step-back.
                            if (calls[i].IsIncoming)
                            {
                                if (!sequrityProvider.IsAllowed(callcenteruser.Base.Dn, SecurityIssue.Pick, sequrityProvider.SolveFromNumber(calls[i].From)))
                                    calls.RemoveAt(i--);
                            }
                            else
                            {
                                if (!sequrityProvider.IsAllowed(callcenteruser.Base.Dn, SecurityIssue.Pick, sequrityProvider.SolveFromNumber(calls[i].To)))
                                    calls.RemoveAt(i--);
                            }
                        }
                        coll.AddRange(calls);
                    }
                }
            }
            
            // For calls whose owner is subscribed, every other entry with the same CallId is
            // removed; when a removed entry lies before i, i is lowered so it still points at the
            // same call. Example: A1, B2, C1 with A subscribed drops C1. A call whose owner is not
            // subscribed is dropped when it comes from the own phone number.
            for (int i = 0; i < coll.Count; i++)
            {
                if (generator.IsSubscribed(coll[i].Owner.UserDn))
                {
                    for (int j = 0; j < coll.Count; j++)
                    {
                        if (j != i && coll[i].CallId.Equals(coll[j].CallId))
                        {
                            if (j < i)
                                i--;
                            coll.RemoveAt(j--);
                        }
                    }
                }else
                    if (coll[i].From.Equals(OwnTerminal.PhoneNumber))
                    {
                        coll.RemoveAt(i--);
                    }
            }

            // Nothing left to pick is reported through the same message box as an empty
            // subscription list.
            if (coll.Count == 0)
            {
                SubscriptionListEmpty();
                return false;
            }

            // forcelistbox is true, so a list dialog is shown even for a single call; cancelling
            // gives null and Pick returns false.
            Phonecall op = SelectToPhonecall(coll, ToPhonecallTargetTags, true);
            return op != null ? Pick(op) : false;
        }

        /// <summary>
        /// Picks one concrete call; a call on the own terminal is picked in place, while a call
        /// owned by someone else is redirected and answered at the own primary line.
        /// </summary>
        public bool Pick(Phonecall phonecall)
        {
            try
            {
                if (RequireObserved())
                {
                    String CallId = phonecall.CallId;
                    CallCenterUser callcenteruser;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                        return false;

                    String userdn = callcenteruser.Base.Dn;
                    String primaryline = callcenteruser.PhoneNumber;

                    // Owner and own terminal are compared by UserID, not by reference.
                    if (OwnTerminal.UserID == phonecall.Owner.UserID)
                    {
                        CallController.Pick(userdn, phonecall.Owner.UserID, CallId, OwnTerminal.PhoneNumber);
                    }
                    else
                    {
                        // The provider lookup overwrites callcenteruser with the call's owner,
                        // whose dn is the source of the redirect; the own primary line was saved
                        // before that.
                        if (!callcenteruserprovider.SolveFromPBXId(phonecall.Owner.UserID, out callcenteruser))
                            return false;
                        
                        CallController.RedirectAnswer(callcenteruser.Base.Dn, CallId, primaryline);
                    }
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Variant for an OfficePhone and raw gateway call: matching dn means pick in place with an
        /// empty owner id, otherwise redirect-answer from the office phone to the own primary line.
        /// </summary>
        public bool Pick(OfficePhone officePhone, Lib.Net.GateKeeper.services.Data.Call call)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                        return false;

                    String userdn = callcenteruser.Base.Dn;
                    String primaryline = callcenteruser.PhoneNumber;

                    if (userdn == officePhone.Dn)
                    {
                        CallController.Pick(userdn, "", call.CallId, primaryline);
                    }
                    else
                    {
                        CallController.RedirectAnswer(officePhone.Dn, call.CallId, primaryline);
                    }
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picks a ringing call of the given operator user, with a browser dialog when several are
        /// ringing.
        /// </summary>
        public bool Pick(OperatorUser oUser)
        {
            Phonecall op = SelectToPhonecall(oUser.UserID, UserPhoneState.Ringing);
            return op != null ? Pick(op) : false;
        }

        /// <summary>
        /// Offers every known user except the own one, with no preselection and without forcing the
        /// browser.
        /// </summary>
        public bool Dial()
        {
            List<CallCenterUser> userlist = new List<CallCenterUser>();
            foreach (CallCenterUser cu in this.callcenteruserprovider.AllUsersCollection)
                if (!cu.UserID.Equals(callcenteruserprovider.OwnCallCenterUser.UserID))
                    userlist.Add(cu);

            return Dial(userlist, CallCenterUser.Empty, false);
        }

        /// <summary>
        /// A cancelled or empty selection returns false before anything is dialed.
        /// </summary>
        public bool Dial(List<CallCenterUser> userlist, CallCenterUser selected, bool forcetargetbrowser)
        {
            String phoneNumber = SelectToPhoneNumber(userlist, selected, forcetargetbrowser);

            return !String.IsNullOrEmpty(phoneNumber) ? Dial(phoneNumber) : false;
        }

        /// <summary>
        /// The number is run through Prepare before dialing; the own user must resolve through the
        /// provider or nothing is dialed and false is returned.
        /// </summary>
        public bool Dial(String phoneNumber)
        {
            try
            {
                if (RequireObserved())
                {
                    phoneNumber = Prepare(phoneNumber);
                    CallCenterUser callcenteruser;

                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                        return false;

                    CallController.Dial(callcenteruser.Base.Dn, phoneNumber);
                }
            }
            catch (PhoneNumberFormatException)
            {
                // A PhoneNumberFormatException from the call chain shows the number in a message
                // box instead of raising Error.
                MdiMessageBox.Show(phoneNumber + " " + langconfig.IsNotAValidPhoneNumber, langconfig.Error, MessageBoxButtons.OK);
                return false;
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends digits into a talking call of the own terminal; no call or DTMF disabled on the
        /// controller returns false without an Error event.
        /// </summary>
        public bool Dtmf(String dtmf)
        {
            Phonecall phonecall = OwnTerminal.GetPhoneCall(UserPhoneState.Talking, 0);
            if (phonecall == null)
                return false;

            if (!CallController.DTMFEnabled)
                return false;

            try
            {
                CallCenterUser callcenteruser;

                if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                    return false;

                CallController.Dtmf(callcenteruser.Base.Dn, phonecall.CallId, dtmf);
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Picks among the own terminal's talking, dialing and off-hook calls, the states
        /// CanEndUser checks, prompting when there are several.
        /// </summary>
        public bool End()
        {
            Phonecall phonecall = SelectToPhonecall(OwnTerminal.UserID, UserPhoneState.Talking, UserPhoneState.Dialing, UserPhoneState.OffHook);
            if (phonecall != null)
            {
                Log.LogOkLowLevel("CallCenter", "End() " + phonecall.CallId);
                return End(phonecall);
            }
            return false;
        }

        /// <summary>
        /// Unlike Hold and Resume, a failed own-user lookup here skips the End request but still
        /// returns true; only exceptions return false.
        /// </summary>
        public bool End(Phonecall phonecall)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;

                    if (callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                    {
                        Log.LogOkLowLevel("CallCenter", "End " + phonecall.CallId);
                        CallController.End(callcenteruser.Base.Dn, phonecall.CallId);
                    }
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ends a call by raw CallId, with the same return rules as the Phonecall overload.
        /// </summary>
        public bool End(String callid)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;

                    if (callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                    {
                        Log.LogOkLowLevel("CallCenter", "End " + callid);
                        CallController.End(callcenteruser.Base.Dn, callid);
                    }
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The dn is passed to the controller only when the provider knows it; an unknown dn skips
        /// the request and still returns true.
        /// </summary>
        public bool EnableBreakthroughForward(String userDn, Brivevan.Cs.Lib.Net.GateKeeper.services.Service.SetRequestHandler callback)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;

                    if (callcenteruserprovider.SolveFromDn(userDn, out callcenteruser))
                        CallController.EnableBreakthroughForward(userDn, callback);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirror of EnableBreakthroughForward, with the same lookup and return rules.
        /// </summary>
        public bool DisableBreakthroughForward(String userDn, Brivevan.Cs.Lib.Net.GateKeeper.services.Service.SetRequestHandler callback)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;

                    if (callcenteruserprovider.SolveFromDn(userDn, out callcenteruser))
                        CallController.DisableBreakthroughForward(userDn, callback);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// An unknown user makes the lifted comparison false, so unknown users and users without
        /// forwards return false before any lookup.
        /// </summary>
        public bool ForwardCancel(String userID)
        {
            if (!(GetOperatorUserFromId(userID)?.ForwardCount > 0))
                return false;

            // Every forward currently listed on the operator user is cancelled, not a selected
            // one.
            CallCenterUser callcenteruser;
            return callcenteruserprovider.SolveFromPBXId(userID, out callcenteruser) 
                ? ForwardCancel(callcenteruser.Base.Dn, GetOperatorUserFromId(userID).Forwards) 
                : false;
        }

        /// <summary>
        /// Cancels forwards one by one in list order; an exception stops the loop, and forwards
        /// already cancelled stay cancelled.
        /// </summary>
        public bool ForwardCancel(String userDn, List<Forward> forwards)
        {
            try
            {
                if (RequireObserved())
                    foreach (Forward f in forwards)
                        CallController.ForwardCancel(userDn, f);
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Recipients are every known user other than the one being forwarded who has a phone
        /// number; the chosen number then goes through the asking path of ForwardSet.
        /// </summary>
        public bool ForwardSet(String userID, bool ringsplash)
        {
            CallCenterUser callcenteruser;
            if (!callcenteruserprovider.SolveFromPBXId(userID, out callcenteruser))
                return false;

            List<CallCenterUser> l = new List<CallCenterUser>();
            foreach (CallCenterUser cu in this.callcenteruserprovider.AllUsersCollection)
                if (!cu.UserID.Equals(userID))
                    if (!String.IsNullOrEmpty(cu.PhoneNumber))
                    l.Add(cu);

            return ForwardSet(callcenteruser, l, ringsplash);
        }

        public bool ForwardSet(CallCenterUser user, List<CallCenterUser> recipients, bool ringsplash)
        {
            return ForwardSet(user, recipients, CallCenterUser.Empty, ringsplash);
        }

        /// <summary>
        /// An empty or cancelled selection returns false before any controller call.
        /// </summary>
        public bool ForwardSet(CallCenterUser user, List<CallCenterUser> recipients, CallCenterUser selected, bool ringsplash)
        {
            String fowardto = SelectToPhoneNumber(recipients, selected, false);

            return !String.IsNullOrEmpty(fowardto) ? ForwardSet(user.UserID, fowardto, ringsplash) : false;
        }

        /// <summary>
        /// Passes permanence code 0, which makes ForwardSet raise BeforeForwardSet to ask for the
        /// level.
        /// </summary>
        public bool ForwardSet(String userID, String destination, bool ringsplash)
        {
            CallCenterUser callcenteruser;
            return !callcenteruserprovider.SolveFromPBXId(userID, out callcenteruser) 
                ? false : ForwardSet(callcenteruser.Base.Dn, destination, 0, ringsplash);
        }

        /// <summary>
        /// Maps the flag to code 1 for permanent and 2 for temporary, so no event is raised.
        /// </summary>
        public bool ForwardSet(String userID, String destination, bool permanent, bool ringsplash)
        {
            CallCenterUser callcenteruser;
            return !callcenteruserprovider.SolveFromPBXId(userID, out callcenteruser)
                ? false : ForwardSet(callcenteruser.Base.Dn, destination, permanent ? 1 : 2, ringsplash);
        }

        /// <summary>
        /// Codes: 0 asks BeforeForwardSet, 1 means permanent, any other value means temporary.
        /// Example: code 0 with a handler that sets SetAsPermanent becomes 1 and sends a Permanent
        /// forward.
        /// </summary>
        public bool ForwardSet(String userDn, String destination, int ipermanent, bool ringsplash)
        {
            try
            {
                if (RequireObserved())
                {
                    // A missing dn or destination is logged with all four arguments and returns
                    // false without a controller call.
                    if (String.IsNullOrEmpty(userDn) || String.IsNullOrEmpty(destination))
                    {
                        Log.LogWarningMiddleLevel(LogId, String.Format("ForwardSet Cancel (1) {0}/{1}/{2}/{3}", userDn, destination, ipermanent, ringsplash));
                        return false;
                    }
                    // Without a BeforeForwardSet handler, SetAsPermanent keeps its default and the
                    // code becomes 2 when that default is false.
                    if (ipermanent == 0)
                    {
                        ForwardEventArgs args = new ForwardEventArgs();
                        OnBeforeForwardSet(args);
                        ipermanent = args.SetAsPermanent ? 1 : 2;
                    }

                    ForwardLevel fl = (ipermanent == 1) ? ForwardLevel.Permanent : ForwardLevel.Temporary;
                    Forward fw = new Forward { Destination = destination, ForwardLevel = fl };
                    CallController.ForwardSet(userDn, fw);
                }
                else
                {
                    Log.LogWarningMiddleLevel(LogId, String.Format("ForwardSet Cancel (2) {0}/{1}/{2}/{3}", userDn, destination, ipermanent, ringsplash));
                }
            }
            catch (Exception e)
            {
                this.OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends do not disturb for a dn directly with ringsplash false; a controller without DnD
        /// support skips the request and still returns true.
        /// </summary>
        public bool DoNotDisturb(String userDn, bool enabled)
        {
            try
            {
                if (RequireObserved())
                    if (CallController.CanDoNotDisturb)
                        CallController.DnD(userDn, enabled, false);
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the UserID to a dn first; an unknown user returns false, while lack of
        /// controller support returns true.
        /// </summary>
        public bool DoNotDisturb(String userID, bool enabled, bool ringsplash)
        {
            try
            {
                if (RequireObserved())
                {
                    if (CallController.CanDoNotDisturb)
                    {
                        CallCenterUser callcenteruser;

                        if (!callcenteruserprovider.SolveFromPBXId(userID, out callcenteruser))
                        {
                            return false;
                        }

                        CallController.DnD(callcenteruser.Base.Dn, enabled, ringsplash);
                    }
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Holds a talking call of the own terminal, prompting when there are several; no talking
        /// call returns false.
        /// </summary>
        public bool Hold()
        {
            Phonecall phonecall = SelectToPhonecall(OwnTerminal.UserID, UserPhoneState.Talking);
            if (phonecall != null)
            {
                Log.LogOkLowLevel("CallCenter", "Hold() " + phonecall.CallId);
                return Hold(phonecall);
            }

            return false;
        }

        /// <summary>
        /// The controller receives the own dn from the provider, not the call's owner.
        /// </summary>
        public bool Hold(Phonecall phoneCall)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                        return false;

                    Log.LogOkLowLevel("CallCenter", "Hold " + phoneCall.CallId);
                    CallController.Hold(callcenteruser.Base.Dn, phoneCall.CallId);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resumes a held call of the own terminal, prompting when several are on hold.
        /// </summary>
        public bool Resume()
        {
            Phonecall phonecall = SelectToPhonecall(OwnTerminal.UserID, UserPhoneState.OnHold);
            if (phonecall != null)
            {
                Log.LogOkLowLevel("CallCenter", "Resume() " + phonecall.CallId);
                return Resume(phonecall);
            }
            return false;
        }

        public bool Resume(Phonecall phoneCall)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                    {
                        return false;
                    }
                    Log.LogOkLowLevel("CallCenter", "Resume " + phoneCall.CallId);
                    CallController.Resume(callcenteruser.Base.Dn, phoneCall.CallId);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resume by raw CallId, same rules as the Phonecall overload.
        /// </summary>
        public bool Resume(String callid)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser callcenteruser;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                    {
                        return false;
                    }
                    Log.LogOkLowLevel("CallCenter", "Resume " + callid);
                    CallController.Resume(callcenteruser.Base.Dn, callid);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Redirects a ringing call of the own terminal to another watched user.
        /// </summary>
        public bool Redirect()
        {
            return Redirect(OwnTerminal.UserID);
        }

        /// <summary>
        /// Targets are watched users observed on the same PBX type, other than the redirecting
        /// user; none shows the empty-list message. The target number is chosen first, then the
        /// ringing call of userID.
        /// </summary>
        public bool Redirect(String userID)
        {
            List<CallCenterUser> l = new List<CallCenterUser>();
            foreach (CallCenterUser cu in ListeningCollection)
                if (IsOberserved(cu.Base.Dn))
                    if (!cu.UserID.Equals(userID))
                        l.Add(cu);
            if (l.Count == 0)
            {
                this.SubscriptionListEmpty();
                return false;
            }

            String target = SelectToPhoneNumber(l);
            if (!String.IsNullOrEmpty(target))
            {
                Phonecall phonecall = this.SelectToPhonecall(userID, UserPhoneState.Ringing);
                if (phonecall != null)
                {
                    return Redirect(userID, phonecall, target);
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the own terminal as the redirecting user.
        /// </summary>
        public bool Redirect(Phonecall phonecall, String destination)
        {
            return Redirect(OwnTerminal.UserID, phonecall, destination);
        }

        /// <summary>
        /// The redirect source is the dn of the resolved userID, and the destination is prepared
        /// before sending.
        /// </summary>
        public bool Redirect(String userID, Phonecall phonecall, String destination)
        {
            try
            {
                if (RequireObserved())
                {

                    CallCenterUser callcenteruser;
                    if(!callcenteruserprovider.SolveFromPBXId(userID, out callcenteruser))
                        return false;

                    // Comparing the unprepared destination with the own number decides the mode:
                    // redirecting to oneself becomes RedirectAnswer, any other number a plain
                    // Redirect.
                    if (OwnTerminal.PhoneNumber == destination)
                        CallController.RedirectAnswer(callcenteruser.Base.Dn, phonecall.CallId, this.Prepare(destination));
                    else
                        CallController.Redirect(callcenteruser.Base.Dn, phonecall.CallId, this.Prepare(destination));
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Skips the provider lookup and Prepare: uses the own terminal's dn and the destination
        /// exactly as given.
        /// </summary>
        public bool RedirectUnfiltered(Phonecall phonecall, String destination)
        {
            try
            {
                if (RequireObserved())
                {
                    CallController.Redirect(OwnTerminal.UserDn, phonecall.CallId, destination);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Consult transfer between the own terminal's held call and its talking call, each chosen
        /// by dialog when there are several.
        /// </summary>
        public bool Transfer()
        {
            Phonecall p = SelectToPhonecall(OwnTerminal.UserID, UserPhoneState.OnHold);
            Phonecall p1 = SelectToPhonecall(OwnTerminal.UserID, UserPhoneState.Talking);

            return p != null && p1 != null ? Transfer(p, p1) : false;
        }

        /// <summary>
        /// Both own terminal and target must be observed on the same PBX type; the transfer joins
        /// the held call with the talking call that the own terminal shares, by CallId, with the
        /// target.
        /// </summary>
        public bool TransferTo(String userID)
        {
            OperatorUser target = GetOperatorUserFromId(userID);
            if (!IsOberserved() || target == null || !IsOberserved(target.UserDn))
                return false;

            Phonecall oCall = SelectToPhonecall(OwnTerminal.UserID, UserPhoneState.OnHold);
            if (oCall == null)
                return false;

            foreach (Phonecall pc0 in OwnTerminal.GetPhoneCalls(new UserPhoneState[] { UserPhoneState.Talking }))
                foreach (Phonecall pc1 in GetOperatorUserFromId(userID).GetPhoneCalls(UserPhoneState.Talking))
                    if (pc0.CallId.Equals(pc1.CallId))
                        return Transfer(oCall, pc0);
            
            return false;
        }

        /// <summary>
        /// Sends a consult transfer under the own dn with the held call first and the talking call
        /// second.
        /// </summary>
        public bool Transfer(Phonecall from, Phonecall to)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser cu;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out cu))
                        return false;

                    CallController.TransferConsult(cu.Base.Dn, from.CallId, to.CallId);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blind transfer of the own talking call to a chosen watched user, observed on the same
        /// PBX and not the own terminal; the number is chosen before the call.
        /// </summary>
        public bool TransferDirect()
        {
            List<CallCenterUser> l = new List<CallCenterUser>();
            foreach (CallCenterUser cu in ListeningCollection)
                if (IsOberserved(cu.Base.Dn))
                    if (!OwnTerminal.UserID.Equals(cu.UserID))
                        l.Add(cu);
            if (l.Count == 0)
            {
                this.SubscriptionListEmpty();
                return false;
            }
            String target = SelectToPhoneNumber(l);
            if (!String.IsNullOrEmpty(target))
            {
                Phonecall phonecall = SelectToPhonecall(OwnTerminal.UserID, UserPhoneState.Talking);
                if (phonecall != null)
                {
                    return TransferDirect(phonecall, target);
                }
            }
            return false;
        }

        /// <summary>
        /// Blind transfer with the number run through Prepare.
        /// </summary>
        public bool TransferDirect(Phonecall phonecall, String phoneNumber)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser cu;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out cu))
                        return false;

                    CallController.TransferBlind(cu.Base.Dn, phonecall.CallId, this.Prepare(phoneNumber));
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same as TransferDirect but passes phoneNumber without Prepare.
        /// </summary>
        public bool TransferDirectUnfiltered(Phonecall phonecall, String phoneNumber)
        {
            try
            {
                if (RequireObserved())
                {
                    CallCenterUser cu;
                    if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out cu))
                        return false;

                    CallController.TransferBlind(cu.Base.Dn, phonecall.CallId, phoneNumber);
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blind transfer by raw CallId with the number prepared; the result is false whether or
        /// not the request was sent.
        /// </summary>
        public bool TransferDirect(String id, String to)
        {
            if (RequireObserved())
            {
                CallCenterUser cu;
                if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out cu))
                    return false;

                CallController.TransferBlind(cu.Base.Dn, id, this.Prepare(to));
            }

            return false;
        }

        /// <summary>
        /// Chooses a number through the selection dialog and forwards it with the call's id to the
        /// CallId overload.
        /// </summary>
        public bool TransferDirect(Phonecall phonecall, List<CallCenterUser> userlist, CallCenterUser selected, bool forcetargetbrowser)
        {
            String target = SelectToPhoneNumber(userlist, selected, forcetargetbrowser);
            if (RequireObserved())
            {
                TransferDirect(phonecall.CallId, this.Prepare(target));
            }

            return false;
        }

        /// <summary>
        /// The userid only feeds the voice mail veto check; the controller receives the own dn and
        /// the given call.
        /// </summary>
        public bool TransferToVoiceMail(Phonecall phonecall, String userid, String phoneNumber)
        {
            try
            {
                if (RequireObserved())
                {
                    // Requires controller support, a subscribed user and no
                    // ExposingTransferToVoiceMail veto; failing that skips the request and still
                    // returns true.
                    if (CanTransferToVoiceMailUser(userid))
                    {
                        CallCenterUser callcenteruser;
                        if (!callcenteruserprovider.SolveFromPBXId(OwnTerminal.UserID, out callcenteruser))
                            return false;

                        CallController.TransferToVoiceMail(callcenteruser.Base.Dn, phonecall.CallId, phoneNumber);
                    }
                }
            }
            catch (Exception e)
            {
                OnError(new OperatorErrorEventArgs(e));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shortcut with the default tag builder and the non-list browser.
        /// </summary>
        public CallCenterUser SelectToUserID(List<CallCenterUser> targets, String desc)
        {
            return SelectToUserID(targets, desc, false, this.ToUserIDTargetTags);
        }

        public CallCenterUser SelectToUserID(List<CallCenterUser> targets, String desc, ToTargetsHandler<CallCenterUser> targethandler)
        {
            return SelectToUserID(targets, desc, false, targethandler);
        }

        /// <summary>
        /// One target or one tag is returned without a dialog; otherwise a list or a plain browser
        /// is shown, and a cancelled or empty choice gives CallCenterUser.Empty, never null.
        /// </summary>
        public CallCenterUser SelectToUserID(List<CallCenterUser> targets, String desc, bool uselistbox, ToTargetsHandler<CallCenterUser> targethandler)
        {
            if (targets.Count == 1)
                return targets[0];

            List<Tag<CallCenterUser>> l = new List<Tag<CallCenterUser>>(targethandler(targets));
            if (l.Count == 1)
                return l[0].Value;

            if (uselistbox)
            {
                TargetListBrowser<Tag<CallCenterUser>> tb = new TargetListBrowser<Tag<CallCenterUser>>(l, null, langconfig.SelectUser, langconfig.OK, langconfig.Cancel);
                if (this.BeginShowDialog(tb) == DialogResult.OK)
                    if (tb.Target != null)
                        return tb.Target.Value;
            }
            else
            {
                TargetBrowser<Tag<CallCenterUser>> tb = new TargetBrowser<Tag<CallCenterUser>>(l, langconfig.SelectUser, langconfig.OK, langconfig.Cancel);
                if (this.BeginShowDialog(tb) == DialogResult.OK)
                    if (tb.Target != null)
                        return tb.Target.Value;
            }
            return CallCenterUser.Empty;
        }

        /// <summary>
        /// With forcelistbox false a single call is returned at once; otherwise a list dialog is
        /// shown, and a cancel or no selection gives null.
        /// </summary>
        public Phonecall SelectToPhonecall(List<Phonecall> targets, Brivevan.Cs.Mod.Operator.CallCenter.ToTargetsHandler<Phonecall> targethandler, bool forcelistbox)
        {
            if (targets.Count == 1 && !forcelistbox)
                return targets[0];

            List<Tag<Phonecall>> l = new List<Tag<Phonecall>>(targethandler(targets));
            TargetListBrowser<Tag<Phonecall>> tb = new TargetListBrowser<Tag<Phonecall>>(l, null, langconfig.SelectPhonecall, langconfig.OK, langconfig.Cancel);
            
            if (this.BeginShowDialog(tb) == DialogResult.OK)
                if (tb.Target != null)
                    return tb.Target.Value;

            return null;
        }

        public String SelectToPhoneNumber(List<CallCenterUser> targets)
        {
            return SelectToPhoneNumber(targets, CallCenterUser.Empty, false);
        }

        /// <summary>
        /// Shortcuts a single target; otherwise an empty list offers a free-text number box, and
        /// several entries open a browser with the preselected user highlighted.
        /// </summary>
        public String SelectToPhoneNumber(List<CallCenterUser> targets, CallCenterUser selected, bool forcetargetbrowser)
        {
            if (targets.Count == 1 && !forcetargetbrowser)
                return targets[0].PhoneNumber;

            List<Tag<String>> l = new List<Tag<String>>(this.ToPhonenumberTargetTags(targets));

            // One tag is made per target, so this branch is reached only for an empty list; the
            // typed number is returned as typed.
            if (l.Count == 0)
            {
                TextboxTargetBrowser snapbrowser = new TextboxTargetBrowser(langconfig.TypePhonenumber, langconfig.OK);

                if (this.BeginShowDialog(snapbrowser) == DialogResult.OK)
                    if (!snapbrowser.TypedTarget.Equals(""))
                        return snapbrowser.TypedTarget;
                
                return string.Empty;
            }


            // A single tag is used directly unless the browser is forced.
            if (l.Count == 1 && !forcetargetbrowser)
                return l[0].Value;

            Tag<String> sel = null;
            if (!selected.IsEmpty)
                sel = this.ToPhoneNumberTargetTag(selected);

            TargetBrowser<Tag<String>> browser;
            browser = new TargetBrowser<Tag<String>>(l, sel, langconfig.SelectPhonenumber, langconfig.OK, langconfig.Cancel);

            if (this.BeginShowDialog(browser) == DialogResult.OK)
            {
                if (browser.Target != null)
                    return browser.Target.Value;
                // A number typed into the browser has its spaces removed, so "030 123" becomes
                // "030123"; a chosen list entry is returned unchanged.
                if (!browser.TypedTarget.Equals(""))
                    return browser.TypedTarget.Replace(" ", "");
            }

            return string.Empty;
        }

        public Phonecall SelectToPhonecall(String userID, UserPhoneState state, params UserPhoneState[] states)
        {
            return SelectToPhonecall(userID, state, false, states);
        }

        /// <summary>
        /// Merges state with states and lists the user's calls in any of them: none gives null, one
        /// is returned directly, several open a dialog.
        /// </summary>
        public Phonecall SelectToPhonecall(String userID, UserPhoneState state, bool uselistbox, params UserPhoneState[] states)
        {
            // An empty userID skips everything and returns null.
            if (userID != String.Empty)
            {
                List<UserPhoneState> allstates = new List<UserPhoneState>(states);
                allstates.Add(state);
                List<Tag<Phonecall>> l = new List<Tag<Phonecall>>(ToPhonecallTargetTags(userID, allstates));

                if (l.Count == 0)
                    return null;

                if (l.Count == 1)
                    return l[0].Value;

                if (uselistbox)
                {
                    TargetListBrowser<Tag<Phonecall>> test2 =
                        new TargetListBrowser<Tag<Phonecall>>(l, null, langconfig.SelectPhonecall, langconfig.OK, langconfig.Cancel);
                    if (this.BeginShowDialog(test2) == DialogResult.OK)
                        if (test2.Target != null)
                            return test2.Target.Value;
                }
                else
                {
                    TargetBrowser<Tag<Phonecall>> test = new TargetBrowser<Tag<Phonecall>>(l, langconfig.SelectPhonecall, langconfig.OK, langconfig.Cancel);

                    if (this.BeginShowDialog(test) == DialogResult.OK)
                        if (test.Target != null)
                            return test.Target.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Display text comes from the user's ToString with FormatPhonenumber as formatter, so
        /// overriding that hook changes all user and number lists.
        /// </summary>
        protected IEnumerable<Tag<CallCenterUser>> ToUserIDTargetTags(IEnumerable<CallCenterUser> targets)
        {
            foreach (CallCenterUser cu in targets)
                yield return new TargetItem<CallCenterUser>(cu, cu.ToString(new CallCenterUser.Formatter(FormatPhonenumber)));
        }

        /// <summary>
        /// Copies the user's calls before filtering; the user must be found, as the lookup result
        /// is dereferenced directly.
        /// </summary>
        protected IEnumerable<Tag<Phonecall>> ToPhonecallTargetTags(String userID, List<UserPhoneState> states)
        {
            List<Phonecall> pCalls = new List<Phonecall>(GetOperatorUserFromId(userID).PhoneCalls);

            foreach (Phonecall pc in pCalls)
                if (states.Contains(pc.UserPhoneState))
                    yield return new TargetItem<Phonecall>(pc, pc.ToString());
        }

        protected IEnumerable<Tag<Phonecall>> ToPhonecallTargetTags(List<Phonecall> calls)
        {
            foreach (Phonecall pc in calls)
                yield return new TargetItem<Phonecall>(pc, pc.ToString());
        }

        protected IEnumerable<Tag<String>> ToPhonenumberTargetTags(IEnumerable<CallCenterUser> targets)
        {
            foreach (CallCenterUser cu in targets)
                yield return new TargetItem<String>(cu.PhoneNumber, cu.ToString(new CallCenterUser.Formatter(FormatPhonenumber)));
        }

        /// <summary>
        /// Identity formatter; subclasses may override it to change how numbers appear in target
        /// lists.
        /// </summary>
        protected virtual String FormatPhonenumber(String s)
        {
            return s;
        }

        /// <summary>
        /// Rebuilds a forward with the destination prepared and every other field copied, passing
        /// false as the last constructor argument.
        /// </summary>
        private PhoneForward Prepare(PhoneForward phoneForward)
        {
            return new PhoneForward(phoneForward.PhoneNumber, phoneForward.ForwardType, phoneForward.ForwardFilter,
                Prepare(phoneForward.Destination), phoneForward.SpecificCaller, phoneForward.ForwardLevel, false);
        }

        private IEnumerable<PhoneForward> Prepare(IEnumerable<PhoneForward> phoneForwards)
        {
            foreach (PhoneForward pn in phoneForwards)
                yield return Prepare(pn);
        }

        /// <summary>
        /// Prefixes through the number formatter, then logs one warning for each character that is
        /// not a digit, '#', '*' or '+'. Example: "+1 23" logs once for the space. The string is
        /// returned unchanged either way.
        /// </summary>
        private String Prepare(String phoneNumber)
        {
            String s = numberformatter.PrefixNumber(phoneNumber);
            for (int i = 0; i < s.Length; i++)
                if (!char.IsDigit(s[i]))
                    if (s[i] != '#')
                        if (s[i] != '*')
                            if (s[i] != '+')
                                Log.LogWarningLowLevel(LogId, "Prepared phone number is not valid: " + s);

            return s;
        }

        private IEnumerable<String> Prepare(IEnumerable<String> phoneNumbers)
        {
            foreach (String pn in phoneNumbers)
                yield return Prepare(pn);
        }

        protected Tag<String> ToPhoneNumberTargetTag(CallCenterUser user)
        {
            return new TargetItem<String>(user.PhoneNumber, user.ToString(new CallCenterUser.Formatter(FormatPhonenumber)));
        }

        /// <summary>
        /// Builds "HH:mm name" with zero-padded hour and minute from local time. Example: 9:05 with
        /// display name Ann gives "09:05 Ann"; an empty user falls back to the own terminal's phone
        /// number.
        /// </summary>
        protected virtual String ToAttentionPromt(CallCenterUser user)
        {
            DateTime dt = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            if (dt.Hour < 10)
                sb.Append("0");
            sb.Append(dt.Hour);
            sb.Append(":");
            if (dt.Minute < 10)
                sb.Append("0");
            sb.Append(dt.Minute);
            sb.Append(" ");
            if (!user.IsEmpty)
                sb.Append(user.Base.DisplayName);
            else
                sb.Append(OwnTerminal.PhoneNumber);

            return sb.ToString();
        }

        /// <summary>
        /// Returns true without checking anything, so the guarded branches in the operation methods
        /// always run.
        /// </summary>
        protected bool RequireObserved()
        {
            return true;
        }

        /// <summary>
        /// True only when the userID resolves to a user whose dn the generator has subscribed.
        /// </summary>
        protected bool Contains(String userID)
        {
            CallCenterUser cu;
            callcenteruserprovider.SolveFromPBXId(userID, out cu);
            if (cu != null)
                return generator.IsSubscribed(cu.Base.Dn);
            return false;
        }

        /// <summary>
        /// Null when the generator holds no OperatorUser for the dn.
        /// </summary>
        public OperatorUser GetOperatorUserFromDn(String dn)
        {
            OperatorUser u;
            if (generator.GetOperatorUser(dn, out u))
                return u;
            else return null;
        }


        /// <summary>
        /// Two-step lookup from UserID to dn through the provider, then dn to OperatorUser; a
        /// failure at either step gives null.
        /// </summary>
        public OperatorUser GetOperatorUserFromId(String userID)
        {
            CallCenterUser cu;
            callcenteruserprovider.SolveFromPBXId(userID, out cu);

            if (cu != null)
            {
                OperatorUser u;
                if (generator.GetOperatorUser(cu.Base.Dn, out u))
                    return u;
            }
            return null;
        }

        /// <summary>
        /// Shared feedback when a selection has no candidates, used for attention, pick, redirect
        /// and transfer.
        /// </summary>
        protected void SubscriptionListEmpty()
        {
            MdiMessageBox.Show(langconfig.SubscriptionlistEmpty);
        }

        /// <summary>
        /// Brings the generator subscriptions in line with the listening collection: dns no longer
        /// listed are unsubscribed, except the own dn, and newly listed dns are subscribed.
        /// </summary>
        private void Subscribe()
        {
            if (callcenteruserprovider.OwnCallCenterUser.IsEmpty)
                return;

            List<String> Collection = this.listeningCollection.Select(x => x.Base.Dn)
                .ToList<String>();
            // Removals come from the set difference between recorded subscriptions and current
            // dns, computed before any change.
            List<String> UnSubscriptions = this.Subscriptions.Except(Collection).ToList<String>();

            foreach (String dn in UnSubscriptions)
                if (dn != callcenteruserprovider.OwnDn) //who should unsubscribe himself from subscription list
                    using (ZyLock.Lock(subLock, "-"))
                    {
                        // Remove and Add return whether the set changed, so the generator gets at
                        // most one Subscribe or Unsubscribe per dn from this method.
                        if (Subscriptions.Remove(dn))
                        {
                            generator.Unsubscribe(dn, new OperatorGenerator.OperatorUserChanged(OperatorUserEvent));
                        }
                    }

            foreach (String dn in Collection)
                using (ZyLock.Lock(subLock, "-"))
                {
                    if (Subscriptions.Add(dn))
                    {
                        generator.Subscribe(dn, new OperatorGenerator.OperatorUserChanged(OperatorUserEvent));
                    }
                }
        }

        /// <summary>
        /// Raises Error when there are handlers; every action method routes controller exceptions
        /// here before returning false.
        /// </summary>
        private void OnError(OperatorErrorEventArgs e)
        {
            if (Error != null)
                Error(this, e);
        }

        private void OnInvalidated(EventArgs e)
        {
            if (Invalidated != null)
                Invalidated(this, e);
        }

        /// <summary>
        /// OwnTerminalChanged is followed by Invalidated, so views refresh whenever the own
        /// terminal changes.
        /// </summary>
        private void OnOwnTerminalChanged(EventArgs e)
        {
            if (OwnTerminalChanged != null)
                OwnTerminalChanged(this, e);

            Invalidate();
        }
 
        private void OnBeforeForwardSet(ForwardEventArgs e)
        {
            if (BeforeForwardSet != null)
                BeforeForwardSet(this, e);
        }

        /// <summary>
        /// Generator callback for every subscribed dn; a change to the own dn raises
        /// OwnTerminalChanged before the general OnOperatorUserChanged delegate runs.
        /// </summary>
        void OperatorUserEvent(OperatorUser operatoruser)
        {
            if (callcenteruserprovider.OwnDn == operatoruser.UserDn)
                OnOwnTerminalChanged(EventArgs.Empty);

            OnOperatorUserChanged?.Invoke(operatoruser);
        }

        void callEventListener_EventReceived(object sender, OperatorEventArgs e)
        {
        }


        /// <summary>
        /// Signature of the Exposing* events: target UserID and a CancelEventArgs for vetoing.
        /// </summary>
        public delegate void CallCenterCancelEventHandler(String userID, CancelEventArgs cancelEventArgs);

        /// <summary>
        /// Turns a list of targets into labelled tags for the browser dialogs.
        /// </summary>
        public delegate IEnumerable<Tag<T>> ToTargetsHandler<T>(List<T> targets);
        private delegate DialogResult BeginShowDialogHandler(System.Windows.Forms.Form f);

        /// <summary>
        /// Shows a dialog modally, owned by the window behind win32owner; a null form counts as
        /// Cancel.
        /// </summary>
        private DialogResult BeginShowDialog(System.Windows.Forms.Form f)
        {
            if (f == null)
                return DialogResult.Cancel;

            // Control.FromChildHandle gives null when no control belongs to the handle, and the
            // form is then shown with a null owner.
            Control owner = Control.FromChildHandle(win32owner);

            if (owner != null && owner.InvokeRequired)
            {
                // From a non-UI thread the call goes to the owner's thread, where InvokeRequired
                // is false and the dialog is shown; this thread waits until that is done, then
                // reads the result from the form.
                owner.BeginInvoke(new BeginShowDialogHandler(BeginShowDialog), f).AsyncWaitHandle.WaitOne();
                return f.DialogResult;
            }
            return f.ShowDialog(owner);
        }

        public bool CanRingsplash
        {
            get { return CallController.CanRingsplash; }
        }

        public bool CanDoNotDisturb
        {
            get { return CallController.CanDoNotDisturb; }
        }

        /// <summary>
        /// Requires controller DnD support, a subscribed dn, forward permission for the dn and no
        /// ExposingDoNotDisturb veto; the veto event gets the UserID resolved from the dn.
        /// </summary>
        public bool CanDoNotDisturbUser(String dn)
        {
            if (CanDoNotDisturb)
            {
                if (generator.IsSubscribed(dn))
                {
                    CallCenterUser cu; callcenteruserprovider.SolveFromDn(dn, out cu);

                    if (!sequrityProvider.IsAllowed(dn, SecurityIssue.Forward, SecurityGroup.Internal))
                        return false;

                    CancelEventArgs e = new CancelEventArgs(false);

                    if (ExposingDoNotDisturb != null)
                        ExposingDoNotDisturb(cu.UserID, e);

                    return !e.Cancel;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as CanDoNotDisturbUser without the permission check.
        /// </summary>
        public bool ExposeDND(String dn)
        {
            if (CanDoNotDisturb)
            {
                if (generator.IsSubscribed(dn))
                {
                    CallCenterUser cu; callcenteruserprovider.SolveFromDn(dn, out cu);

                    CancelEventArgs e = new CancelEventArgs(false);

                    if (ExposingDoNotDisturb != null)
                        ExposingDoNotDisturb(cu.UserID, e);

                    return !e.Cancel;
                }
            }
            return false;
        }

        public bool CanTransferToVoiceMail
        {
            get { return CallController.CanTransferToVoiceMail; }
        }

        public bool CanForward
        {
            get { return CallController.CanForward; }
        }

        /// <summary>
        /// Requires controller support and a subscribed user before raising
        /// ExposingTransferToVoiceMail with the UserID unchanged.
        /// </summary>
        public bool CanTransferToVoiceMailUser(String userID)
        {
            if (CanTransferToVoiceMail)
            {
                if (this.Contains(userID))
                {
                    CancelEventArgs e = new CancelEventArgs(false);
                    if (ExposingTransferToVoiceMail != null)
                        ExposingTransferToVoiceMail(userID, e);

                    return !e.Cancel;
                }
            }
            return false;
        }

        public delegate void OperatorUserChanged(OperatorUser operatorUser);
    }
}
