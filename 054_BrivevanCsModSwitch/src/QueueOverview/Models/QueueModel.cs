/*
 * Keeps one queue's view state in step with the newest QueueData snapshot. Update stores the
 * snapshot, rebuilds the agent list from the state machine and matches waiting contacts by ZyTag,
 * so contact models that are still present keep running. A filter event sets visibility. The
 * animation timer rechecks the warning, which WarningText builds and which then feeds the tooltip,
 * the animation flag and the overview callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;

namespace Brivevan.Cs.Mod.Switch.QueueOverview.Models
{
    /// <summary>
    /// One queue of the queue overview: its agents, its waiting contacts with their waiting
    /// times, the agent's own subscription, and a warning when the queue needs attention.
    /// </summary>
    public class QueueModel : INotifyPropertyChanged
    {
        private readonly StateMachine.StateMachine statemachine;
        /// <summary>
        /// Nothing here starts or reads it; it is only handed to each contact model that Update
        /// creates.
        /// </summary>
        private readonly Timer durationTicker;
        /// <summary>
        /// Invoked on every warning check with the show flag, queue id and name, even when the
        /// result has not changed.
        /// </summary>
        private readonly QueueOverviewViewModel.GlobalQueueWarningDelegate queueWarning;
        private readonly IConfig config;
        /// <summary>
        /// Only Update replaces it. Every queue-derived property reads it, so they all change
        /// together when Update raises the all-properties notification.
        /// </summary>
        private QueueData queue;
        private bool isVisible = true;
        private bool expanded;
        private bool startAnimation;
        private string warningToolTip = "";

        public QueueModel(StateMachine.StateMachine statemachine, QueueFilter queueFilter, Timer durationTicker, Timer animationTimer, QueueData queue,
            QueueOverviewViewModel.GlobalQueueWarningDelegate queueWarning, IQueueOverviewLanguage language, IConfig config)
        {
            this.statemachine = statemachine;
            this.durationTicker = durationTicker;
            this.queueWarning = queueWarning;
            this.config = config;
            // Language is set before Update because Update passes it to each agent and contact
            // model, and its warning check reads it.
            Language = language;
            Agents = new ObservableCollection<QueueAgentModel>();
            Channels = new ObservableCollection<QueueChannelModel>();
            queueFilter.UpdateFilter += ApplyFilter;
            Update(queue);
            // This runs after Update because the filter reads queue.Name and IsOpen from the
            // snapshot Update stored.
            ApplyFilter(queueFilter.SearchString, queueFilter.ScopeFilter);
            // Warnings that come from waiting times are checked on the slower tick.
            animationTimer.Elapsed += (s, e) => CheckWarning();
        }

        public IQueueOverviewLanguage Language { get; }

        public ObservableCollection<QueueAgentModel> Agents { get; }

        public ObservableCollection<QueueChannelModel> Channels { get; }

        public string QueueId => queue.Id;

        public string QueueName => queue.Name;

        public Agent.QueueType QueueType => queue.Type;

        public bool IsOpen => queue.Open;

        /// <summary>
        /// The agent's own subscription; setting it subscribes or unsubscribes at the server.
        /// </summary>
        public bool IsSubscribed
        {
            get => queue.Subscribed;
            // Setting the same value sends nothing. Otherwise only the state machine is asked;
            // neither queue.Subscribed nor a change event is touched, so the getter shows the new
            // value only after a later Update brings a snapshot with it.
            set
            {
                if (queue.Subscribed == value) return;
                if (value)
                    statemachine.SubscribeQueue(queue.Name);
                else
                    statemachine.UnsubscribeQueue(queue.Name);
            }
        }

        public bool IsVisible
        {
            get => isVisible;
            private set { if (isVisible != value) { isVisible = value; OnPropertyChanged(); } }
        }

        public bool Expanded
        {
            get => expanded;
            set { if (expanded != value) { expanded = value; OnPropertyChanged(); } }
        }

        public bool StartAnimation
        {
            get => startAnimation;
            private set { if (startAnimation != value) { startAnimation = value; OnPropertyChanged(); } }
        }

        public string WarningToolTip
        {
            get => warningToolTip;
            private set { if (warningToolTip != value) { warningToolTip = value; OnPropertyChanged(); } }
        }

        public bool Equals(QueueData other)
        {
            // Matches by queue id only, so a newer snapshot of the same queue compares equal; a
            // null argument gives false.
            return other != null && other.Id == queue?.Id;
        }

        /// <summary>
        /// Takes a newer copy of the queue: its agents are fetched again, waiting contacts that
        /// left are dropped and new ones added.
        /// </summary>
        public void Update(QueueData newQueue)
        {
            queue = newQueue;

            Agents.Clear();
            // When the lookup fails or yields null, Agents stays empty after the Clear, so the
            // warning check counts zero agents in.
            if (statemachine != null && statemachine.GetQueueAgentsByQueueId(queue.Id, out List<QueueAgentData> agents) && agents != null)
            {
                foreach (QueueAgentData agent in agents.OrderBy(a => a.AvailabilityLevel))
                    Agents.Add(new QueueAgentModel(agent, agent.QueueSubscription, queue.StandbyActive, Language));
            }

            // ToList fixes the removals first, because removing from Channels while the Where
            // still enumerates it would throw. Contacts still present keep their model and their
            // start time.
            foreach (QueueChannelModel gone in Channels.Where(c => !queue.Channels.Any(q => q.ZyTag == c.ZyTag)).ToList())
            {
                gone.CleanUp();
                Channels.Remove(gone);
            }
            // queue.Channels is what gets enumerated, and Channels.Any sees each add, so a ZyTag
            // listed twice gets only one model.
            foreach (QueueChannelData channel in queue.Channels.Where(q => !Channels.Any(c => c.ZyTag == q.ZyTag)))
                Channels.Add(new QueueChannelModel(channel.ZyTag, channel.LastCustomQueueTime ?? channel.CallTime, queue.ServiceGoalSeconds, durationTicker, Language));

            // A null property name tells listeners that all properties may have changed.
            OnPropertyChanged(null);
            CheckWarning();
        }

        private void ApplyFilter(string searchString, QueueOverviewFilter scopeFilter)
        {
            // A null or empty search matches every queue; otherwise a case-insensitive substring
            // of the name matches, so "sup" finds "Support".
            bool found = string.IsNullOrEmpty(searchString) || queue.Name.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
            // The AllOpenQueues scope also hides closed queues; any other scope shows every name
            // match.
            IsVisible = found && (scopeFilter != QueueOverviewFilter.AllOpenQueues || IsOpen);
        }

        /// <summary>
        /// Shows or clears the warning and tells the overview, when warnings are turned on.
        /// </summary>
        private void CheckWarning()
        {
            // Only agents in the Active or Available work state count as in.
            int agentsIn = Agents.Count(a => a.Workstate == Agent.WorkState.Active || a.Workstate == Agent.WorkState.Available);
            string warning = WarningText(queue, agentsIn, Channels.Any(c => c.ExceededServiceGoal), Language);
            // A null config counts as warnings turned on.
            bool show = !string.IsNullOrEmpty(warning) && (config?.ShowQueueWarning ?? true);
            WarningToolTip = show ? Language.QueueWarningTitle + "\n" + warning : "";
            StartAnimation = show;
            queueWarning?.Invoke(show, queue.Id, queue.Name);
        }

        /// <summary>
        /// The reasons a queue needs attention, one a line: a contact waiting past the service
        /// goal, standby agents called in, an open queue without agents, contacts waiting
        /// without agents, and the queue full. "" when there is none.
        /// </summary>
        public static string WarningText(QueueData queue, int agentsIn, bool serviceGoalExceeded, IQueueOverviewLanguage language)
        {
            var lines = new List<string>();
            if (serviceGoalExceeded)
                lines.Add(language.QueueWarningServiceGoalExceededToolTip);
            if (queue.StandbyActive)
                lines.Add(language.QueueWarningStandbyActivatedToolTip);
            if (agentsIn == 0 && queue.Open)
                lines.Add(language.QueueWarningOpenNoAgentsToolTip);
            if (agentsIn == 0 && queue.ChannelCount > 0)
                lines.Add(language.QueueWarningChannelsInQueueNoAgentsToolTip);
            // A MaxChannels of 0 skips the capacity check. Example: an open queue with agentsIn 0,
            // ChannelCount 3 and MaxChannels 3 gives three lines: open without agents, contacts
            // without agents, and capacity reached.
            if (queue.MaxChannels > 0 && queue.ChannelCount >= queue.MaxChannels)
                lines.Add(language.QueueWarningCapacityReachedToolTip);
            return string.Join("\n", lines);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters call this without
        /// arguments.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
