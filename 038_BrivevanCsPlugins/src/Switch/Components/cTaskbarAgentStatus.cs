/*
 * Builds a TaskbarAgentStatus from the state machine and the IZydeskForm, both declared as
 * requirements in the constructor and fetched with GetArgument in Init; only
 * FeatureLicense.SwitchGold is passed to the base.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cTaskbarAgentStatus : FeatureComponent<TaskbarAgentStatus>
    {
        public cTaskbarAgentStatus() : base(FeatureLicense.SwitchGold) {
            base.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            base.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
        }

        protected override void Init(out TaskbarAgentStatus data) {
            data = new TaskbarAgentStatus(base.GetArgument<StateMachine.StateMachine>(),
                                          base.GetArgument<IZydeskForm>());
        }
    }
}
