/*
 * Provides a newly constructed FilterNotifier as backend data, with no declared dependencies.
 */
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	public class cFilterNotifier : BackendComponent<FilterNotifier>
	{
		public cFilterNotifier()
			: base()
		{
		}

		protected override void Init(out FilterNotifier data)
		{
			data = new FilterNotifier();
		}
	}
}
