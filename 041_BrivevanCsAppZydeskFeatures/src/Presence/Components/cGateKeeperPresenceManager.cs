using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    /// <summary>
    /// Zydesk component for presence service shared objects.
    /// </summary>
    public class cGateKeeperPresenceManager : FeatureComponent<GateKeeperPresenceManager>
    {
        /// <summary>
        /// Initializes a new object of the <see cref="cGateKeeperPresenceManager"/> class.
        /// </summary>
        public cGateKeeperPresenceManager() : base()
        {
            // The GateKeeper connection is a backend component, so the shared manager is built on
            // the persistent connection.
            RequireBackendComponent<global::Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper, cGateKeeperPersistent>();
            // The controller is required as a pre-component so it exists before this manager
            // initializes.
            RequirePreComponent<Controller.Controller, cController>();
        }

        /// <summary>
        /// Initializes the class data.
        /// </summary>
        /// <param name="data">will hold a default instance of the class</param>
        protected override void Init(out GateKeeperPresenceManager data)
        {
            global::Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper GateKeeper = GetArgument<global::Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper>();
            data = new GateKeeperPresenceManager(GateKeeper);
        }
    }
}
