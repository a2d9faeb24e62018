/*
 * Implements ICallController by packing each request into a RequestData object that carries the
 * shared WebConnectConfig and handing it to the Zy helpers: CallControl, Forwarding, DoNotDisturb,
 * CallCenterAgent, DirectoryService, CallService and Security. Void operations log, fill
 * RequestData and queue the helper on the thread pool, then return at once. The caller gets no
 * result, and the surrounding try/catch only covers building and queuing the request. Operations
 * that return a value instead start a dedicated thread and Join it immediately, so the caller
 * blocks until the helper returns. The config built in the constructor is the only state every
 * request shares.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator.PBX;
using System.Threading;
using Brivevan.Cs.Mod.BroadWorks.Zy;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DoNotDisturbRequests;

namespace Brivevan.Cs.Mod.Operator.PBX.Broadworks
{
    public class CallControllerViaProxy : ICallController
    {
        const string LOGID = "BroadWorks/proxy/callcontrol";

        /// <summary>
        /// Built once in the constructor and attached to every request and helper call, so every
        /// operation goes through the same proxy host, port and scheme.
        /// </summary>
        Brivevan.Cs.Mod.BroadWorks.Com.WebConnectConfig config;

        /// <summary>
        /// Starts true and is changed only through the public CanFreeSeating property; no other
        /// member reads it.
        /// </summary>
        bool canFreeSeating = true;

        /// <summary>
        /// The arguments go straight into WebConnectConfig without validation, so a bad host or
        /// port only shows up when a request runs.
        /// </summary>
        public CallControllerViaProxy(string proxyHost, int proxyPort, bool https)
        {
            config = new Brivevan.Cs.Mod.BroadWorks.Com.WebConnectConfig(proxyHost, proxyPort, https);
        }



		#region ICallController Members

		/// <summary>
		/// Returns an empty array for any user and recipients, so callers never receive user
		/// information from this controller.
		/// </summary>
		OperatorUser[] ICallController.GetUserInfo(string user, string[] recipients)
        {
            return new OperatorUser[0];
        }


        bool ICallController.AttentionEnabled
        {
            get { return false; }
        }
        /// <summary>
        /// Does nothing, which matches AttentionEnabled reporting false.
        /// </summary>
        void ICallController.Attention(string user, string[] recipients, string msg, string prompt)
        {
            return;
        }



        bool ICallController.DTMFEnabled
        {
            get { return true; }
        }



        bool ICallController.PermanentForwardEnabled
        {
            get { return false; }
        }


        void ICallController.Dial(string user, string number)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "Dial(" + user + "," + number + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.Number = number;

                // QueueUserWorkItem returns before CallControl.Dial runs. The log line above
                // therefore records that the request was queued, not that the dial succeeded.
                ThreadPool.QueueUserWorkItem(CallControl.Dial, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.DTMF(string user, string callid, string dtmf)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "DTMF(" + user + "," + dtmf + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.CallId = callid;
                rData.Dtmf = dtmf;

                ThreadPool.QueueUserWorkItem(CallControl.TransmitDtmf, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.End(string user, string callid)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "End(" + user + "," + callid + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.CallId = callid;

                // End is the only request here that sets Decline; what it changes is decided
                // inside CallControl.Release.
                rData.Decline = true;

                ThreadPool.QueueUserWorkItem(CallControl.Release, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.ForwardSet(string user, PhoneForward phoneForward)
        {
            try
            {
                // Reading phoneForward.Destination throws on a null phoneForward. The catch below
                // logs that, and nothing is queued.
                Log.LogOkTopLevel(LOGID, "ForwardSet(" + user + "," + phoneForward.Destination + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.Destination = phoneForward.Destination;
                rData.ForwardLevel = ToForwardingLevel(phoneForward.ForwardLevel);
                rData.Ringsplash = phoneForward.Ringsplash;

                // The Always helper is used for every level; the level travels inside rData. For
                // example, a Calendar forward is sent as SetCallForwardingAlways with ForwardLevel
                // Calendar.
                ThreadPool.QueueUserWorkItem(Forwarding.SetCallForwardingAlways, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        /// <summary>
        /// Maps the caller's forward level onto the presence level one to one. Calendar, Normal and
        /// Permanent keep their names, and any other value, including an enum value not listed,
        /// becomes None.
        /// </summary>
        BroadWorksPresenceData.ForwardingLevel ToForwardingLevel(InnerTypes.ForwardLevel level)
        {
            switch (level)
            {
                case InnerTypes.ForwardLevel.Calendar: return BroadWorksPresenceData.ForwardingLevel.Calendar;
                case InnerTypes.ForwardLevel.Normal: return BroadWorksPresenceData.ForwardingLevel.Normal;
                case InnerTypes.ForwardLevel.Permanent: return BroadWorksPresenceData.ForwardingLevel.Permanent;
                default: return BroadWorksPresenceData.ForwardingLevel.None;
            }
        }
        /// <summary>
        /// Only the user is sent, so the cancel is not tied to the destination, which appears only
        /// in the log.
        /// </summary>
        void ICallController.ForwardCancel(string user, PhoneForward phoneForward)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "ForwardCancel(" + user + "," + phoneForward.Destination + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;

                ThreadPool.QueueUserWorkItem(Forwarding.CancelCallForwardingAlways, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }


		/// <summary>
		/// Sends only the user and the active flag; the destination is logged but not passed to the
		/// helper.
		/// </summary>
		void ICallController.BreakthroughForward(string user, PhoneForward phoneforward, bool active)
		{

			try
			{
				Log.LogOkTopLevel(LOGID, "BreakthroughForward(" + user + "," + phoneforward.Destination + "," + active + ")");

				Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
				rData.Config = config;
				rData.User = user;
				rData.Active = active;

				ThreadPool.QueueUserWorkItem(Forwarding.BreakthroughCallForwardingAlways, rData);
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
			}
		
		
		}
        void ICallController.Hold(string user, string callid)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "Hold(" + user + "," + callid + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.CallId = callid;

                ThreadPool.QueueUserWorkItem(CallControl.Hold, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.Pick(string user, string otheruser, string callid, string destination)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "Pick(" + user + "," + otheruser + "," + callid + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.OtherUser = otheruser;
                rData.CallId = callid;
            
                // If the user picks up their own call, the request goes to CallControl.Talk, the
                // same call Resume uses. Otherwise DirectOtherUsersCall receives OtherUser as
                // well. For example, Pick("a","a",id) resumes a's call, while Pick("a","b",id)
                // directs b's call.
                if (user == otheruser)
                    ThreadPool.QueueUserWorkItem(CallControl.Talk, rData);
                else
                    ThreadPool.QueueUserWorkItem(CallControl.DirectOtherUsersCall, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.Redirect(string user, string callid, string number)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "Redirect(" + user + "," + callid + "," + number + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.CallId = callid;
                rData.Number = number;

                // Redirect uses the same helper and fields as TransferBlind, so both send
                // identical requests.
                ThreadPool.QueueUserWorkItem(CallControl.BlindTranfer, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.Resume(string user, string callid)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "Resume(" + user + "," + callid + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.CallId = callid;

                // Resume has no helper of its own and asks CallControl.Talk to make the held call
                // active again.
                ThreadPool.QueueUserWorkItem(CallControl.Talk, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.TransferConsult(string user, string callid1, string callid2)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "TransferConsult(" + user + "," + callid1 + "," + callid2 + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                // The two call ids go into CallId1 and CallId2 rather than CallId; the order in
                // which they are passed is kept.
                rData.CallId1 = callid1;
                rData.CallId2 = callid2;

                ThreadPool.QueueUserWorkItem(CallControl.ConsultTransfer, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        void ICallController.TransferBlind(string user, string callid, string number)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "TransferBlind(" + user + "," + callid + "," + number + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.CallId = callid;
                rData.Number = number;

                ThreadPool.QueueUserWorkItem(CallControl.BlindTranfer, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        /// <summary>
        /// Reports false even though DNDSet and ForwardSet still pass a Ringsplash flag to their
        /// helpers.
        /// </summary>
        bool ICallController.CanRingsplash
        {
            get { return false; }
        }
        bool ICallController.CanDoNotDisturb
        {
            get { return true; }
        }
        void ICallController.DNDSet(string user, bool enabled, bool ringsplash)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "DNDSet(" + user + "," + enabled + "," + ringsplash + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = user;
                rData.Active = enabled;
                rData.Ringsplash = ringsplash;

                ThreadPool.QueueUserWorkItem(DoNotDisturb.SetDoNotDisturb, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        /// <summary>
        /// This is the only capability that is public and writable, so it can change at runtime;
        /// every other capability returns a fixed value.
        /// </summary>
        public bool CanFreeSeating
        {
            get { return canFreeSeating; }
            set { canFreeSeating = value; }
        }
        bool ICallController.CanTransferToVoiceMail { get { return true; } }

		bool ICallController.CanForward { get { return true; } }

		void ICallController.TransferToVoiceMail(string userid, string callid, string destinationnumber)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "TransferToVoiceMail(" + userid + "," + callid + "," + destinationnumber + ")");

                Brivevan.Cs.Mod.BroadWorks.Zy.RequestData rData = new RequestData();
                rData.Config = config;
                rData.User = userid;
                rData.CallId = callid;
                // The voicemail number is sent in Destination, not in Number as Dial and the
                // transfers use.
                rData.Destination = destinationnumber;

                ThreadPool.QueueUserWorkItem(CallControl.TransferToVoiceMail, rData);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
            }
        }
        bool ICallController.HuntgroupSignIn(string user)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "HuntgroupSignIn(" + user + ")");
                bool result = false;
                // The anonymous delegate captures result, and the worker thread writes it. Reading
                // result only after Join ensures the caller sees the value the helper returned.
                Thread t = new Thread(
                    delegate()
                    {
                        result = CallCenterAgent.SetCallCenterAgentState(
                            config,
                            user,
                            AgentState.Available);
                    });
                t.Start();
                // Join blocks the calling thread until SetCallCenterAgentState returns. This is
                // what makes the method synchronous despite using a separate thread.
                t.Join();
                return result;
            }


            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
                return false;
            }
        }
        /// <summary>
        /// Mirrors HuntgroupSignIn, differing only in sending AgentState.Unavailable.
        /// </summary>
        bool ICallController.HuntgroupSignOut(string user)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "HuntgroupSignOut(" + user + ")");
                bool result = false;
                Thread t = new Thread(
                    delegate()
                    {
                        result = CallCenterAgent.SetCallCenterAgentState(
                            config,
                            user,
                            AgentState.Unavailable);
                    });
                t.Start();
                t.Join();
                return result;
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
                return false;
            }
        }
        List<FreeSeatingHost> ICallController.FreeSeatingGetHosts(string user)
        {
			try
			{
				Log.LogOkTopLevel(LOGID, "FreeSeatingGetHosts(" + user + ")");
				List<FreeSeatingHost> result = new List<FreeSeatingHost>();
				HotelingHost[] hosts = null;
				// The call runs on its own thread and is joined at once, so the caller waits for
				// the complete host list.
				Thread t = new Thread(delegate() { hosts = DirectoryService.GetAllHotelingHosts(config); });
				t.Start();
				t.Join();
				// A null host array from the directory call leaves the list empty instead of
				// failing.
				if (hosts != null)
				{
					foreach (HotelingHost host in hosts)
					{
						// Missing optional values become markers: a null hour limit becomes -1,
						// and a null association time becomes DateTime.MinValue. For example, a
						// host with no limit and no guest yields timeLimit -1 and associationTime
						// DateTime.MinValue.
						int timeLimit = host.HostAssociationHourLimit == null ? -1 : host.HostAssociationHourLimit.Value;
						DateTime associationTime = host.GuestAssociationTime == null ? DateTime.MinValue : host.GuestAssociationTime.Value;

						FreeSeatingHost h = new FreeSeatingHost(
							host.Active,
							host.HostAssociationLimitEnabled,
							timeLimit,
							host.HostId,
							associationTime,
							host.GuestPhoneNumber);						
						result.Add(h);
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
				// On an exception callers get an empty list, which looks the same as a query that
				// found no hosts.
				return new List<FreeSeatingHost>();
			}
		}

		bool ICallController.FreeSeatingSetGuest(string user, bool active, bool associationLimitEnabled, int associationLimitInHours, string hostId)
		{
			try
			{
				bool result = false;
				Log.LogOkTopLevel(LOGID, "FreeSeatingSetGuest(" + user + ", " + active.ToString() + ", " + associationLimitEnabled.ToString() + ", " + associationLimitInHours + ", " + hostId + ")");

				Thread t;
				// When active is true, the association is set with hostId and the hour limit. When
				// it is false, it is removed, and hostId and both limit arguments are ignored.
				if (active)
				{
					t = new Thread(delegate() { result = CallService.SetHotelingGuestAssociation(config, user, hostId, associationLimitEnabled, associationLimitInHours); });
					t.Start();
				}
				else
				{
					t = new Thread(delegate() { result = CallService.RemoveHotelingGuestAssociation(config, user); });
					t.Start();
				}
				// One Join covers whichever branch started the thread, because both assign t
				// before it is reached.
				t.Join();
				return result;
			}


			catch (Exception ex)
			{
				Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
				return false;
			}
		}
		bool ICallController.FreeSeatingRemoveAssociationFromHost(string user)
        {
            try
            {
                Log.LogOkTopLevel(LOGID, "FreeSeatingRemoveGuest(" + user + ")");
                bool result = false;
                // The association to remove is identified by the user alone.
                Thread t = new Thread(delegate() { result = CallService.RemoveAssociationFromHost(config, user); });
                t.Start();
                t.Join();
                
                return result;
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(LOGID, "Error sending request", ex);
                return false;
            }
        }
        #endregion






        #region Member der Klasse CallControllerViaProxy



        /// <summary>
        /// Runs Security.AuthenticateUser on its own thread and waits for it. Unlike the interface
        /// members, there is no try/catch, so exceptions from starting the thread reach the caller.
        /// </summary>
        public bool Authenticate(string user, string password)
        {
            bool result = false;
            Thread t = new Thread(delegate()
                {
                    result = Security.AuthenticateUser(config, user, password);
                });
            t.Start();
            t.Join();

            return result;
        }

        /// <summary>
        /// Unlike the interface HuntgroupSignIn, which sends a fixed agent state, this one sets
        /// availability for a specific call center. The direction comes from the availability
        /// argument, not from the method name.
        /// </summary>
        public bool HuntGroupSignIn(string user, string callcenterid, bool availability)
        {
            Log.LogOkTopLevel(LOGID, "HuntgroupSignIn (" + user + ")");

            bool result = false;
            Thread t = new Thread(delegate()
                   {
                       result = CallCenterAgent.SetCallCenterAgentAvailability(config, user, callcenterid, availability);
                   });
            t.Start();
            t.Join();

            return result;
        }


        /// <summary>
        /// Makes the same SetCallCenterAgentAvailability call as HuntGroupSignIn. For example,
        /// HuntGroupSignOut(u, c, true) sends exactly what HuntGroupSignIn(u, c, true) sends.
        /// </summary>
        public bool HuntGroupSignOut(string user, string callcenterid, bool availability)
        {
            Log.LogOkTopLevel(LOGID, "HuntgroupSignOut (" + user + ")");

            bool result = false;
            Thread t = new Thread(delegate()
            {
                result = CallCenterAgent.SetCallCenterAgentAvailability(config, user, callcenterid, availability);
            });
            t.Start();
            t.Join();

            return result;
        }
        #endregion







		
	}
}
