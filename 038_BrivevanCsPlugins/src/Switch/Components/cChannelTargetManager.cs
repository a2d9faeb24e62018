/*
 * Supplies the state machine's ChannelTargetManager as a component by creating a new instance in
 * Init; it registers no dependencies and passes no licence type.
 */
namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cChannelTargetManager : App.Zydesk.Controller.FeatureComponent<StateMachine.StateMachineHelpers.ChannelTargetManager>
    {
        protected override void Init(out StateMachine.StateMachineHelpers.ChannelTargetManager data)
        {
            data = new StateMachine.StateMachineHelpers.ChannelTargetManager();
        }
        public cChannelTargetManager() : base()
        {
        }
    }
}
