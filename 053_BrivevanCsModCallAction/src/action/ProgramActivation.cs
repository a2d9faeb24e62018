/*
 * Subclass of BaseAction whose Process override receives ActionData and does nothing with it.
 */
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction.action;

namespace Brivevan.Cs.Mod.CallAction.action
{
    public class ProgramActivation : BaseAction
    {
        public ProgramActivation()
            : base()
        {

        }

        protected override void Process(ActionData actionData)
        {

        }
    }
}
