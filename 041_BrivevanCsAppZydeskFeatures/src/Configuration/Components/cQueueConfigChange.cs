/*
 * Watches queue and user configuration events from the presence data provider and tells
 * QueueConfigChange when the logged-in user is affected. With a contact or service center module
 * licensed, Init subscribes to four "config" ids and renews this whenever the connection state
 * changes. Each event is parsed on its own thread: the handler checks the XML, drops personal
 * queues and events stamped before startup, matches the own user and starts one of four two-second
 * one-shot timers. Timer callbacks build localized texts and call QueueConfigChange;
 * HandleQueueChange passes queue names and info to its timer through shared fields.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Xml;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.User.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration.Components
{
    public class cQueueConfigChange : FeatureComponent<QueueConfigChange>, PresenceSubscriber
    {
        /// <summary>
        /// Category name passed to every log call of this component.
        /// </summary>
        private const string logId = "QueueConfigChange";

        /// <summary>
        /// Subscription type given to Subscribe and Unsubscribe and exposed through Type; the four
        /// ids below are the event ids eventReceived compares against.
        /// </summary>
        private const string ZyGoType = "config";
        private const string ZyGoQueueUsersId = "queues.users";
        private const string ZyGoQueueGeneralId = "queues.general";
        private const string ZyGoQueuesId = "queues";
        private const string ZyGoUsersId = "users";

        /// <summary>
        /// Set when a handler thread is started for the matching id and cleared in that handler's
        /// finally block, so further events of the same id are dropped while one is being
        /// processed.
        /// </summary>
        private bool userQueueChangeMessageShown = false;
        private bool generalQueueChangeMessageShown = false;
        private bool queueChangeMessageShown = false;

        /// <summary>
        /// Set at the end of Init; every handler ignores events whose timestamp is earlier.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// One-shot timers, each firing once two seconds after Start and leading to one kind of
        /// notification.
        /// </summary>
        private System.Timers.Timer userQueueChangeTimer;
        private System.Timers.Timer generalQueueChangeTimer;
        private System.Timers.Timer queueChangeTimer;
        private System.Timers.Timer userAdminPortalChangeTimer;
        /// <summary>
        /// Assigned only when a contact or service center module is licensed; otherwise it stays
        /// null and this component receives no events.
        /// </summary>
        private PresenceDataProvider dataProvider;
        private UserBaseProvider userBaseProvider;
        private QueueConfigChange queueConfigChange;
        private LanguageConfig langconf;
        private SQLPhoneSettings sqlPhoneSettings;

        /// <summary>
        /// Comma-separated names of changed queues that contain the own user, written by
        /// HandleQueueChange and read by QueueChangeTimer_Elapsed on another thread.
        /// </summary>
        private string queuesChanged = "";
        /// <summary>
        /// Info text of the last queues event, likewise shared between HandleQueueChange and
        /// QueueChangeTimer_Elapsed.
        /// </summary>
        private string info = "";

        /// <summary>
        /// Passes the Time and CallAction licenses to the base feature component and declares the
        /// components Init later fetches with GetArgument.
        /// </summary>
        public cQueueConfigChange()
            : base(new FeatureLicense[] { FeatureLicense.Time, FeatureLicense.CallAction })
		{
			RequireBackendComponent<LanguageConfig, Features.Language.Components.cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<UserBaseProvider, User.Components.cUserBaseProvider>();
            RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            RequireSetupComponent<SQLPhoneSettings, cSQLPhoneSettings>();
		}

		/// <summary>
		/// Creates the QueueConfigChange exposed as this component's data and keeps it for the
		/// timer callbacks, then wires up the provider and the timers.
		/// </summary>
		protected override void  Init(out QueueConfigChange data)
		{
			langconf = GetArgument<LanguageConfig>();

			data = new QueueConfigChange();
			queueConfigChange = data;

			userBaseProvider = GetArgument<UserBaseProvider>();

            sqlPhoneSettings = GetArgument<SQLPhoneSettings>();

            if (GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ContactCenter_Target) ||
                GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.ServiceCenter_Target))
            {
                dataProvider = GetArgument<PresenceDataProvider>();
                // Registration makes eventReceived the callback; the subscription call right after
                // covers a provider that is already connected, and the event handler repeats it on
                // every connection change.
                dataProvider.RegisterSubscriber(this);
                this.DoSubscribtionToDataprovider();
                this.dataProvider.IsConnectedChanged += new EventHandler(DataProvider_IsConnectedChanged);
            }
            

            // AutoReset false makes each timer fire once per Start instead of every 2000 ms.
            userQueueChangeTimer = new System.Timers.Timer();
            userQueueChangeTimer.Interval = 2000;
            userQueueChangeTimer.AutoReset = false;
            userQueueChangeTimer.Elapsed += new ElapsedEventHandler(UserQueueChangeTimer_Elapsed);

            generalQueueChangeTimer = new System.Timers.Timer();
            generalQueueChangeTimer.Interval = 2000;
            generalQueueChangeTimer.AutoReset = false;
            generalQueueChangeTimer.Elapsed += new ElapsedEventHandler(GeneralQueueChangeTimer_Elapsed);

            queueChangeTimer = new System.Timers.Timer();
            queueChangeTimer.Interval = 2000;
            queueChangeTimer.AutoReset = false;
            queueChangeTimer.Elapsed += new ElapsedEventHandler(QueueChangeTimer_Elapsed);

            userAdminPortalChangeTimer = new System.Timers.Timer();
            userAdminPortalChangeTimer.Interval = 2000;
            userAdminPortalChangeTimer.AutoReset = false;
            userAdminPortalChangeTimer.Elapsed += new ElapsedEventHandler(UserAdminPortalChangeTimer_Elapsed);

            startTime = DateTime.Now;
		}

        // subscribe/unsubscribe to events from dataprovider
        private void DoSubscribtionToDataprovider()
        {
            if (this.dataProvider.IsConnected)   // connected, subscribe to events
            {
                Log.LogOkLowLevel(logId, "SubScribe to DataProvider (ZyGo)", null);
                this.dataProvider.Subscribe(ZyGoType, ZyGoQueueUsersId);
                this.dataProvider.Subscribe(ZyGoType, ZyGoQueueGeneralId);
                this.dataProvider.Subscribe(ZyGoType, ZyGoQueuesId);
                this.dataProvider.Subscribe(ZyGoType, ZyGoUsersId);
            }
            else               // not connected, unsubscribe to events
            {
                Log.LogOkLowLevel(logId, "UnsubScribe to DataProvider (ZyGo)", null);
                this.dataProvider.Unsubscribe(ZyGoType, ZyGoQueueUsersId);
                this.dataProvider.Unsubscribe(ZyGoType, ZyGoQueueGeneralId);
                this.dataProvider.Unsubscribe(ZyGoType, ZyGoQueuesId);
                this.dataProvider.Unsubscribe(ZyGoType, ZyGoUsersId);
            }
        }
        /// <summary>
        /// Re-runs the subscription logic so the ids are subscribed again after a reconnect and
        /// unsubscribed on disconnect.
        /// </summary>
        private void DataProvider_IsConnectedChanged(object sender, EventArgs e)
        {
            this.DoSubscribtionToDataprovider();
        }

        /// <summary>
        /// Part of PresenceSubscriber; reports the "config" type this subscriber handles.
        /// </summary>
        public string Type { get { return ZyGoType; } }

        /// <summary>
        /// Called by the provider; each handler runs on a new named thread so the callback returns
        /// without waiting for XML parsing. For the three queue ids the guard flag is set before
        /// the thread starts, so an event arriving while its handler still runs is dropped, not
        /// queued.
        /// </summary>
        void PresenceSubscriber.eventReceived(string id, string cmdstr)
        {
			if (id == ZyGoQueueUsersId && !userQueueChangeMessageShown)
			{
                Log.LogOkLowLevel(logId, String.Format("Receive queue changes from ZyGo: ZyGoQueueUsersId"), null);
                userQueueChangeMessageShown = true;
                Thread eventThread = new Thread(() => this.HandleUserQueueChange(cmdstr));
                eventThread.Name = "ZyGoQueueUsersId";
                eventThread.Start();
			}
			else if (id == ZyGoQueueGeneralId && !generalQueueChangeMessageShown)
			{
                Log.LogOkLowLevel(logId, String.Format("Receive queue changes from ZyGo: ZyGoQueueGeneralId"), null);
                generalQueueChangeMessageShown = true;
                Thread eventThread = new Thread(() => this.HandleGeneralQueueChange(cmdstr));
                eventThread.Name = "ZyGoQueueGeneralId";
                eventThread.Start();
			}
			else if (id == ZyGoQueuesId && !queueChangeMessageShown)
			{
                Log.LogOkLowLevel(logId, String.Format("Receive queue changes from ZyGo: ZyGoQueuesId"), null);
                queueChangeMessageShown = true;
                Thread eventThread = new Thread(() => this.HandleQueueChange(cmdstr));
                eventThread.Name = "ZyGoQueuesId";
                eventThread.Start();
			}
			else if (id == ZyGoUsersId)
			{
                // The users id has no guard flag, so every users event starts its own thread even
                // while an earlier one is still running.
                Log.LogOkLowLevel(logId, String.Format("Receive user changes from ZyGo: ZyGoUsersId"), null);
                Thread eventThread = new Thread(() => this.HandleUserAdminPortalChange(cmdstr));
                eventThread.Name = "ZyGoUsersId";
                eventThread.Start();
            }
        }

        /// <summary>
        /// Looks up the localized text and header with English fallbacks; the overload with text is
        /// used only while QueueConfigChange reports that its user-change message box has not been
        /// shown yet.
        /// </summary>
        private void UserQueueChangeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            string message = langconf.EntryString(LanguageIdentifiers.switch_queues_changed_message, "Your queues have been changed. The application will be updated.");
            string notifierHeader = langconf.EntryString(LanguageIdentifiers.switch_queues_changed_header, "Queues changed");

            if (!queueConfigChange.UserChangeMessageBoxShown)
            {
                queueConfigChange.HandleUserQueueChange(message, notifierHeader);
            }
            else
            {
                queueConfigChange.HandleUserQueueChange();
            }
        }

        private void UserAdminPortalChangeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Phone settings are re-read first, then QueueConfigChange is notified of the change.
            this.sqlPhoneSettings.ReReadPhones();

            queueConfigChange.HandleUserAdminPortalChange();
        }

        /// <summary>
        /// Returns the text after the first "CN=" up to the nearest following comma or slash, or ""
        /// when there is no "CN=" or an exception occurs. Example: "CN=agent1,OU=sales" gives index
        /// 3 and the comma at 9, so Substring(3, 6) yields "agent1".
        /// </summary>
        private string ExtractNameFromDn(string dn)
        {
            int index;
            int commaIdx;
            int slashIdx;
            int enddn;
            try
            {
                index = dn.IndexOf(@"CN=");
                if (index > -1)
                {
                    index = index + 3;
                    commaIdx = dn.IndexOf(',', index);
                    slashIdx = dn.IndexOf('/', index);
                    // Used when neither a comma nor a slash follows the name.
                    enddn = dn.Length - 1;

                    // A separator found after "CN=" has an index of at least 3, so the checks
                    // against 0 only tell found from not found (-1).
                    if ((commaIdx > 0) && (slashIdx < 0))
                    {
                        enddn = commaIdx;
                    }
                    else if ((commaIdx < 0) && (slashIdx > 0))
                    {
                        enddn = slashIdx;
                    }
                    else if ((commaIdx > 0) && (slashIdx > 0))
                    {
                        enddn = Math.Min(commaIdx, slashIdx);
                    }

                    return dn.Substring(index, enddn - index);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                // should not happend!
                Log.LogExceptionLowLevel(logId, $"ExtractNameFromDn, dn = {dn} Error = ", ex, null);
                return "";
            }
        }

        /// <summary>
        /// Runs on an event thread: parses the queue-users event and, if any listed name is part of
        /// the own user's DN, starts userQueueChangeTimer. Returns early on empty input or when the
        /// timestamp or info node is missing.
        /// </summary>
        private void HandleUserQueueChange(string cmdstr)
        {
            try
            {
                // Empty input is skipped; null input throws here and is logged by the catch block.
                if (cmdstr.Length == 0)
                {
                    return;
                }

                bool queuesChanged = false;
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced in the event are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(cmdstr);

                XmlNode timestampNode = doc.SelectSingleNode("/config/timestamp");
                if (timestampNode == null)
                {
                    return;
                }
                XmlNode infoNode = doc.SelectSingleNode("/config/info");
                if (infoNode == null)
                {
                    return;
                }
                string info = infoNode.InnerText;

                XmlNode typeNode = doc.SelectSingleNode("/config/type");
                if (typeNode != null)
                {
                    string type = typeNode.InnerText;
                    // Personal voice queues are not reported to the user.
                    if (type == "voicepersonal")
                    {
                        Log.LogOkLowLevel(logId, $"HandleUserQueueChange: Personal queue changed.", null);
                        return;
                    }
                }
                // Underscores become spaces before DateTime.Parse, which uses the current culture;
                // a value that still cannot be parsed throws and ends in the catch block.
                DateTime timestamp = DateTime.Parse(timestampNode.InnerText.Replace('_', ' '));
                // Garbage_in_garbage_out: Ignore messages before program start.
                if (timestamp < startTime)
                {
                    return;
                }
                // Relative path evaluated from the document node, so it matches user elements
                // under the root config element.
                XmlNodeList userList = doc.SelectNodes(@"config/users/user");
                for (int i = 0; i < userList.Count; i++)
                {
                    XmlNode user = userList[i];

                    // in ZyGo < 8.8.0 the full dn is returned
                    // in ZyGo >= 8.8.0 CN= is extracted and only the name is returned
                    string userdn = ExtractNameFromDn(user.InnerText);

                    // compare with OwnUser.Dn
                    if (!String.IsNullOrEmpty(userdn)
                        && userBaseProvider.OwnUser.Dn.Contains(userdn))
                    {
                        // The match is a substring test of the extracted name against OwnUser.Dn;
                        // the first hit is enough and ends the loop.
                        queuesChanged = true;
                        break;
                    }
                }
                if (queuesChanged)
                {
                    Log.LogOkLowLevel(logId, $"HandleUserQueueChange: Detected queue change for user {userBaseProvider.OwnUser.DisplayName}", null);
                    // The timer delays the notification by two seconds and runs it on a
                    // thread-pool thread.
                    userQueueChangeTimer.Start();
                }
            }
            catch (Exception ex)
            {
                userQueueChangeMessageShown = false;
                Log.LogExceptionLowLevel(logId, $"HandleUserQueueChange failed! cmdstr = {cmdstr}", ex, null);
            }
            finally
            {
                // Clearing the flag here lets eventReceived accept the next queue-users event on
                // every exit path, including the early returns.
                userQueueChangeMessageShown = false;
            }
        }


        /// <summary>
        /// Forwards to QueueConfigChange.HandleGeneralQueueChange, which gets no text from this
        /// component.
        /// </summary>
        private void GeneralQueueChangeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            string message = langconf.EntryString(LanguageIdentifiers.switch_queues_general_changed_message, "Your general queue settings have been changed. The application will be updated.");
            string notifierHeader = langconf.EntryString(LanguageIdentifiers.switch_queues_general_changed_header, "General queue settings changed");

            queueConfigChange.HandleGeneralQueueChange();
        }

        /// <summary>
        /// Checks is general queue has been set/changed in ZyDesk.he event only has a message if the general queue configuration of the current user has been changed.
        /// </summary>
        /// <param name="cmdstr"></param>
        private void HandleGeneralQueueChange(string cmdstr)
        {
            // Unlike the user handler, this one does no user matching: any well-formed,
            // non-personal event stamped after startup starts generalQueueChangeTimer.
            try
            {
                if (cmdstr.Length == 0)
                {
                    return;
                }

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(cmdstr);

                XmlNode timestampNode = doc.SelectSingleNode("/config/timestamp");
                if (timestampNode == null)
                {
                    return;
                }
                XmlNode infoNode = doc.SelectSingleNode("/config/info");
                if (infoNode == null)
                {
                    return;
                }
                string info = infoNode.InnerText;

                XmlNode typeNode = doc.SelectSingleNode("/config/type");
                if (typeNode != null)
                {
                    string type = typeNode.InnerText;
                    if (type == "voicepersonal")
                    {
                        Log.LogOkLowLevel(logId, $"HandleGeneralQueueChange: Personal queue changed.", null);
                        return;
                    }
                }
                DateTime timestamp = DateTime.Parse(timestampNode.InnerText.Replace('_', ' '));
                // Garbage_in_garbage_out: Ignore messages before program start.
                if (timestamp < startTime)
                {
                    return;
                }

                Log.LogOkLowLevel(logId, $"HandleGeneralQueueChange", null);
                generalQueueChangeTimer.Start();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, $"HandleGeneralQueuechange failed! cmdstr = {cmdstr}", ex, null);
            }
            finally
            {
                // Only the finally block clears the flag, which covers every return and the
                // exception path.
                generalQueueChangeMessageShown = false;
            }
        }

        /// <summary>
        /// Builds a message listing the changed queues and the event's info. The list is cut to 100
        /// characters: a 40-character list is shown whole, a 150-character one as its first 100
        /// characters plus "...". Lines are joined with "\n".
        /// </summary>
        private void QueueChangeTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            int queueLength = 100;
            string queueString = "";
            if (queuesChanged.Length < queueLength)
            {
                queueString = queuesChanged;
            }
            else
            {
                queueString = queuesChanged.Substring(0, queueLength) + "...";
            }

            string message = langconf.EntryString(LanguageIdentifiers.switch_queues_changed_following_queues_changed, "The following queues have been changed:") + "\n";
            message += queueString + "\n";
            message += "(" + info + ")\n";
            message += langconf.EntryString(LanguageIdentifiers.switch_queues_changed_application_updated, "The application will be updated");
            string notifierHeader = langconf.EntryString(LanguageIdentifiers.switch_queues_changed_header, "Queues changed");


            // QueueConfigChange's GeneralChangeMessageBoxShown decides which overload runs: with
            // text while it is false, without text once it is true.
            if (!queueConfigChange.GeneralChangeMessageBoxShown)
            {
                queueConfigChange.HandleUserQueueChange(message, notifierHeader);
            }
            else
            {
                queueConfigChange.HandleUserQueueChange();
            }
        }

        /// <summary>
        /// Checks if queue configuration on users queue has been changed, or general queue settings has been changed (queue members).
        /// </summary>
        /// <param name="cmdstr"></param>
		private void HandleQueueChange(string cmdstr)
		{
            // Parses a queues event and picks a timer. The timestamp, category and info nodes are
            // required; a missing type node only logs a warning.
            try
            {
                if (cmdstr.Length == 0)
                {
                    return;
                }
                bool queueChangeDetected = false;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(cmdstr);

                XmlNode timestampNode = doc.SelectSingleNode("/config/timestamp");
                if (timestampNode == null)
                {
                    return;
                }
                XmlNode categoryNode = doc.SelectSingleNode("/config/category");
                if (categoryNode == null)
                {
                    return;
                }
                string category = categoryNode.InnerText;

                XmlNode infoNode = doc.SelectSingleNode("/config/info");
                if (infoNode == null)
                {
                    return;
                }
                // Written to the shared field so QueueChangeTimer_Elapsed can show it in the
                // message.
                info = infoNode.InnerText;

                // Placeholder shown in the log when the event has no type node.
                string queueType = "N.A.";
                XmlNode typeNode = doc.SelectSingleNode("/config/type");
                if (typeNode != null)
                {
                    queueType = typeNode.InnerText;
                    if (queueType == "voicepersonal")  // Filter away all personal queues!
                    {
                        Log.LogOkLowLevel(logId, "HandleQueueChange: Personal queue changed.", null);
                        return;
                    }
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "HandleQueueChange: queue type missing.", null);
                }

                DateTime timestamp = DateTime.Parse(timestampNode.InnerText.Replace('_', ' '));
                // Garbage_in_garbage_out: Ignore messages before program start.
                if (timestamp < startTime)
                {
                    return;
                }

                // Reset before scanning so the list holds only queues from this event.
                queuesChanged = "";
                // Declared outside the loop, so a queue without a queueid node keeps the id of an
                // earlier queue.
                string queueid = "";
                XmlNodeList queuesList = doc.SelectNodes(@"config/queues");
                for (int i = 0; i < queuesList.Count; i++)
                {
                    XmlNode user = queuesList[i];

                    string queuename = "";
                    XmlNode nameNode = user.SelectSingleNode(@"name");
                    if (nameNode != null)
                    {
                        queuename = nameNode.InnerText;
                    }

                    XmlNode queueidNode = user.SelectSingleNode(@"queueid");
                    if (queueidNode != null)
                    {
                        queueid = queueidNode.InnerText;
                    }

                    XmlNodeList usersList = user.SelectNodes(@"users/user");
                    if (usersList.Count > 0)
                    {
                        for (int j = 0; j < usersList.Count; j++)
                        {
                            XmlNode userListuser = usersList[j];
                            // A queue counts for the user when any member text contains the own
                            // DisplayName; its name is appended once and the member scan stops.
                            string queuedUser = userListuser.InnerText;

                            // Is this user a member of the queue group
                            if (queuedUser.Contains(userBaseProvider.OwnUser.DisplayName))
                            {
                                if (queuesChanged.Length > 0)
                                {
                                    queuesChanged += ", ";
                                }
                                queuesChanged += queuename;
                                queueChangeDetected = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A queue without members is decided by its queueid alone, and this
                        // assignment replaces any result from earlier queues.
                        queueChangeDetected = !String.IsNullOrEmpty(queueid);
                    }
                }
                if (queueChangeDetected)
                {
                    Log.LogOkLowLevel(logId, $"HandleQueueChange: {info}, Category: {category}, Queue type = {queueType}, Queues changed:  {(queuesChanged.Length > 0 ? queuesChanged : "Users subscribing on queue(s) not informed from ZyGo")}", null);
                    // For added or deleted queues, a non-empty name list starts the timer that
                    // lists queue names; otherwise the plain user-change timer runs. Other
                    // categories use the queue timer when a queueid was seen, else the
                    // general-settings timer. Example: category "changed", a queue with no members
                    // and queueid "12" starts queueChangeTimer with an empty name list.
                    if (category == "added" || category == "deleted")
                    {
                        // Update required. (New queue created or removed).
                        if (queuesChanged.Length > 0)
                        {
                            queueChangeTimer.Start();
                        }
                        else
                        {
                            userQueueChangeTimer.Start();
                        }
                    }
                    else
                    {
                        // general queue
                        if (!String.IsNullOrEmpty(queueid))
                        {
                            queueChangeTimer.Start();
                        }
                        else
                        {
                            generalQueueChangeTimer.Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                queueChangeMessageShown = false;
                Log.LogExceptionLowLevel(logId, $"HandleQueueChange failed! cmdstr = {cmdstr}", ex, null);
            }
            finally
            {
                // Cleared on every exit so the next queues event is accepted.
                queueChangeMessageShown = false;
            }
        }


        /// <summary>
        /// Checks if users/dns have been changed on a queue (from a users group adminstration portal)
        /// </summary>
        /// <param name="cmdstr"></param>
        private void HandleUserAdminPortalChange(string cmdstr)
        {
            // Parses a users event: the own user is affected only when a dn element's full text
            // equals OwnUser.Dn, and a match starts userAdminPortalChangeTimer.
            try
            {
                if (cmdstr.Length == 0)
                {
                    return;
                }

                bool queuesChanged = false;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(cmdstr);

                XmlNode timestampNode = doc.SelectSingleNode("/config/timestamp");
                if (timestampNode == null)
                {
                    return;
                }
                XmlNode infoNode = doc.SelectSingleNode("/config/info");
                if (infoNode == null)
                {
                    return;
                }
                string info = infoNode.InnerText;

                DateTime timestamp = DateTime.Parse(timestampNode.InnerText.Replace('_', ' '));
                // Garbage_in_garbage_out: Ignore messages before program start.
                if (timestamp < startTime)
                {
                    return;
                }
                XmlNodeList dnList = doc.SelectNodes(@"config/users/dn");
                for (int i = 0; i < dnList.Count; i++)
                {
                    XmlNode user = dnList[i];

                    // in ZyGo <= 8.8.0 the full dn is returned
                    // in ZyGo >= 8.8.0 CN= is extracted and only the name is returned
                    string userdn = ExtractNameFromDn(user.InnerText);
                    // The extracted name only gates the check, since the text must contain "CN=";
                    // the comparison itself uses the full element text.
                    string username = user.InnerText;

                    // compare with OwnUser.Dn
                    if (!String.IsNullOrEmpty(userdn)
                        && userBaseProvider.OwnUser.Dn.Equals(username))
                    {
                        queuesChanged = true;
                        break;
                    }
                }
                if (queuesChanged)
                {
                    Log.LogOkLowLevel(logId, $"HandleUserAdminPortalChange: Detected queue change for user {userBaseProvider.OwnUser.DisplayName}", null);
                    // The timer callback re-reads phone settings and then notifies
                    // QueueConfigChange.
                    userAdminPortalChangeTimer.Start();
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, $"HandleUserAdminPortalChange failed! cmdstr = {cmdstr}", ex, null);
            }
            finally
            {
            }
        }
	}
}
