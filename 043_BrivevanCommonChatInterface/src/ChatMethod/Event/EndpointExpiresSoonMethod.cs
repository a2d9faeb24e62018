/*
 * Pairs an EndpointExpirationWarning body with a user string for the base class; the reported Name
 * is "endpoint expires soon", not the body type's name.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class EndpointExpiresSoonMethod : BaseChatEventMethod {
		public EndpointExpiresSoonMethod(string user, EndpointExpirationWarning body) : base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		public override string Name => "endpoint expires soon";

		#endregion
	}
}
