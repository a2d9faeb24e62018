/*
 * Ties the generic EventStateManager to the switch notifier and state-type parameters, adding no
 * behaviour of its own.
 */
namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    using Brivevan.Cs.Lib.Data;

    internal class SwitchEventStateManager : EventStateManager<SwitchEventNotifiers, SwitchEventStateTypes>
    {

        #region Constructors
        public SwitchEventStateManager() : base() { }

        #endregion
    }
}
