/*
 * Builds the CalendarAvailableDataProvider for the Time license on top of the CalendarItemProvider
 * component. The constructor declares that dependency, and Init fetches it with GetArgument and
 * wraps it.
 */
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components {
	class cCalendarAvailableDataProvider : FeatureComponent<CalendarAvailableDataProvider> {
		public cCalendarAvailableDataProvider()
			: base( new[] { FeatureLicense.Time } ) {
			this.RequireFeatureComponent<CalendarItemProvider, cCalendarItemProvider>();
		}
		protected override void Init( out CalendarAvailableDataProvider data ) {
			var dataprovider = GetArgument<CalendarItemProvider>();
			data = new CalendarAvailableDataProvider( dataprovider );
		}
	}
}
