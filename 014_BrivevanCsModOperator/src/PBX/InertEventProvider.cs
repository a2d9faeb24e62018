/*
 * Acts as an event provider for users who have no real phone. Its state is always NotListening.
 * Subscribing only announces each user once as NotObserved with no PBX, then logs a warning. It
 * keeps no subscription record, so the lookup methods report nothing afterwards.
 */
using System;
using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Operator.PBX
{
    public class InertEventProvider : ICiscoBridgeEventProvider
    {
        private CallCenterUserProvider callcenteruserprovider;
        private IConfig config;

        public EventProviderState State
        {
            get { return EventProviderState.NotListening; }
        }

        /// <summary>
        /// Error and StateChanged are declared for the interface but are never raised here.
        /// </summary>
        public event OperatorErrorEventHandler Error;

        public event EventHandler StateChanged;

        public event OperatorEventHandler EventReceived;

        public InertEventProvider(CallCenterUserProvider callcenteruserprovider, IConfig config)
        {
            this.config = config;
            this.callcenteruserprovider = callcenteruserprovider;


        }
        public string PrepareWithRegex(string phonenumber)
        {
            // The regex is applied to the number first, and the failover prefix is then applied to
            // that result.
            return config.CucmFailoverPrefix(config.RegexNumber(phonenumber));
        }

        public void Open()
        {

        }

        public void Open(bool enforce)
        {

        }

        public void Close()
        {
            
        }

        public bool Subscribe(string[] userids)
        {
            StringBuilder sb = new StringBuilder("Inert provider subscribing to " + Environment.NewLine);
            for (int i = 0; i < userids.Length; i++)
            {
                sb.AppendLine(userids[i]);

                // Each id gets a user with an empty phone number, no terminal, no calls and no
                // forwards, in the NotObserved state with Pbx.None.
                OperatorUser user = new OperatorUser(userids[i], "", Terminal.Empty, new Phonecall[] {}, new PhoneForward[] {}, UserServerState.NotObserved, Pbx.None);

                // LastEvent is set only when a listener exists; without listeners nothing is
                // raised, but the warning is still logged.
                if (EventReceived != null)
                {
                    user.LastEvent = EventType.UserSubscribe;
                    EventReceived(this, new OperatorEventArgs(user));
                }

            }
            sb.Append("These users will never have a real phone");

            Log.LogWarningMiddleLevel("InertEventProvider", sb.ToString(), null);
            // Always reports success, yet nothing is stored, so IsSubscribed below stays false and
            // SubscriptionList stays empty.
            return true;
        }

        public void Unsubscribe(string[] userids)
        {
            
        }

        public bool AttemptReconnect
        {
            // False, so callers that check this flag will not try to reconnect this provider.
            get { return false; }
        }

        public bool IsSubscribed(string id)
        {
            return false;
        }

        public string[] SubscriptionList()
        {
            return new string[] {};
        }

        public OperatorUser GetOperatorUser(string id)
        {
            return null;
        }
    }
}
