/*
 * Pairs a ChatClosed event body with a user string, hands both to the base class, and reports a
 * fixed Name.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class ChatClosedMethod : BaseChatEventMethod {
		public ChatClosedMethod(string user, ChatClosed body) : base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		public override string Name => "closed chat";

		#endregion
	}
}
