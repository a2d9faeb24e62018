/*
 * Implements the ICallController call-control operations for a Cisco PBX. Each supported operation
 * packs its arguments into a new RequestData and queues one CiscoCallActions worker on the .NET
 * thread pool. The method logs the request, hands it off and returns at once, so the caller never
 * sees the outcome; success or failure shows up only in the workers' own log lines. Every request
 * carries the same config object, which the constructor fetches and sets up. Operations this
 * controller reports as unsupported have empty bodies, return false or return empty collections.
 */
using System.Web;
using System.Globalization;
using System.Collections.Generic;

using Brivevan.Cs.Mod.Operator.InnerTypes;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    public class CallController : ICallController
    {
        /// <summary>
        /// Set as Config on every RequestData built below, so each worker sends its HTTP request
        /// with these proxy settings.
        /// </summary>
        private CiscoWebConfig config;
        /// <summary>
        /// Tag for this class's log lines; the workers in CiscoCallActions log under their own tag.
        /// </summary>
        private const string LOGID = "CiscoUserProxy/CallControl";
        private bool canFreeSeating = false;

        #region Constructor
        /// <summary>
        /// Applies the proxy host and the https flag to the object returned by
        /// CiscoWebConfig.Instance before any request can be queued. If Instance returns a shared
        /// object, creating a second controller with another host changes the settings seen by
        /// every controller that holds it.
        /// </summary>
        public CallController(string proxyHost, bool https)
        { 
            config = CiscoWebConfig.Instance;
            config.SetCiscoWebConfig(proxyHost, https);
        }
        #endregion
        /// <summary>
        /// These flags let callers check for support before calling; the ones returning false match
        /// the operations below whose bodies do nothing.
        /// </summary>
        public bool AttentionEnabled
        {
            get { return false; }
        }

        public bool DTMFEnabled
        {
            get { return true; }
        }

        public bool PermanentForwardEnabled
        {
            get { return true; }
        }

        public bool CanRingsplash
        {
            get { return false; }
        }

        public bool CanDoNotDisturb
        {
            get { return false; }
        }

        public bool CanTransferToVoiceMail
        {
            get { return false; }
        }

        public bool CanForward
        {
            get { return true; }
        }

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

        #region GetUserInfo
        /// <summary>
        /// Returns a new empty array for any user and recipients, so callers get no user details
        /// from this controller.
        /// </summary>
        public OperatorUser[] GetUserInfo(string user, string[] recipients)
        {
            return new OperatorUser[0];
        }
        #endregion

        #region Attention
        public void Attention(string user, string[] recipients, string msg, string prompt)
        {
            // N/A
        }
        #endregion

        #region BreakthroughForward
        /// <summary>
        /// The active flag alone picks the worker: true queues BreakthoughForward, false queues
        /// BreakthoughCancel. Both workers read only User and SourceAddress from rd, so Destination
        /// and Active do not reach the request they send.
        /// </summary>
        public void BreakthroughForward(string user, PhoneForward forward, bool active)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0}. BreakthrougForward. Using config: {1}", user, config), null);
            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.Destination = forward.Destination;
            // An empty string rather than null is sent as the source address, as in the dial and
            // the non-permanent forward paths.
            rd.SourceAddress = "";
            rd.Active = active;

            if (active)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.BreakthoughForward, rd);
            }
            else
            {
                System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.BreakthoughCancel, rd);
            }
        }
        #endregion

        #region Dial
        /// <summary>
        /// Each call builds its own RequestData, so a worker never sees the fields of another
        /// queued request; only Config is common to all of them.
        /// </summary>
        public void Dial(string user, string number)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} Dialing number: {1}. Using config: {2}", user, number, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.Destination = number;
            rd.SourceAddress = "";
            // Dial always sends an empty terminal name; only the worker's DialRequest receives it.
            rd.TerminalName = "";

            // QueueUserWorkItem returns as soon as the item is queued and the dial runs later on a
            // pool thread, so two quick calls may reach the PBX in either order.
            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.Dial, rd);
        }
        #endregion

        #region Dtmf
        /// <summary>
        /// callid names the call that receives the tones; dtmf is passed on to the worker
        /// unchanged.
        /// </summary>
        public void DTMF(string user, string callid, string dtmf)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} DTMF: {1}. Using config: {2}", user, dtmf, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.CallId = callid;
            rd.Dtmf = dtmf;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.DTMF, rd);            
        }
        #endregion

        #region Hangup
        /// <summary>
        /// Named End but queues the Hangup worker, which sends only the user and the call id.
        /// </summary>
        public void End(string user, string callid)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} Hangup/End callid: {1}. Using config: {2}", user, callid, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.CallId = callid;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.Hangup, rd);
        }
        #endregion

        #region ForwardSet
        /// <summary>
        /// Picks the worker from ForwardLevel: Unspecified and Calendar both go to ForwardSet,
        /// Permanent goes to PermanentForwardSet. Any other level queues nothing, and the log line
        /// is the only effect.
        /// </summary>
        public void ForwardSet(string user, PhoneForward forward)
        {
            // forward is dereferenced here on the caller's thread, so a null forward throws before
            // anything is queued.
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} FowardSet to: {1}. Using config: {2}", user, forward.Destination, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.Destination = forward.Destination;
            rd.SourceAddress = "";

            if (forward.ForwardLevel == InnerTypes.ForwardLevel.Unspecified || forward.ForwardLevel == InnerTypes.ForwardLevel.Calendar)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.ForwardSet, rd);
            }
            else if (forward.ForwardLevel == InnerTypes.ForwardLevel.Permanent)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.PermanentForwardSet, rd);
            }
        }
        #endregion

        #region ForwardCancel
        /// <summary>
        /// Routes on ForwardLevel in the same way as ForwardSet. The request carries only the user
        /// and an empty source address, so forward.Destination appears in the log line and nowhere
        /// else.
        /// </summary>
        public void ForwardCancel(string user, PhoneForward forward)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} ForwardCancel to: {1}. Using config: {2}", user, forward.Destination, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.SourceAddress = "";

            if (forward.ForwardLevel == InnerTypes.ForwardLevel.Unspecified || forward.ForwardLevel == InnerTypes.ForwardLevel.Calendar)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.ForwardCancel, rd);
            }
            else if (forward.ForwardLevel == InnerTypes.ForwardLevel.Permanent)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.PermanentForwardCancel, rd);
            }
        }
        #endregion

        #region DNDSet
        /// <summary>
        /// Reports nothing and queues nothing for any input, in line with CanDoNotDisturb and
        /// CanRingsplash being false.
        /// </summary>
        public void DNDSet(string user, bool enabled, bool ringsplash)
        {
            // N/A
        }
        #endregion

        #region Hold
        /// <summary>
        /// The Hold worker sends only the user and the call id; Resume below takes the same two
        /// values.
        /// </summary>
        public void Hold(string user, string callid)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} Hold on callid: {1}. Using config: {2}", user, callid, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.CallId = callid;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.Hold, rd);
        }
        #endregion

        #region Answer
        /// <summary>
        /// Passes otheruser on to the Answer worker. When otheruser differs from user, that worker
        /// first redirects the call as otheruser to destination and then answers it as user.
        /// </summary>
        public void Pick(string user, string otheruser, string callid, string destination)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} Answer/Pick callid: {1}. Using Config: {2}", user, callid, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.OtherUser = otheruser;
            rd.Destination = destination;
            rd.CallId = callid;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.Answer, rd);
        }
        #endregion

        #region Redirect
        /// <summary>
        /// The Redirect worker sends the call id together with number as the destination.
        /// </summary>
        public void Redirect(string user, string callid, string number)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User {0} Redirecting callid: {1} destination: {2}. Using config: {3}", user, callid, number, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.CallId = callid;
            rd.Destination = number;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.Redirect, rd);
        }
        #endregion

        #region Resume
        public void Resume(string user, string callid)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} Resume callid: {1}. Using config: {2}", user, callid, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.CallId = callid;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.Resume, rd);
        }
        #endregion

        #region TransferConsult
        /// <summary>
        /// The two call ids go into CallId1 and CallId2 rather than CallId, because the Transfer
        /// worker reads only those two fields.
        /// </summary>
        public void TransferConsult(string user, string callid1, string callid2)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User {0} Transfering callid1: {1} to callid2: {2}. Using config: {3}", user, callid1, callid2, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.CallId1 = callid1;
            rd.CallId2 = callid2;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.Transfer, rd);
        }
        #endregion

        #region TransferBlind
        /// <summary>
        /// A blind transfer queues TransferDirect with the call id and the target number in
        /// Destination.
        /// </summary>
        public void TransferBlind(string user, string callid, string number)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} TransferingBlind callid: {1} to number: {2}. Using config: {3}", user, callid, number, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.CallId = callid;
            rd.Destination = number;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.TransferDirect, rd);
        }
        #endregion

        #region TransferDirectUser
        /// <summary>
        /// Here destination comes before callid in the parameters, the reverse of TransferBlind,
        /// while the log line prints callid first.
        /// </summary>
        public void TransferDirectUser(string user, string destination, string callid)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} TransferingDirectUser callid: {1} to number: {2}. Using config: {3}", user, callid, destination, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.Destination = destination;
            rd.CallId = callid;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.TransferDirectUser, rd);
        }
        #endregion

        #region PermanentForwardSet
        /// <summary>
        /// Unlike the forward paths built from ForwardSet, this method takes sourceAddress from the
        /// caller instead of sending an empty string.
        /// </summary>
        public void PermanentForwardSet(string user, string destination, string sourceAddress)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} PermanentForwardSet sourceAddress: {1} destination: {2}. Using config: {3}", user, sourceAddress, destination, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.Destination = destination;
            rd.SourceAddress = sourceAddress;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.PermanentForwardSet, rd);
        }
        #endregion

        #region PermanentForwardCancel
        /// <summary>
        /// Sends only the user and the caller-supplied source address; no destination is needed to
        /// cancel.
        /// </summary>
        public void PermanentForwardCancel(string user, string sourceAddress)
        {
            Log.LogOkLowLevel(LOGID, string.Format("User: {0} PermanentForwardCancel sourceAddress: {1}. Using config: {2}", user, sourceAddress, config), null);

            RequestData rd = new RequestData();
            rd.Config = config;
            rd.User = user;
            rd.SourceAddress = sourceAddress;

            System.Threading.ThreadPool.QueueUserWorkItem(CiscoCallActions.PermanentForwardCancel, rd);
        }
        #endregion

        #region TransferToVoiceMail
        /// <summary>
        /// Does nothing for any input, in line with CanTransferToVoiceMail being false.
        /// </summary>
        public void TransferToVoiceMail(string userid, string callid, string destinationnumber)
        {
        }
        #endregion
        #region HuntGroupSetting
        /// <summary>
        /// All four hunt group overloads return false without contacting the PBX.
        /// </summary>
        public bool HuntgroupSignIn(string user)
        {
            return false;
        }

        public bool HuntgroupSignOut(string user)
        {
            return false;
        }

        public bool HuntGroupSignIn(string user, string callcenterid, bool availability)
        {
            return false;
        }

        public bool HuntGroupSignOut(string user, string callcenterid, bool availability)
        {
            return false;
        }
        #endregion

        #region FreeSeatingSetting
        /// <summary>
        /// Free seating is unsupported here: the host list is always empty and both setters return
        /// false without sending anything.
        /// </summary>
        public List<FreeSeatingHost> FreeSeatingGetHosts(string user)
        {
            return new List<FreeSeatingHost>();
        }
        public bool FreeSeatingSetGuest(string user, bool active, bool associationLimitEnabled, int associationLimitInHours, string hostId)
        {
            return false;   
        }
        public bool FreeSeatingRemoveAssociationFromHost(string user)
        {
            return false;
        }
#endregion

    }
}
