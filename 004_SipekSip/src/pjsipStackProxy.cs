using Sipek.Common;

namespace Sipek.Sip
{
    /// <summary>
    /// The one native stack: owns the worker thread that all native calls share. IsInitialized is
    /// set by the code that starts the stack, once it runs.
    /// </summary>
    public class pjsipStackProxy
    {
        private static readonly pjsipStackProxy _instance = new pjsipStackProxy();

        public readonly PrivateWorkerThread worker = new PrivateWorkerThread("pjsipWorker");

        public static pjsipStackProxy Instance
        {
            get { return _instance; }
        }

        public bool IsInitialized { get; set; }
    }
}
