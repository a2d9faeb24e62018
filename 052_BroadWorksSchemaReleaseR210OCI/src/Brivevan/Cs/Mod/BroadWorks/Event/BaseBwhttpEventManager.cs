/*
 * Ties an HTTP event listener to a queue and a subscriber. Each event the listener parses is
 * appended to EventQueue for consumers. Each Closed from the socket server sets
 * ReinitServerSignal. Start delegates to the listener, and Stop shuts the listener down before
 * stopping the subscription interface.
 */
using System.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    public abstract class BaseBwhttpEventManager<TEventType, TBwEventPackage> : IEventInterface<TEventType, TBwEventPackage>
    {
        private readonly BaseBwhttpEventListner<TEventType> _listner;

        public SafeEventQueue<TEventType> EventQueue { get; protected set; }
        public BaseEventSubscriber<TBwEventPackage> SubscriptionInterface { get; private set; }

        public AutoResetEvent ReinitServerSignal { get; private set; }

        protected BaseBwhttpEventManager(int listningPort, HttpProtocolManager<TEventType> protocolManager, 
            BaseEventSubscriber<TBwEventPackage> subscriptionInterface, bool allwaysCloseConnection)
        {
            _listner = new BaseBwhttpEventListner<TEventType>(listningPort, protocolManager, allwaysCloseConnection);
            _listner.NewData += listner_NewData;
            ReinitServerSignal = new AutoResetEvent(false);
            // The AutoResetEvent releases one waiting thread per Set and then resets, so repeated
            // closings before a wait still count as a single signal.
            _listner.ConnectionChanged += delegate
                                              {
                                                  ReinitServerSignal.Set();
                                              };

            EventQueue = new SafeEventQueue<TEventType>();
            SubscriptionInterface = subscriptionInterface;
        }

        private void listner_NewData(object sender, TEventType broadWorksEvent)
        {
            // Runs on the listener's pool threads, so EventQueue receives inserts concurrently.
            EventQueue.Insert(broadWorksEvent);
        }

        public bool Start()
        {
            return _listner.StartListen();
        }

        public void Stop()
        {
            // The listener stops first, so no new events arrive while subscriptions are being
            // stopped.
            _listner.ShutDown();
            SubscriptionInterface.Stop();
        }
    }
}
