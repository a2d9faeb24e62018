/*
 * Debounces selection changes in the user column before showing the selected user's details. Each
 * SelectedChanged counts a request and restarts a one-shot 500 ms timer. When the timer fires, the
 * count is logged if it is above one and then reset. The column's last selected user is then
 * shown, marshalled onto the details control's thread through BeginInvoke when that is required.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using System;
using System.Timers;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
	internal class cUserDetailsClick : FeatureComponent<cUserDetailsClick>
	{
        private const string logId = "UserDetailsClick";

        private UserDetails userdetails;
		private ZUserColumn userColumn;
		private Timer timer;

		private BeginShowHandler beginshowinvoker;

		public cUserDetailsClick()
			: base(FeatureLicense.Time)
		{
			RequireFeatureComponent<ZUserColumn, cZUserColumn>();
			RequireFeatureComponent<UserDetails, cUserDetails>();
		}

		protected override void Init(out cUserDetailsClick data)
		{
			data = this;
			beginshowinvoker = new BeginShowHandler(BeginShow);
			timer = new Timer();
			timer.AutoReset = false;
			timer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(timer_Elapsed));
			timer.Interval = 500;
			userColumn = GetArgument<ZUserColumn>();
			userColumn.SelectedChanged += new EventHandler(userColumn_SelectedChanged);
			userdetails = GetArgument<UserDetails>();
		}

        int updateRequests = 0;
		void userColumn_SelectedChanged(object sender, EventArgs e)
		{
			// The argument is ignored; the user shown is read from LastSelected when the timer
			// fires, so only the final selection of a burst is displayed.
			RequestBeginShow(null);
		}

		void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			if (updateRequests > 1)
				Log.LogOkLowLevel(logId, string.Format("timer_Elapsed, UpdateRequests = {0}", updateRequests));
			updateRequests = 0;
			timer.Stop();
			BeginShow(userColumn.LastSelected);
		}

		private void RequestBeginShow(Mod.User.User user)
		{

            updateRequests++;
			timer.Stop();
			// Stop followed by Start restarts the interval. For example, three changes 200 ms
			// apart show details once, 500 ms after the last change.
			timer.Start();
		}

		private void BeginShow(Mod.User.User user)
		{
			if (userdetails.InvokeRequired)
			{
				userdetails.BeginInvoke(beginshowinvoker, new object[] { user });
			}
			else
			{
				// -1 stands for a null user, and it is used only in the log line.
				int userId = -1;
				if (user != null)
					userId = user.Id;

                Log.LogOkLowLevel(logId, string.Format("BeginShow. User id = {0}", userId));
				userdetails.ShowData(user);
			}

		}
		private delegate void BeginShowHandler(Mod.User.User user);
	}
}
