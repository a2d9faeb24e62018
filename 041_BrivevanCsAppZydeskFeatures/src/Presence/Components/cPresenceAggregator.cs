/*
 * Creates the shared PresenceAggregator and, after the grid is invalidated by its timer, schedules
 * TData.GarbageCollect on the grid's current view. The timer is one-shot, with a 20-second
 * interval, and is started only when it is not already running. A burst of invalidations therefore
 * leads to one collection 20 s after the first of them.
 */
using System.Timers;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
	using Brivevan.Cs.Mod.User;

	public class cPresenceAggregator : FeatureComponent<PresenceAggregator>
	{
		private Timer gbTimer;
		private IGant<User> gant;

		internal cPresenceAggregator()
			: base(FeatureLicense.Time)
		{
			RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
		}
		protected override void Init(out PresenceAggregator data)
		{
			data = new PresenceAggregator();
			gant = GetArgument<IGant<User>>();

			gbTimer = new Timer();
			gbTimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(gbTimer_Elapsed).Invoke;
			gbTimer.Interval = 20 * 1000;
			// With AutoReset false the timer fires once per Start, and the next grid invalidation
			// arms it again.
			gbTimer.AutoReset = false;

			gant.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;
		}

		private void Grid_InvalidatedFromTimer(object sender, System.EventArgs e)
		{
			// Skipping Start while the timer is enabled keeps later invalidations from pushing the
			// pending collection back.
			if (!gbTimer.Enabled)
				gbTimer.Start();
		}

		private void gbTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Runs on the timer's own thread, because no SynchronizingObject is set, and passes
			// the users currently shown in the grid.
			TData.GarbageCollect(gant.CurrentView);
		}
	}
}
