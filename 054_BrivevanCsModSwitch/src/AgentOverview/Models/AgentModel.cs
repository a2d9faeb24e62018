/*
 * Observable model of one agent row in the agent overview, refreshed from switch data by Update.
 * SetAgentState folds the raw switch states into a combined state. The derived display strings for
 * state, distribution mode and private queue count are announced again whenever a property they
 * read changes. Visibility is recomputed from the shared AgentFilter on every Update and whenever
 * the filter raises UpdateFilter, which the constructor subscribes to before the first Update.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.Annotations;
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;
using Brivevan.Cs.Mod.Switch.Supervisor.Models;
using AgentStates = Brivevan.Cs.Mod.Switch.Supervisor.Models.AgentModel.AgentStates;

namespace Brivevan.Cs.Mod.Switch.AgentOverview.Models
{
    public class AgentModel : INotifyPropertyChanged
    {
        //Switch ids
        private int agentId;

        private string agentDn;

        //Names
        private string agentName;


        //States

        private AgentStates combinedAgentState;

        private Agent.AgentState agentState;

        private Agent.WorkState workState;

        private string workStateReason = "";
        private bool hasWorkStateReason = false;
        private Agent.DistributionMode distributionMode;

        private bool inFollowMe = false;

        private bool mobileAgent = false;

        private AgentFilter agentFilter;

        /// <summary>
        /// Starts at -1; nothing in this class assigns it, so it stays -1 until a caller does.
        /// </summary>
        private int index = -1;

        /// <summary>
        /// Starts visible; UpdateAgentFilter overwrites it during construction.
        /// </summary>
        private bool isVisible = true;

        private int privateQueueCount = 0;

        private IAgentOverviewLanguage language;

        public AgentModel(AgentData agent, AgentFilter agentFilter, IAgentOverviewLanguage language)
        {
            this.agentFilter = agentFilter;
            this.language = language;
            // Subscribing first keeps the handler in place for all later filter changes. Update
            // then applies the current filter once.
            agentFilter.UpdateFilter += UpdateAgentFilter;
            Update(agent);
        }

        /// <summary>
        /// Most setters below return early on an unchanged value, so PropertyChanged fires only on
        /// real changes. Index and PrivateQueueCount are the exceptions.
        /// </summary>
        public int AgentId
        {
            get => agentId;
            set
            {
                if (agentId == value) return;

                agentId = value;
                OnPropertyChanged();
            }
        }

        public string AgentDn
        {
            get => agentDn;
            set
            {
                if (agentDn == value) return;

                agentDn = value;
                OnPropertyChanged();
            }
        }

        public string AgentName
        {
            get => agentName;
            set
            {
                if (agentName == value) return;

                agentName = value;
                OnPropertyChanged();
            }
        }

        public AgentStates CombinedAgentState
        {
            get => combinedAgentState;
            set
            {
                if (combinedAgentState == value) return;

                combinedAgentState = value;
                OnPropertyChanged();
                // AgentStateString is computed, so it has to be announced by hand whenever a value
                // it reads changes.
                OnPropertyChanged("AgentStateString");
            }
        }

        /// <summary>
        /// Maps switch states to the combined state, and only Available consults the work state.
        /// For example, Available with Standby gives Standby, Available with ManuelLogout gives
        /// Inactive, and Available with any other work state gives Idle. Ringing counts as Active.
        /// </summary>
        public AgentStates SetAgentState()
        {
            switch (this.AgentState)
            {
                case Agent.AgentState.Unknown:
                    return AgentStates.Unknown;
                case Agent.AgentState.Available:
                    switch (this.WorkState)
                    {
                        case Agent.WorkState.Logout:
                        case Agent.WorkState.ManuelLogout:
                            return AgentStates.Inactive;

                        case Agent.WorkState.Standby:
                            return AgentStates.Standby;

                        default:
                            return AgentStates.Idle;
                    }
                case Agent.AgentState.Ringing:
                    return AgentStates.Active;
                case Agent.AgentState.Busy:
                    return AgentStates.Busy;
                case Agent.AgentState.WrapUp:
                    return AgentStates.WrapUp;
                case Agent.AgentState.Unavailable:
                    return AgentStates.Unavailable;
                case Agent.AgentState.Offline:
                    return AgentStates.Offline;
                default:
                    return AgentStates.Unknown;
            }
        }

        public string AgentStateString
        {
            get
            {
                // Inactive and Standby append the work-state reason in parentheses, for example
                // the Standby text followed by " (Lunch)". Unknown and any unmatched state return
                // the fixed text "Unknown" rather than a localized one.
                switch (CombinedAgentState)
                {
                    case AgentStates.Unknown:
                        return "Unknown";

                    case AgentStates.Inactive:
                        if (this.HasWorkStateReason)
                        {
                            return this.language.Inactive + " (" + this.WorkStateReason + ")";
                        }
                        return this.language.Inactive;

                    case AgentStates.Idle:
                        return this.language.Idle;

                    case AgentStates.Standby:
                        if (this.HasWorkStateReason)
                        {
                            return this.language.Standby + " (" + this.WorkStateReason + ")";
                        }
                        return this.language.Standby;

                    case AgentStates.Busy:
                        return this.language.Busy;

                    case AgentStates.WrapUp:
                        return this.language.WrapUp;

                    case AgentStates.Unavailable:
                        return this.language.Unavailable;

                    case AgentStates.Active:
                        return this.language.Active;

                    case AgentStates.Offline:
                        return this.language.Offline;
                }
                return "Unknown";
            }
        }

        public Agent.AgentState AgentState
        {
            get => agentState;
            set
            {
                if (agentState == value) return;

                agentState = value;
                OnPropertyChanged();
            }
        }

        public Agent.WorkState WorkState
        {
            get => workState;
            set
            {
                if (workState == value) return;

                workState = value;
                OnPropertyChanged();
            }
        }

        public string WorkStateReason
        {
            get => workStateReason;
            set
            {
                if (workStateReason == value) return;

                workStateReason = value;
                // This raises only the derived string. Update sets HasWorkStateReason right after,
                // which raises it again if the flag changed.
                OnPropertyChanged("AgentStateString");
            }
        }

        public bool HasWorkStateReason
        {
            get => hasWorkStateReason;
            set
            {
                if (hasWorkStateReason == value) return;

                hasWorkStateReason = value;
                OnPropertyChanged();
                OnPropertyChanged("AgentStateString");
            }
        }

        public Agent.DistributionMode DistributionMode
        {
            get => distributionMode;
            set
            {
                if (distributionMode == value) return;

                distributionMode = value;
                OnPropertyChanged();
                OnPropertyChanged("DistributionModeString");
            }
        }

        public bool InFollowMe
        {
            get => inFollowMe;
            set
            {
                if (inFollowMe == value) return;

                inFollowMe = value;
                OnPropertyChanged();
                OnPropertyChanged("DistributionModeString");
            }
        }

        public bool MobileAgent
        {
            get => mobileAgent;
            set
            {
                if (mobileAgent == value) return;

                mobileAgent = value;
                OnPropertyChanged();
                OnPropertyChanged("DistributionModeString");
            }
        }

        public string DistributionModeString
        {
            get
            {
                // Precedence is follow-me, then mobile agent, then the distribution mode. A mode
                // other than Automatic or Manual yields an empty string.
                if (InFollowMe)
                {
                    return language.DistributionModeInFollowMe;
                }
                if (MobileAgent)
                {
                    return language.DistributionModeMobileAgent;
                }
                switch (DistributionMode)
                {
                    case Agent.DistributionMode.Automatic:
                        return language.DistributionModeAutomatic;
                    case Agent.DistributionMode.Manual:
                        return language.DistributionModeManual;
                    default:
                        return "";
                }
            }
        }

        public int Index
        {
            get => index;
            set
            {
                // There is no equality check, so assigning the same index still raises
                // PropertyChanged.
                index = value; 
                OnPropertyChanged();
            }
        }

        public bool IsVisible
        {
            get => isVisible;
            set
            {
                if (isVisible == value) return;

                isVisible = value; 
                OnPropertyChanged();
            }
        }

        public int PrivateQueueCount
        {
            get => privateQueueCount;
            set
            {
                // All three notifications are raised even when the count is unchanged, so the
                // derived string and tooltip are refreshed on every assignment.
                privateQueueCount = value;
                OnPropertyChanged();
                OnPropertyChanged("PrivateQueueCountString");
                OnPropertyChanged("PrivateQueueTooltip");
            }
        }

        public string PrivateQueueCountString
        {
            get
            {
                // Counts of ten or more collapse to "+9". For example, 3 shows "3" and 12 shows
                // "+9".
                if (privateQueueCount < 10)
                {
                    return privateQueueCount.ToString();
                }
                else return "+9";
            }
        }

        public string PrivateQueueTooltip
        {
            get
            {
                // Fills the [name], [channelCount] and [channel] placeholders in the localized
                // template. Exactly one channel uses the singular word; 0, or 2 and above, use the
                // plural.
                if (PrivateQueueCount == 1)
                {
                    return language.AgentBarometerCountTooltip.Replace("[name]", AgentName).Replace("[channelCount]", PrivateQueueCount.ToString()).Replace("[channel]", language.ChannelSingle);
                }
                else return language.AgentBarometerCountTooltip.Replace("[name]", AgentName).Replace("[channelCount]", PrivateQueueCount.ToString()).Replace("[channel]", language.ChannelPlural);
                
            }
        }

        public void Update(AgentData agent)
        {
            // Both agent and agent.Channels are dereferenced below, so neither may be null.
            this.AgentId = agent.AgentId;
            this.AgentDn = agent.Dn;
            this.AgentName = agent.Name;

            this.AgentState = agent.State;
            this.WorkState = agent.Workstate;

            this.WorkStateReason = agent.WorkStateReason;
            // The flag follows the stored reason, so a null or empty reason hides the
            // parenthesised suffix in AgentStateString.
            this.HasWorkStateReason = !string.IsNullOrEmpty(this.WorkStateReason);

            this.DistributionMode = agent.DistributionMode;
            this.InFollowMe = agent.InFollowMe;
            this.MobileAgent = agent.MobileAgent;

            // The private queue count is the number of channels in the incoming agent data.
            this.PrivateQueueCount = agent.Channels.Count;

            // This must come after AgentState and WorkState are set, because SetAgentState reads
            // those properties and not the incoming data.
            this.CombinedAgentState = this.SetAgentState();

            // Runs last because the filter reads AgentName and CombinedAgentState, and both are
            // refreshed above.
            UpdateAgentFilter(agentFilter.SearchString, agentFilter.ScopeFilter);
        }

        private void UpdateAgentFilter(string searchstring, AgentOverviewFilter scopefilter)
        {

            // Both sides drop spaces and are lowercased before matching. For example, the search
            // "s d" matches the name "Sales Desk", because "sd" occurs in "salesdesk". Both
            // strings must be non-null, since Replace is called before the empty check.
            string name = this.AgentName.Replace(" ", "").ToLower();
            string search = searchstring.Replace(" ", "").ToLower();

            // Active here means any combined state except Inactive, Offline and Unknown, so Busy,
            // WrapUp, Standby and Unavailable agents also count.
            bool active = this.CombinedAgentState != AgentStates.Inactive
                          && this.CombinedAgentState != AgentStates.Offline
                          && this.CombinedAgentState != AgentStates.Unknown;
            bool inactive = this.CombinedAgentState == AgentStates.Inactive;

            // All and SameQueues filter by name only, while the Active and Inactive scopes also
            // require the matching state. Within this method, the SameQueues variants behave
            // exactly like their plain counterparts. A search of only spaces is not empty but
            // reduces to "", which every name contains.
            switch (scopefilter)
            {
                case AgentOverviewFilter.All:
                case AgentOverviewFilter.SameQueues:
                    if (!string.IsNullOrEmpty(searchstring))
                    {
                        if (name.Contains(search))
                        {
                            this.IsVisible = true;

                        }
                        else
                        {
                            this.IsVisible = false;
                            
                        }
                    }
                    else
                    {
                        this.IsVisible = true;
                        
                    }

                    break;
                case AgentOverviewFilter.Active:
                case AgentOverviewFilter.SameQueuesActive:
                    if (!string.IsNullOrEmpty(searchstring))
                    {
                        if (name.Contains(search))
                        {
                            this.IsVisible = active;
                            
                        }
                        else
                        {
                            this.IsVisible = false;
                            
                        }
                        
                    }
                    else
                    {
                        this.IsVisible = active;
                        
                    }
                    break;

                case AgentOverviewFilter.Inactive:
                    if (!string.IsNullOrEmpty(searchstring))
                    {
                        if (name.Contains(search))
                        {
                            this.IsVisible = inactive;
                            
                        }
                        else
                        {
                            this.IsVisible = false;
                            
                        }
                        
                    }
                    else
                    {
                        this.IsVisible = inactive;
                        
                    }
                    break;
                default:
                    // Any other scope value hides the agent.
                    this.IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// Identity against switch data is by directory number, and a null agent never matches; the
        /// int overload compares AgentId instead.
        /// </summary>
        public bool Equals(AgentData agent)
        {
            return (agent != null && this.AgentDn == agent.Dn);
        }

        public bool Equals(int id)
        {
            return id == this.AgentId;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
