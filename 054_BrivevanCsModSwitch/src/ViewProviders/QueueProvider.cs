/*
 * Data provider for queue rows: the base class hands items back unchanged with an expanded length
 * of 1, and Clone creates a new provider sharing the same state machine.
 */
using StateMachine;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class QueueProvider : Provider<QueueData>
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public QueueProvider(StateMachine.StateMachine newStateMachine) :
            base(newStateMachine)
        {

        }

        public override IGridColumnDataProvider<QueueData, QueueData> Clone()
        {
            return new QueueProvider(NewStateMachine);
        }
    }
}
