/*
 * Names optional agent client features. There is no Flags attribute, so each value stands for one
 * feature alone.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum AgentClientFeature
	{
		[EnumMember]
		ReasonCodes = 0,

		[EnumMember]
		Callbacks = 1,

		[EnumMember]
		LyncChat = 2,

		[EnumMember]
		Mail = 3,

		[EnumMember]
		Social = 4
	}
}
