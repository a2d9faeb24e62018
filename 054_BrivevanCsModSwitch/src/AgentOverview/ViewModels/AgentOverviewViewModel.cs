using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.AgentOverview.Models;
using Brivevan.Cs.Mod.Switch.AgentOverview.Views;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;

namespace Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels
{
    /// <summary>
    /// View model of the agent overview: the agents the state machine reports, filtered by the
    /// chosen scope and the search text. The selected agent is published as the transfer target.
    /// Agents are only changed on the view's dispatcher.
    /// </summary>
    public class AgentOverviewViewModel : INotifyPropertyChanged, ITargetSetter
    {
        private readonly StateMachine.StateMachine statemachine;
        private readonly IAgentOverviewLanguage language;
        private readonly IAgentOverviewFilterConfig filterConfig;
        private readonly AgentOverviewMainView view;
        private readonly Dictionary<string, AgentOverviewFilter> scopeMap = new Dictionary<string, AgentOverviewFilter>();
        private readonly AgentFilter agentFilter;
        private string selectedAgentScope;
        private AgentModel selectedAgent;
        private string searchString = "";
        private bool isWaterMark = true;
        private string status = "";

        public AgentOverviewViewModel(StateMachine.StateMachine statemachine, DestinationTargetManager targetManager, bool sameQueuesOnly,
            IAgentOverviewLanguage language, IAgentOverviewFilterConfig filterConfig, AgentOverviewMainView view)
        {
            this.statemachine = statemachine;
            this.language = language;
            this.filterConfig = filterConfig;
            this.view = view;
            targetManager.RegisterTargetSetter(this);
            Agents = new ObservableCollection<AgentModel>();

            // With "same queues only" the agent sees no agents outside its queues.
            if (!sameQueuesOnly)
            {
                scopeMap[language.AllAgents] = AgentOverviewFilter.All;
                scopeMap[language.AllActiveAgents] = AgentOverviewFilter.Active;
            }
            scopeMap[language.AgentsSameQueues] = AgentOverviewFilter.SameQueues;
            scopeMap[language.AgentsSameQueuesActive] = AgentOverviewFilter.SameQueuesActive;
            if (!sameQueuesOnly)
                scopeMap[language.AllAgentsInactive] = AgentOverviewFilter.Inactive;
            AgentScopes = new ObservableCollection<string>(scopeMap.Keys);

            AgentOverviewFilter stored = filterConfig.Get() ?? AgentOverviewFilter.Unknown;
            agentFilter = new AgentFilter("", scopeMap.ContainsValue(stored) ? stored : scopeMap.Values.First());
            SelectedAgentScope = scopeMap.First(x => x.Value == agentFilter.ScopeFilter).Key;

            statemachine.AgentChanged += OnAgentsChanged;
            statemachine.StateChanged += (s, e) => StatusCheck();
            statemachine.PropertyChanged += (s, e) => { if (e.PropertyName == "Connected") StatusCheck(); };
            StatusCheck();
        }

        public ObservableCollection<AgentModel> Agents { get; }

        public ObservableCollection<string> AgentScopes { get; }

        public string SelectedAgentScope
        {
            get => selectedAgentScope;
            set
            {
                if (value == null || selectedAgentScope == value || !scopeMap.TryGetValue(value, out AgentOverviewFilter filter)) return;
                selectedAgentScope = value;
                filterConfig.Set(filter);
                bool sameQueues = filter == AgentOverviewFilter.SameQueues || filter == AgentOverviewFilter.SameQueuesActive;
                statemachine.SetAgentScope(sameQueues ? Agent.AgentScope.SameQueues : Agent.AgentScope.All);
                agentFilter.Update(GetSearchString(), filter);
                OnPropertyChanged();
            }
        }

        public AgentModel SelectedAgent
        {
            get => selectedAgent;
            set
            {
                selectedAgent = value;
                OnPropertyChanged();
                AgentData agent = value == null ? null : statemachine.Agents.FirstOrDefault(a => a.AgentId == value.AgentId);
                TargetSet?.Invoke(this, new Target(agent));
            }
        }

        public string WaterMark => language.SearchInWaterMark.Replace("[agentscope]", selectedAgentScope ?? "");

        public bool IsWaterMark
        {
            get => isWaterMark;
            private set { if (isWaterMark != value) { isWaterMark = value; OnPropertyChanged(); } }
        }

        /// <summary>
        /// Empty text, or the watermark itself, means no search.
        /// </summary>
        public string SearchString
        {
            get => IsWaterMark ? WaterMark : searchString;
            set
            {
                IsWaterMark = string.IsNullOrEmpty(value) || value == WaterMark;
                searchString = IsWaterMark ? "" : value;
                agentFilter.Update(GetSearchString(), agentFilter.ScopeFilter);
                OnPropertyChanged();
            }
        }

        public string GetSearchString()
        {
            return IsWaterMark ? "" : searchString;
        }

        public string Status
        {
            get => status;
            private set { if (status != value) { status = value; OnPropertyChanged(); OnPropertyChanged(nameof(HasStatus)); } }
        }

        public bool HasStatus => !string.IsNullOrEmpty(Status);

        public string OpenSearchToolTip => language.OpenSearchToolTip;

        public string CloseSearchToolTip => language.CloseSearchToolTip;

        /// <summary>
        /// Logging in loads the agents, logging out clears them.
        /// </summary>
        private void StatusCheck()
        {
            if (statemachine.IsLoggedIn && statemachine.Connected)
            {
                if (!Agents.Any())
                    OnAgentsChanged(this, new AgentsChangedEventArgs(AgentEventType.Added, statemachine.Agents));
            }
            else
            {
                view.Dispatcher.BeginInvoke(new Action(() => Agents.Clear()));
            }
            view.Dispatcher.BeginInvoke(new Action(() =>
            {
                Status = !statemachine.Connected ? language.Disconnected : !statemachine.IsLoggedIn ? language.NotLoggedIn : Agents.Any() ? "" : language.NoAgents;
            }));
        }

        private void OnAgentsChanged(object sender, AgentsChangedEventArgs e)
        {
            List<AgentData> agents = e.Agents?.ToList() ?? new List<AgentData>();
            view.Dispatcher.BeginInvoke(new Action(() =>
            {
                foreach (AgentData agent in agents)
                {
                    AgentModel model = Agents.FirstOrDefault(m => m.Equals(agent.AgentId));
                    if (e.EventType == AgentEventType.Removed)
                    {
                        if (model != null) Agents.Remove(model);
                    }
                    else if (model != null)
                    {
                        model.Update(agent);
                    }
                    else
                    {
                        Agents.Add(new AgentModel(agent, agentFilter, language));
                    }
                }
                Status = Agents.Any() ? "" : statemachine.IsLoggedIn ? language.NoAgents : Status;
            }));
        }

        #region ITargetSetter

        public string TargetSetterId => "AgentOverview";

        public event TargetEvent TargetSet;

        public void ClearTarget()
        {
            view.Dispatcher.Invoke(() => { selectedAgent = null; OnPropertyChanged(nameof(SelectedAgent)); });
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
