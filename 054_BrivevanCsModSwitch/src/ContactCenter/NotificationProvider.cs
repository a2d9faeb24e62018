/*
 * Polls notification text for the agent's current queues and publishes it as lines through
 * NotificationsUpdated. The state machine drives it: logging in loads the queues if none are known
 * and starts the timer, and logging out stops it. A queue subscription change replaces the queue
 * list and refreshes at once. Each refresh, from the timer or those handlers, asks the config
 * object for newline-separated text and raises the event only when the joined text differs from
 * the last text sent.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine;
using System.Linq;
using StateMachine.StateMachineEvents;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class NotificationProvider
    {
        #region FIELDS

        /// <summary>
        /// Supplies notification text for the given queue ids, one notification per line; empty
        /// lines are dropped.
        /// </summary>
        public interface INotificationConfig {
            string GetNotifications(List<string> queuenames);
        }

        public delegate void NotificationsUpdatedHandler(string[] notifications);
        public event NotificationsUpdatedHandler NotificationsUpdated;

        private Timer timer;
        private StateMachine.StateMachine newStateMachine;
        private INotificationConfig notificationConfig;

        private List<QueueData> currentQueues;

        /// <summary>
        /// Last joined text sent, starting empty, so no event fires until some notification exists.
        /// </summary>
        string lastNotifications = "";

        #endregion 

        #region CONSTRUCTORS

        public NotificationProvider( INotificationConfig notificationConfig, StateMachine.StateMachine newStateMachine, int updateSecs )
        {
            this.newStateMachine = newStateMachine;
            this.notificationConfig = notificationConfig;
            currentQueues = new List<QueueData>();

            // updateSecs is converted to milliseconds; System.Timers.Timer rejects an interval of
            // zero or less.
            timer = new Timer( updateSecs * 1000 );
            timer.Elapsed += WorkerWrapper.PrepareTimerElapsed( new ElapsedEventHandler( timer_Elapsed ) );

            newStateMachine.SubscribedQueuesChanged += new EventHandler<SubscribedQueuesChangedEventArgs>( OnQueueSubChanged );
            newStateMachine.StateChanged += new EventHandler<StateChangedEventArgs>( OnStateChanged );
        }

        #endregion

        #region STATEMACHINE-EVENTHANDLERS

        /// <summary>
        /// State machine state listener; Listens to login/logout events
        /// </summary>
        void OnStateChanged(object sender, StateChangedEventArgs e) {
            if (e.State.LoggedIn) {
                // Queues are fetched only when the state machine has none, and the callback starts
                // polling only if the request succeeds.
                if (!newStateMachine.MyCurrentQueues.Any()) {
                    newStateMachine.GetMyCurrentQueues(

                        delegate(GateKeeperResult result, QueuesAdded queues) {
                            if (result.Ok) {
                                currentQueues = queues.Queues;
                                UpdateNotifications();
                                Start();
                            }
                        }

                    );
                }
            } else {
                Stop();
            }
        }

        /// <summary>
        /// Subscribed queue state listener; Updates notification queue
        /// </summary>
        private void OnQueueSubChanged( object sender, SubscribedQueuesChangedEventArgs e )
        {
            // Stopping before the refresh and restarting afterwards makes the next timed poll come
            // a full interval after this one.
            Stop();
            currentQueues = e.MyCurrentQueues;
            UpdateNotifications();
            Start();
        }

        #endregion

        #region TIMER HANDLER

        /// <summary>
        /// Timer handler; Updates notifications
        /// </summary>
        private void timer_Elapsed( object sender, ElapsedEventArgs e )
        {
            UpdateNotifications();
        }

        #endregion

        #region UPDATE STUFF

        /// <summary>
        /// Updates notifications synchronously
        /// </summary>
        public void UpdateNotifications()
        {
            System.Text.StringBuilder allNotifications = new System.Text.StringBuilder();

            bool isFirst = true;

            foreach (string not in GetNotifications()) {
                if (!string.IsNullOrEmpty(not)) {
                    if (!isFirst)
                        allNotifications.Append("\n");

                    isFirst = false;

                    allNotifications.Append(not);

                }
            }

            // For example, config text "a\n\nb" yields a and b, joined as "a\nb"; if that differs
            // from the last text, listeners get {"a", "b"}. When all notifications vanish, the
            // joined text is empty and Split gives one empty string.
            if (allNotifications.ToString() != lastNotifications) {
                lastNotifications = allNotifications.ToString();
                OnNotificationsUpdated(lastNotifications.Split('\n'));
            }
        }

        private IEnumerable<string> GetNotifications() {
            List<string> queuenames = currentQueues.Select(sub => sub.Id).ToList();
            // With no queues the config is never asked and the result is empty.
            if (queuenames.Count > 0) {
                string notifications = notificationConfig.GetNotifications(queuenames);
                foreach (string n in notifications.Split('\n')) {
                    if (!string.IsNullOrEmpty(n)) yield return n;
                }
            }
        }

        /// <summary>
        /// Invokes the NotificationsUpdated event
        /// </summary>
        private void OnNotificationsUpdated(string[] notifications)
        {
            if (NotificationsUpdated != null)
                NotificationsUpdated(notifications);
        }

        #endregion
        #region METHODS
        public void Start()
        {
            timer.Start();
        }
        public void Stop()
        {
            timer.Stop();
        }
        #endregion
    }
}
