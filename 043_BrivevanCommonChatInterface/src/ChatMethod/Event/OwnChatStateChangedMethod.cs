/*
 * Pairs an OwnChatStateChanged event body with a user string, passes both to the base constructor,
 * and reports a fixed Name.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class OwnChatStateChangedMethod : BaseChatEventMethod {
		public OwnChatStateChangedMethod(string user, OwnChatStateChanged body) : base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		public override string Name => "own chat state changed";

		#endregion
	}
}
