/*
 * Registers an already built Controller as a pre-component; Init returns that same instance as the
 * component's data and creates nothing.
 */
namespace Brivevan.Cs.App.Zydesk.Controller.Components
{
    public class cController : PreComponent<Controller>
    {
        private Controller controller;

        public cController(Controller controller)
        {
            this.controller = controller;
        }
        protected override void Init(out Controller data)
        {
            data = controller;
        }
    }
       
}
