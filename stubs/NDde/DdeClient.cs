// Stand-in for the NDde library (namespaces NDde, NDde.Client), as used by 038 cCallerLookup's
// DDE lookup. It answers as a machine where no program serves DDE: a conversation cannot be
// started, so Connect throws DdeException, and a client that is not connected refuses
// transactions the same way.
using System;
using System.ComponentModel;

namespace NDde
{
    public class DdeException : Exception
    {
        public DdeException(string message) : base(message) { }
    }
}

namespace NDde.Client
{
    public class DdeClient : IDisposable
    {
        public DdeClient(string service, string topic, ISynchronizeInvoke synchronizingObject)
        {
            Service = service;
            Topic = topic;
        }

        public string Service { get; private set; }
        public string Topic { get; private set; }

        public void Connect()
        {
            throw new DdeException("The client failed to initiate a conversation with " + Service + "|" + Topic + ".");
        }

        public void Disconnect() { }

        public void Execute(string command, int timeout)
        {
            throw new DdeException("The client is not connected.");
        }

        public void Poke(string item, string data, int timeout)
        {
            throw new DdeException("The client is not connected.");
        }

        public void Dispose() { }
    }
}
