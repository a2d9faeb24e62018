/*
 * Declares thirteen call-related parameter identifiers as static fields and exposes one shared
 * ActionParameter through Injector. The private constructor fills the inherited parameters array
 * with those identifiers, so the set and its order are the same for every caller.
 */
using Brivevan.Cs.Mod.CallAction.parameter;

namespace Brivevan.Cs.Mod.CallAction.action
{
	public class ActionParameter : ParameterInjector
	{
		public static ActionParameter Injector
		{
			get
			{
				return singleton_;
			}
		}

		private ActionParameter()
			: base()
		{
			// Every identifier declared below appears here once, so a new one must be added both
			// as a field and to this array to be listed.
			parameters = new ParameterID[] 
				{ 
					UserID, 
					UserNumber, 
					CallFromNumber, 
					CallToNumber, 
					OrgCallToNumber, 
					CCMCallID, 
					TerminalID, 
					LoginIPAddress, 
					CallStartDateTime, 
					CallEndDateTime, 
					CallDuration, 
					CallType,
					CallerLookup
				};
		}

		public static readonly ParameterID UserID = new ParameterID("UserID");
		public static readonly ParameterID UserNumber = new ParameterID("UserNumber");
		public static readonly ParameterID CallFromNumber = new ParameterID("CallFromNumber");
		public static readonly ParameterID CallToNumber = new ParameterID("CallToNumber");
		public static readonly ParameterID OrgCallToNumber = new ParameterID("OrgCallToNumber");
		public static readonly ParameterID CCMCallID = new ParameterID("CCMCallID");
		public static readonly ParameterID TerminalID = new ParameterID("TerminalID");
		public static readonly ParameterID LoginIPAddress = new ParameterID("LoginIPAddress");
		public static readonly ParameterID CallStartDateTime = new ParameterID("CallStartDateTime");
		public static readonly ParameterID CallEndDateTime = new ParameterID("CallEndDateTime");
		public static readonly ParameterID CallDuration = new ParameterID("CallDuration");
		public static readonly ParameterID CallType = new ParameterID("CallType");
		public static readonly ParameterID CallerLookup = new ParameterID("CallerLookup");

		/// <summary>
		/// Static initializers run in textual order, so this line must stay after the ParameterID
		/// fields; above them, the constructor would fill the array with nulls.
		/// </summary>
		private static ActionParameter singleton_ = new ActionParameter();
	}
}
