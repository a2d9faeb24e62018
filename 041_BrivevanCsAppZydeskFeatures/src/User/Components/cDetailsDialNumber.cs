/*
 * Dials a number when the details view raises its DialNumber event. The constructor declares the
 * details transformer and call center as prerequisites. Init keeps the call center and subscribes
 * to the event. The handler dials only when the event tag is a string and the own terminal is
 * Applied or Idle.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using CallCenter = Brivevan.Cs.App.Zydesk.Features.Operator.CallCenter;
	internal class cDetailsDialNumber : FeatureComponent<cDetailsDialNumber>
	{
		private CallCenter callCenter;

		public cDetailsDialNumber()
			: base(FeatureLicense.Operator)
		{
			RequireFeatureComponent<DetailsTransformer, cDetailsTransformer>();
			RequireFeatureComponent<CallCenter, cCallCenter>();
		}

		protected override void Init(out cDetailsDialNumber data)
		{
			callCenter = GetArgument<CallCenter>();
			GetArgument<DetailsTransformer>().DialNumber += new DetailsDoubleClickEventHandler(cDetailsDialNumber_DialNumber);
			data = this;
		}

		void cDetailsDialNumber_DialNumber(object sender, DetailsDoubleClickEventArgs e)
		{
			object tag = e.Tag;
			bool isValidTag = tag is string;
			bool agent = callCenter.OwnTerminal.State == UserPhoneState.Applied;
			bool supervisor = callCenter.OwnTerminal.State == UserPhoneState.Idle;
			// A tag that is not a string, or any other terminal state, ignores the event without
			// dialling or reporting anything.
			if (isValidTag && (agent || supervisor))
			{
				string number = (string)tag;
				callCenter.Dial(number);
			}
		}
	}
}
