/*
 * Captures an agent's current telephony status as many independent optional flags and strings:
 * login state, work state and cause, phone number, wrap-up counters, several call-phase flags,
 * follow-me, and reason-code and callback result text.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class AgentState
	{
		/// <summary>
		/// Each bool? here has three wire states: true, false, or absent when null; a false value
		/// is still written because only null is the default of bool?.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? LoggedIn { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string State { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string WorkState { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string StateCause { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string PhoneNumber { get; set; }
		
		/// <summary>
		/// WrapupTotal and WrapupRemaining are separate integers; nothing in this type checks that
		/// the remaining value stays within the total.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? WrapupTotal { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public int? WrapupRemaining { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? CallOnHold { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string FollowMe { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? LoggedInForeign { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? TogglingCalls { get; set; }
		
		/// <summary>
		/// The call-phase flags from here down to CanAnswerCall are not tied together, so several
		/// may be true at once unless the producer prevents it.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? SelfInitiatedCallIncoming { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? CallRingingOut { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? CallTalking { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? CallbackOffering { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? CallRingingIn { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? CanAnswerCall { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string ReasonCodeRequest { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string ReasonCodesCall { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string CallbackRequestResult { get; set; }
	}
}
