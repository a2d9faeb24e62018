/*
 * Declares an otherwise empty queue view class that holds a nested interface. The interface lists
 * the display strings, one read-only property each, that a language source must supply for queue
 * labels, agent states, a profile button and a warning with its title.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues
{
    public class QueuesControl 
    {
  

        /// <summary>
        /// Implementers return text that is ready to show; the interface itself defines no default
        /// text.
        /// </summary>
        public interface ILanguage
        {
            string SubscribedQueues { get; }
            string AllQueues { get; }
            string MyQueues { get; }
            string QueueGroup { get; }
            string Agent { get; }
            string Agents { get; }
            string NoName { get; }
            string Idle { get; }
            string Busy { get; }
            string Wrapup { get; }
            string Loggedoff { get; }
            string QueueProfileButton { get; }
            string PrivateQueue { get; }
            string Unavailable { get; }
            string QueuesStandby { get; }
            string InactiveQC { get; }
            string QueueWarning { get; }
            string QueueWarningTitle { get; }

        }
        public QueuesControl()
        {
        }
    }
}
