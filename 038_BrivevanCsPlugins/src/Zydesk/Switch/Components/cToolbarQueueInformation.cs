/*
 * Keeps two status bar labels on the main form current: receptionists counted as active out of all
 * listed users, and the sum of switch channels in the own user's subscribed queues. Init reads
 * localized prefixes, registers both labels, fills them once, and then subscribes to events.
 * Changes to the user grid and switch user updates refresh the receptionist label. Queue link
 * changes refresh the calls label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cToolbarQueueInformation : FeatureComponent<cToolbarQueueInformation>
	{
		private IZydeskForm mainform;		
		private LabelWrapper receptionistsLabel;
		private LabelWrapper callsLabel;
		private IConnectionManager connectionManager;
        private IQueueManager queueManager;
        private UserViewWindow userView;
        /// <summary>
        /// Defaults that Init replaces with language entries; each keeps a trailing space before
        /// the value.
        /// </summary>
        private string callsText = "Calls: ";
        private string receptionistsText = "Active receptionists: ";

        public cToolbarQueueInformation()
			: base(FeatureLicense.FeatureSwitchOperator)
		{
            RequireFeatureComponent<IZydeskForm, App.Zydesk.Features.MainForm.Components.cIZydeskForm>();
			RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireFeatureComponent<UserViewWindow, cUserViewWindow>();
            RequireBackendComponent<App.Zydesk.Features.Language.Config.LanguageConfig, cLanguageConfig>();
        }

		protected override void Init(out cToolbarQueueInformation data)
		{
            var lang = GetArgument<App.Zydesk.Features.Language.Config.LanguageConfig>();
            this.callsText = lang.EntryString(LanguageIdentifiers.Calls, "Calls:") + " ";
            this.receptionistsText = lang.EntryString(LanguageIdentifiers.ActiveReceptionists, "Active agents:") + " ";

            data = this;
			this.mainform = GetArgument<IZydeskForm>();
            // The keys name the labels on the main form; both labels are written only through the
            // Update methods below.
            this.receptionistsLabel = this.mainform.RegisterStatusLabel("switch_receptionists");
            this.callsLabel = this.mainform.RegisterStatusLabel("switch_calls");

            this.userView = GetArgument<UserViewWindow>();
            this.connectionManager = GetArgument<IStateMachine>().ConnectionManager;
            this.queueManager = connectionManager.StateMachine.QueueManager;

            // Fill the labels once before subscribing, so they show values before any event
            // arrives.
            this.UpdateReceptionists();
            this.UpdateCalls();

            // Update after new user list is received
            this.userView.UserView.GridSource.CollectionChanged += this.GridSource_CollectionChanged;

            // Update after user added or changed
            connectionManager.SwitchUserUpdated += this.connectionManager_SwitchUserUpdated;			

            // Update after queue changes
            queueManager.SwitchChannelQueueLinksChanged += this.queueManager_SwitchChannelQueueLinksChanged;
        }

        private void GridSource_CollectionChanged(object sender, EventArgs e)
        {
            this.UpdateReceptionists();
        }

        private void connectionManager_SwitchUserUpdated(object sender, SwitchUserEventArgs e)
        {
            this.UpdateReceptionists();
        }

        /// <summary>
        /// Counts users whose State is Available, InCall or AfterCall and whose WorkState is Active
        /// or Break; for example, 3 such users among 5 rows shows the prefix followed by "3/5".
        /// </summary>
        private void UpdateReceptionists()
        {
            // Despite its name, this counts receptionists, not calls.
            int calls = 0;
	        
            // Make copy of live collection while enumerating
            var users = new List<SwitchUser>(this.userView.UserView.GridSource.Collection);

            foreach (SwitchUser user in users)
			{
				if (user == null)
					continue;

				if((user.State == SwitchUserState.Available || user.State == SwitchUserState.InCall || user.State == SwitchUserState.AfterCall) &&
					(user.WorkState == SwitchUserWorkState.Active || user.WorkState == SwitchUserWorkState.Break))
				{
					calls++;
				}
			}
            
            // The denominator is read from the live collection after the loop.
            this.receptionistsLabel.Text = this.receptionistsText + calls + "/" + this.userView.UserView.GridSource.Count;
        }

        private void queueManager_SwitchChannelQueueLinksChanged(object sender, EventArgs e)
        {
            this.UpdateCalls();
        }

        /// <summary>
        /// With no subscribed queues, the label shows 0.
        /// </summary>
        private void UpdateCalls()
        {
            // Calculate the number of calls in all subscribed queues for the user
		    var queues = connectionManager.OwnUser.SubscribedQueues;
		    int count = 0;
		    foreach (var q in queues)
		    {
		        // Each queue adds its channel count as reported by the queue manager.
		        count += queueManager.GetSwitchChannelsCount(q.SwitchQueue);
		    }

            this.callsLabel.Text = this.callsText + count;
        }
    }
}
