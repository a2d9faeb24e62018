/*
 * Defines the contract for a source of operator events. An implementation opens and closes its
 * connection and raises Error, StateChanged and EventReceived. It also keeps a list of subscribed
 * user ids that Subscribe and Unsubscribe change. IsSubscribed, SubscriptionList and
 * GetOperatorUser answer questions about that list.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Sockets;

namespace Brivevan.Cs.Mod.Operator
{
    using System;

    public delegate void OperatorErrorEventHandler(object sender, OperatorErrorEventArgs e);

    public delegate void OperatorEventHandler(object sender, OperatorEventArgs e);

    public interface IEventProvider
	{
        EventProviderState State { get; }

        event OperatorErrorEventHandler Error;

        event EventHandler StateChanged;

        event OperatorEventHandler EventReceived;

        void Open();

        /// <summary>
        /// The enforce overload lets a caller ask for opening even when the plain Open would not.
        /// </summary>
        void Open(bool enforce);

        void Close();

        /// <summary>
        /// Takes a batch of ids and reports success as a single bool for the whole batch.
        /// </summary>
        bool Subscribe(string[] userids);

        void Unsubscribe(string[] userids);

        bool IsSubscribed(string id);

        string[] SubscriptionList();

        OperatorUser GetOperatorUser(String id);

        bool AttemptReconnect { get; }
    }
}
