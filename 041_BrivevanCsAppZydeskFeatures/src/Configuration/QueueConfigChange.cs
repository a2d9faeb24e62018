/*
 * Relays queue and user-setting change notifications to subscribers through three events, each
 * raised with EventArgs.Empty after a low-level log line. Every public Handle method calls a
 * private On method that raises only when the event has subscribers, so with none nothing is
 * logged either. The two message-box flags are plain state that callers set and read; nothing here
 * changes them.
 */
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	public class QueueConfigChange
	{
        private const string logId = "QueueConfigChange";

        /// <summary>
        /// Both flags start false and change only through their properties.
        /// </summary>
        private bool generalChangeMessageBoxShown = false;
        private bool userChangeMessageBoxShown = false;

        public event EventHandler QueueChanged;
        public event EventHandler QueueGeneralChanged;
        public event System.EventHandler UserAdminPortalChanged;

        public bool GeneralChangeMessageBoxShown
        {
            get { return generalChangeMessageBoxShown; }
            set { generalChangeMessageBoxShown = value; }
        }

        public bool UserChangeMessageBoxShown
        {
            get { return userChangeMessageBoxShown; }
            set { userChangeMessageBoxShown = value; }
        }

        private void OnQueueChanged()
        {
            if (QueueChanged != null)
            {
                Log.LogOkLowLevel(logId, "QueueChanged event raised. Queues should be updated in ZyDesk");
                QueueChanged(this, EventArgs.Empty);
            }
        }

        public void HandleUserAdminPortalChange()
        {
            OnUserAdminPortalChanged();
        }

        private void OnUserAdminPortalChanged()
        {
            if (UserAdminPortalChanged != null)
            {
                Log.LogOkLowLevel(logId, "UserAdminPortalChanged event raised. User settings should be updated in ZyDesk");
                UserAdminPortalChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// message and header are not used; this overload raises QueueChanged exactly like the
        /// parameterless one.
        /// </summary>
        public void HandleUserQueueChange(string message, string header)
        {
            
            OnQueueChanged();
        }

        public void HandleUserQueueChange()
        {

            OnQueueChanged();
        }

        private void OnQueueGeneralChanged()
        {
            if (QueueGeneralChanged != null)
            {
                Log.LogOkLowLevel(logId, "QueueGeneralChanged event raised. Queues should be updated in ZyDesk");
                QueueGeneralChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// message and header are not used here either; both overloads raise QueueGeneralChanged
        /// the same way.
        /// </summary>
        public void HandleGeneralQueueChange(string message, string header)
        {
            
            OnQueueGeneralChanged();
        }

        public void HandleGeneralQueueChange()
        {

            OnQueueGeneralChanged();
        }
		
	}
}
