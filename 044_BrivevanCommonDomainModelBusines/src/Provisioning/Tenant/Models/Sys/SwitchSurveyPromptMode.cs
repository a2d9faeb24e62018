/*
 * Sets the switch's survey prompt mode, numbered 1 to 3. None is 1, not zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SwitchSurveyPromptMode
	{
		[EnumMember]
		None = 1,

		[EnumMember]
		Info = 2,

		[EnumMember]
		Prompt = 3
	}
}
