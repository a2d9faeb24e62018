/*
 * Backs the queue overview view: the bindable queue list, the scope picker and search box, the
 * status text and a combined queue-warning flag, all kept in step with a state machine. The
 * constructor builds a scope-name map from the language strings, restores the saved filter and
 * subscribes to the machine's queue, state and property events. A login edge replays the machine's
 * queues through OnQueuesChanged, and a logout edge clears them. Picking a scope pushes it to the
 * machine on a background task, and a scope change from the machine selects the matching name
 * again. Selecting a queue raises TargetSet for the target manager.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Timers;
using System.Windows.Input;
using System.Windows.Threading;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Switch.Annotations;
using Brivevan.Cs.Mod.Switch.AdministerQueues;
using Brivevan.Cs.Mod.Switch.QueueOverview.Command;
using Brivevan.Cs.Mod.Switch.QueueOverview.Models;
using Brivevan.Cs.Mod.Switch.QueueOverview.Views;
using StateMachine;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels
{
    public class QueueOverviewViewModel : INotifyPropertyChanged, ITargetSetter
    {
        /// <summary>
        /// Each QueueModel receives a delegate of this shape to report its warning state.
        /// ProcessQueueWarning gathers these reports into HasQueueWarnings and the tooltip.
        /// </summary>
        public delegate void GlobalQueueWarningDelegate(bool hasWarning, string queueId, string queueName);

        /// <summary>
        /// Ids already added, or already posted for adding. The set is updated on the calling
        /// thread while Queues changes later on the dispatcher, so it decides add versus update
        /// before the collection shows the change.
        /// </summary>
        private readonly HashSet<string> uniqueQueueIds;
        private bool connected;
        private string queueScope;
        private QueueModel selectedQueue;
        private ICommand adminQueuesCommand;
        private string queueWarningToolTip;
        private string administerQueuesToolTip;
        /// <summary>
        /// Maps a display scope name to its filter. Because the keys are language strings, all four
        /// entries exist only when those strings are distinct; otherwise only the all-queues name
        /// is mapped.
        /// </summary>
        private Dictionary<string, QueueOverviewFilter> QueueFilterLangMap { get; set; }
        /// <summary>
        /// Both timers are created once in the constructor and shared by every QueueModel.
        /// </summary>
        private Timer durationTicker;
        private Timer animationTimer;
        private IQueueOverviewLanguage QueueLang;

        public ObservableCollection<QueueModel> Queues { get; set; }

        public ObservableCollection<string> QueueScopes { get; set; }

        private IConfig config;

        public bool LoggedIn
        {
            get => loggedIn;
            set
            {
                if (loggedIn == value)
                {
                    return;
                }

                loggedIn = value;
                OnPropertyChanged();
            }
        }

        private bool loggedIn = false;

        public string Status
        {
            get => status;
            // HasStatus is recomputed even when the text is unchanged, so it follows every
            // assignment; an empty or null status clears it.
            set
            {
                if (status != value)
                {
                    status = value;
                    OnPropertyChanged();
                }
                HasStatus = !string.IsNullOrEmpty(value);
            }
        }

        public bool HasStatus
        {
            get => hasStatus;
            set
            {
                if (hasStatus == value)
                {
                    return;
                }

                hasStatus = value;
                OnPropertyChanged();
            }
        }

        private bool hasStatus = false;
        private string status = "";

        public bool Connected
        {
            get => connected;
            // The admin command's CanExecute reads Connected, so the command is told to re-query
            // whenever the value changes.
            set
            {
                if (connected == value)
                {
                    return;
                }

                connected = value;
                OnPropertyChanged();
                ((DelegateCommand)AdministerQueuesCommand).RaiseCanExecuteChanged();
            }
        }

        private IQueueOverviewFilterConfig _queueOverviewFilterConfig;

        /// <summary>
        /// When the config allows it, inserts the all-queues and open-queues names at positions 0
        /// and 1 if they are missing. Otherwise it removes both names.
        /// </summary>
        public void ShowAllQueuesFilter()
        {
            if (config.ShowAllQueuesFilter)
            {
                if (!QueueScopes.Contains(QueueLang.AllQueues))
                {
                    QueueScopes.Insert(0, QueueLang.AllQueues);
                }

                if (!QueueScopes.Contains(QueueLang.OpenQueues))
                {
                    QueueScopes.Insert(1, QueueLang.OpenQueues);
                }
                return;
            }

            if (QueueScopes.Contains(QueueLang.AllQueues))
            {
                QueueScopes.Remove(QueueLang.AllQueues);
            }
            if (QueueScopes.Contains(QueueLang.OpenQueues))
            {
                QueueScopes.Remove(QueueLang.OpenQueues);
            }

            // Removing the names does not touch the current selection; only an empty selection is
            // replaced by the first remaining name.
            if (string.IsNullOrEmpty(SelectedQueueScope))
            {
                SelectedQueueScope = QueueScopes.First();
            }
        }

        public string SelectedQueueScope
        {
            get => queueScope;
            set
            {
                #region QueueScope
                // On a new name, scope is reset to None and then derived from the map. A name
                // missing from the map leaves scope at None and keeps the previous currentFilter
                // and watermark.
                if (queueScope != value)
                {
                    queueScope = value;
                    OnPropertyChanged();
                    scope = QueueScope.None;

                    QueueOverviewFilter o;
                    if (QueueFilterLangMap.TryGetValue(value, out o))
                    {
                        // The chosen filter is saved through the filter config, which the
                        // constructor reads back on the next start.
                        _queueOverviewFilterConfig.Set(o);
                        currentFilter = o;
                        // The literal [queuescope] placeholder in the language string is replaced
                        // by the selected name. Setting WaterMark also resets SearchString while
                        // the user is not searching.
                        WaterMark = QueueLang.SearchInWaterMark.Replace("[queuescope]", value);
                        switch (QueueFilterLangMap[value])
                        {
                            // All queues and open queues both map to the machine's All scope;
                            // narrowing to open queues is done by the filter, not by the machine.
                            case QueueOverviewFilter.AllQueues:
                            case QueueOverviewFilter.AllOpenQueues:
                                scope = QueueScope.All;
                                break;

                            case QueueOverviewFilter.SubscribedQueues:
                                scope = QueueScope.Subscribed;
                                break;

                            case QueueOverviewFilter.MyQueues:
                                scope = QueueScope.MyQueues;
                                break;
                                
                        }
                    }
                    

                    // The scope is pushed only when the machine holds a different one, so a
                    // selection made by OnStateChanged in reaction to the machine is not sent back
                    // to it.
                    if (StateMachine.QueueScope != scope)
                    {
                        ChangeScope(scope);
                    }

                    // Refilters the queues with the current search text and filter.
                    QueueFilter.Update(GetSearchString(), currentFilter);
                }
                #endregion
            }
        }

        /// <summary>
        /// The scope last derived from the selected name. OnStateChanged compares the machine's
        /// scope against it.
        /// </summary>
        private QueueScope scope = QueueScope.None;
        public QueueModel SelectedQueue
        {
            get => selectedQueue;
            // There is no equality check here, so every assignment, including null from
            // ClearTarget, raises TargetSet through SetTarget.
            set
            {
                selectedQueue = value;
                OnPropertyChanged();
                SetTarget();
            }
        }

        public string OpenSearchToolTip => QueueLang.OpenSearchToolTip;

        public string CloseSearchToolTip => QueueLang.CloseSearchToolTip;

        /// <summary>
        /// Created lazily on first access and then reused.
        /// </summary>
        public ICommand AdministerQueuesCommand => adminQueuesCommand ?? (adminQueuesCommand = new DelegateCommand(AdminQueues, CanAdminQueues));

        private bool CanAdminQueues(object obj)
        {
            return Connected;
        }
        private void AdminQueues(object obj)
        {
            // Shows the existing admin window only when it is hidden; nothing happens while it is
            // already visible.
            if (AdminQueuesWindow != null && !AdminQueuesWindow.IsVisible)
            {
                AdminQueuesWindow.Show();
            }
        }

        private bool hasQueueWarning = false;
        public bool HasQueueWarnings
        {
            get => hasQueueWarning;
            set
            {
                if (hasQueueWarning == value)
                {
                    return;
                }

                hasQueueWarning = value;
                OnPropertyChanged();
            }
        }

        public string QueueWarningToolTip
        {
            get => queueWarningToolTip;
            set
            {
                if (queueWarningToolTip != value)
                {
                    queueWarningToolTip = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Runs SetQueueScope on a thread-pool task, so the scope setter returns without waiting
        /// for the state machine.
        /// </summary>
        private async void ChangeScope(QueueScope scope)
        {
            await Task.Factory.StartNew(() =>
            {
                StateMachine.SetQueueScope(scope);
            });
        }

        public string AdministerQueuesToolTip
        {
            get => administerQueuesToolTip;
            set
            {
                if (administerQueuesToolTip != value)
                {
                    administerQueuesToolTip = value;
                    OnPropertyChanged();
                }
            }
        }
        private AdministerQueuesWindow AdminQueuesWindow { get; set; }

        private StateMachine.StateMachine StateMachine { get; set; }

        private QueueOverviewMainView QOMV { get; set; }

        private GlobalQueueWarningDelegate GlobalQueueWarning { get; set; }

        private QueueOverviewFilter currentFilter = QueueOverviewFilter.Unknown;
        public bool Searching
        {
            get => searching;
            set
            {

                // Leaving search mode puts the watermark back as the box text before the change is
                // announced.
                if (searching != value)
                {
                    if (!value)
                    {
                        IsWaterMark = true;
                        SearchString = WaterMark;
                    }
                    searching = value;
                    OnPropertyChanged();
                }
            }
        }

        private bool searching = false;

        private string searchString = "";

        public string SearchString
        {
            get => searchString;
            // Three cases. The exact watermark marks the box as showing the placeholder. Empty or
            // null is replaced by the watermark. Any other text has every copy of the watermark
            // removed: with the default "search", typing "searchabc" leaves "abc".
            set
            {
                if (value == WaterMark)
                {
                    IsWaterMark = true;
                    searchString = value;
                }
                else
                {

                    if (string.IsNullOrEmpty(value))
                    {
                        IsWaterMark = true;
                        searchString = WaterMark;
                    }
                    else
                    {
                        IsWaterMark = false;
                        searchString = value.Replace(WaterMark, "");
                    }
                }

                // The queues are refiltered on every assignment, even one that leaves the text
                // unchanged.
                QueueFilter.Update(GetSearchString(), currentFilter);

                OnPropertyChanged();
            }
        }

        public string GetSearchString()
        {
            // Returns an empty string while the placeholder is shown, so the watermark text is
            // never used as a search term.
            return IsWaterMark ? "" : SearchString;
        }

        private bool isWaterMark = true;
        public bool IsWaterMark
        {
            get => isWaterMark;
            set
            {
                if (isWaterMark != value)
                {
                    isWaterMark = value;
                    OnPropertyChanged();
                }
            }
        }

        private string watermark = "search";
        public string WaterMark
        {
            get => watermark;
            set
            {
                if (watermark != value)
                {
                    watermark = value;
                    // When not searching, the new watermark goes into SearchString, which takes
                    // that setter's first branch and keeps IsWaterMark true.
                    if (!Searching)
                    {
                        SearchString = value;
                    }
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Only QueueModel items pass. With the open-queues name selected, only open queues pass;
        /// any other scope accepts every queue.
        /// </summary>
        private bool Filter(object obj) {
            if (obj is QueueModel queueModel)
            {
                if (SelectedQueueScope != null)
                {
                    if (QueueFilterLangMap.TryGetValue(SelectedQueueScope, out QueueOverviewFilter filter))
                    {
                        if (filter == QueueOverviewFilter.AllOpenQueues)
                        {
                            return queueModel.IsOpen;
                        }
                    }
                }

                return true;
            }

            return false;
        }
        private QueueFilter QueueFilter { get;}
        /// <summary>
        /// Order matters here. QueueFilter must exist before SelectedQueueScope is set because its
        /// setter calls QueueFilter.Update. The map must be filled before QueueScopes and the
        /// saved-filter lookup read it.
        /// </summary>
        public QueueOverviewViewModel(StateMachine.StateMachine statemachine, DestinationTargetManager targetManager, IQueueOverviewLanguage queueOverviewLanguage, AdministerQueuesWindow adminQueues, QueueOverviewMainView queueOverview, IConfig config, IQueueOverviewFilterConfig queueOverviewFilterConfig)
        {
            QOMV = queueOverview;
            StateMachine = statemachine;
            this.config = config;
            _queueOverviewFilterConfig = queueOverviewFilterConfig;
            targetManager.RegisterTargetSetter(this);
            // Starts with an empty search, because IsWaterMark is initially true, and with the
            // Unknown filter.
            QueueFilter = new QueueFilter(GetSearchString(), currentFilter);
            Queues = new ObservableCollection<QueueModel>();

            QueueLang = queueOverviewLanguage;

            QueueFilterLangMap = new Dictionary<string, QueueOverviewFilter>();

            var limitedMatch = new List<string>()
            {
                queueOverviewLanguage.AllQueues,
                queueOverviewLanguage.OpenQueues,
                queueOverviewLanguage.SubscribedQueues,
                queueOverviewLanguage.MyQueues
            };
            // Dictionary.Add throws on a duplicate key. If any two scope strings coincide, the
            // distinct count is below 4 and only the all-queues entry is added.
            if (limitedMatch.Distinct().Count() == 4)
            {
                QueueFilterLangMap.Add(queueOverviewLanguage.AllQueues, QueueOverviewFilter.AllQueues);
                QueueFilterLangMap.Add(queueOverviewLanguage.OpenQueues, QueueOverviewFilter.AllOpenQueues);
                QueueFilterLangMap.Add(queueOverviewLanguage.SubscribedQueues, QueueOverviewFilter.SubscribedQueues);
                QueueFilterLangMap.Add(queueOverviewLanguage.MyQueues, QueueOverviewFilter.MyQueues);
            }
            else
            {
                QueueFilterLangMap.Add(queueOverviewLanguage.AllQueues, QueueOverviewFilter.AllQueues);
            }

            durationTicker = new Timer
            {
                Interval = 1000,
                AutoReset = true
            };
            durationTicker.Start();

            animationTimer = new Timer
            {
                Interval = 2500,
                AutoReset = true
            };
            animationTimer.Start();

            QueueScopes = new ObservableCollection<string>(QueueFilterLangMap.Keys);

            // The saved filter is matched by value. With no match, FirstOrDefault returns a
            // default pair whose Key is null, which falls back to the subscribed-queues name.
            var queueOverviewFilter = _queueOverviewFilterConfig.Get();

            if (queueOverviewFilter != null)
            {
                var key = QueueFilterLangMap
                    .FirstOrDefault(x => x.Value == queueOverviewFilter)
                    .Key;
                if (key != null)
                {
                    SelectedQueueScope = key;
                }
                else
                {
                    SelectedQueueScope = queueOverviewLanguage.SubscribedQueues;
                }
            }
            else
            {
                SelectedQueueScope = queueOverviewLanguage.SubscribedQueues;
            }

            // Runs after the selection is restored, so hiding the all and open names does not
            // overwrite a restored choice; only an empty selection is filled.
            ShowAllQueuesFilter();

            uniqueQueueIds = new HashSet<string>();
            StateMachine.QueuesChanged += OnQueuesChanged;
            StateMachine.StateChanged += OnStateChanged;

            StateMachine.PropertyChanged += OnPropertyChanged;
            AdminQueuesWindow = adminQueues;

            AdministerQueuesToolTip = queueOverviewLanguage.AdministerQueuesToolTip;

            // Assigned before StatusCheck because a machine that is already logged in triggers
            // InitQueues, which passes this delegate to each new QueueModel.
            GlobalQueueWarning = ProcessQueueWarning;

            // Copies the machine's current connection and login state, which also loads its queues
            // if it is already logged in.
            StatusCheck();
        }

        /// <summary>
        /// Handles the state machine's PropertyChanged events; only a Connected change leads to a
        /// status recheck.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Connected"))
            {
                StatusCheck();
            }
        }

        private ConcurrentDictionary<string, string> WarningQueues = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Keeps the names of queues that have warnings, keyed by queue id. Any warning sets the
        /// flag, but it is cleared only once no queue has a warning. The tooltip lists the names
        /// sorted, one per line: warnings on B then A give "A\nB".
        /// </summary>
        private void ProcessQueueWarning(bool haswarning, string queueid, string queuename)
        {
            if (haswarning)
            {
                WarningQueues.AddOrUpdate(queueid, queuename, (k, v) => queuename);
                HasQueueWarnings = true;

            }
            else
            {
                WarningQueues.TryRemove(queueid, out _);

                if (!WarningQueues.Any())
                {
                    HasQueueWarnings = false;
                }
            }

            List<string> queueNames = WarningQueues.Values.ToList();

            if (queueNames.Any())
            {
                QueueWarningToolTip = string.Join("\n", queueNames.OrderBy(x => x));
            }
            else
            {
                QueueWarningToolTip = "";
            }

        }


        /// <summary>
        /// Replays the machine's current queues as an INIT event; it does nothing when the list is
        /// null or empty.
        /// </summary>
        private void InitQueues()
        {
            List<QueueData> queues = StateMachine.Queues;
            if (queues != null && queues.Any())
            {
                OnQueuesChanged(this, new QueuesChangedEventArgs(QueueEventType.INIT, queues));
            }

        }




        /// <summary>
        /// Rechecks status on every state event. If the machine's scope differs from the locally
        /// derived one, the matching name is selected on the view's dispatcher; None or an unlisted
        /// scope changes nothing.
        /// </summary>
        private void OnStateChanged(object sender, StateChangedEventArgs e)
        {
            StatusCheck();
            if (e.State.QueueScope != scope)
            {
                switch (e.State.QueueScope)
                {
                    case QueueScope.All:
                        // Both names map to All, so the all-queues name is kept only if it is
                        // already selected; otherwise open-queues is chosen.
                        if ((!String.IsNullOrEmpty(SelectedQueueScope)) && (SelectedQueueScope == QueueLang.AllQueues))
                            QOMV.Dispatcher.Invoke(() => { SelectedQueueScope = QueueLang.AllQueues; });
                        else
                            QOMV.Dispatcher.Invoke(() => { SelectedQueueScope = QueueLang.OpenQueues; });
                        break;
                    case QueueScope.Subscribed:
                        QOMV.Dispatcher.Invoke(() => { SelectedQueueScope = QueueLang.SubscribedQueues; });
                        break;
                    case QueueScope.MyQueues:
                        QOMV.Dispatcher.Invoke(() => { SelectedQueueScope = QueueLang.MyQueues; });
                        break;
                }
                
            }

        }

        /// <summary>
        /// Syncs Connected and LoggedIn from the machine through the dispatcher. A login edge loads
        /// queues, a logout edge clears them, and the status text is refreshed on every call.
        /// </summary>
        private void StatusCheck()
        {
            if (Connected != StateMachine.Connected)
            {
                QOMV.Dispatcher.Invoke(() => Connected = StateMachine.Connected);

            }


            if (StateMachine.IsLoggedIn)
            {
                if (!LoggedIn)
                {
                    // Invoke is synchronous, so LoggedIn is already true when InitQueues runs.
                    // Without that, OnQueuesChanged would ignore the replayed queues.
                    QOMV.Dispatcher.Invoke(() => { LoggedIn = true; });
                    InitQueues();
                }

            }
            else
            {
                if (LoggedIn)
                {
                    QOMV.Dispatcher.Invoke(() => { LoggedIn = false; });
                    ClearQueues();
                }
            }

            SetStatusText();
        }


        /// <summary>
        /// Status priority: disconnected, then not logged in, then no queues, otherwise empty. It
        /// is posted like the queue adds, so it runs after adds already posted, and the empty-list
        /// check counts them.
        /// </summary>
        private void SetStatusText()
        {
            QOMV.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (!Connected)
                {
                    Status = QueueLang.Disconnected;
                }
                else
                {

                    if (!LoggedIn)
                    {
                        Status = QueueLang.NotLoggedIn;
                    }
                    else
                    {

                        if (!Queues.Any())
                        {
                            Status = QueueLang.NoQueues;
                        }
                        else
                        {
                            Status = "";
                        }


                    }
                }
            }));
        }


        /// <summary>
        /// The id set is cleared at once, but clearing the collection is posted to the dispatcher.
        /// </summary>
        private void ClearQueues()
        {
            if(Log.EnableExtendedLog) Log.LogOkLowLevel("QueueOverviewViewModel", $"ClearQueues, Queues.Count = {Queues.Count}");
            QOMV.Dispatcher.BeginInvoke(new Action(() => { Queues.Clear(); }));
            uniqueQueueIds.Clear();
        }

        private void OnQueuesChanged(object sender, QueuesChangedEventArgs e)
        {
            if(Log.EnableExtendedLog) Log.LogOkLowLevel("QueueOverviewViewModel", $"OnQueuesChanged. LoggedIn = {LoggedIn}, EventType = {e.EventType}, e.Queues.Count = {e.Queues.Count}");
            // Queue events are ignored while logged out; any leftover queues are cleared instead.
            if (LoggedIn)
            {
                switch (e.EventType)
                {
                    case QueueEventType.INIT:
                        foreach (QueueData queue in e.Queues)
                        {
                            // HashSet.Add returns false for an id already seen, so each id is
                            // added to the list only once per INIT.
                            if (uniqueQueueIds.Add(queue.Id))
                            {
                                QOMV.Dispatcher.BeginInvoke(new Action(() => { Queues.Add(new QueueModel(StateMachine, QueueFilter, durationTicker, animationTimer, queue, GlobalQueueWarning, QueueLang, config)); }));
                            }
                        }
                        break;
                    case QueueEventType.UPDATE:
                        
                        foreach (QueueData queue in e.Queues)
                        {
                            // A known id updates the existing model, found through
                            // QueueModel.Equals against the incoming QueueData. A new id is added
                            // as a new model.
                            if(!uniqueQueueIds.Add(queue.Id))
                            {
                                QueueModel qm = Queues.FirstOrDefault(x => x.Equals(queue));
                                if (qm != null)
                                {
                                    QOMV.Dispatcher.BeginInvoke(new Action(() => { qm.Update(queue); }));
                                }

                            }
                            else
                            {
                                if(Log.EnableExtendedLog) Log.LogOkLowLevel("QueueOverviewViewModel", "--OnQueuesChanged. Add Queue: " + queue.Name + ", id = " + queue.Id);
                                QOMV.Dispatcher.BeginInvoke(new Action(() => { Queues.Add(new QueueModel(StateMachine, QueueFilter, durationTicker, animationTimer, queue, GlobalQueueWarning, QueueLang, config)); }));
                            }
                        }
                        break;
                    case QueueEventType.CLOSE:
                        foreach (QueueData queue in e.Queues)
                        {
                            // Only known ids are removed. Removal runs synchronously on the
                            // dispatcher, and the queue's warning is withdrawn through the same
                            // delegate so the flag and tooltip drop it.
                            if (uniqueQueueIds.Remove(queue.Id))
                            {
                                QOMV.Dispatcher.Invoke(() =>
                                {
                                    Queues.Remove(Queues.FirstOrDefault(x => x.Equals(queue)));
                                    GlobalQueueWarning(false, queue.Id, queue.Name);
                                });
                            }
                        }
                        break;
                }
                SetStatusText();
            }
            else
            {
                if (Queues.Any())
                {
                    ClearQueues();

                }
            }

        }

        #region ITargetSetter
        /// <summary>
        /// The id this view model registers under with the target manager.
        /// </summary>
        public string TargetSetterId => "QueueOverview";

        public event TargetEvent TargetSet;

        /// <summary>
        /// Clears the selection on the dispatcher, which raises TargetSet with a null queue.
        /// </summary>
        public void ClearTarget()
        {
            QOMV.Dispatcher.Invoke(() =>
            {
                SelectedQueue = null;
            });

        }

        /// <summary>
        /// Fetches fresh QueueData from the machine by the selected queue's id; with no selection,
        /// the target carries null.
        /// </summary>
        private void SetTarget()
        {
            QueueData queue = null;
            if (SelectedQueue != null)
            {
                StateMachine.GetQueue(SelectedQueue.QueueId, out queue);
            }
            TargetSet?.Invoke(this, new Target(queue));
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so the setters above call this
        /// without arguments.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
