/*
 * Adapts the desktop controller to the state machine's IApplicationController interface: closing
 * the application and reading or replacing its state machine are each passed straight to the
 * wrapped controller, so this adapter keeps no state beyond that reference.
 */
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    
    public class ApplicationController : IApplicationController
    {
        private Brivevan.Cs.App.Zydesk.Controller.Controller controller;

        public ApplicationController(Controller controller)
        {
           this.controller = controller;
        }

        public void CloseApplication()
        {
            controller.CloseApplicationFromStatemachine();
        }

        public StateMachine.StateMachine newStatemachine
        {
            get
            {
                return controller.newStatemachine;
            }
            set
            {
                controller.newStatemachine = value;
            }
        }
    }
}
