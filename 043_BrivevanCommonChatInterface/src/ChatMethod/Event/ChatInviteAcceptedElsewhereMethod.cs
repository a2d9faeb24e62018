/*
 * Pairs a ChatInviteAcceptedElsewhere event body with a user string, passes both to the base
 * constructor unchanged, and reports a fixed Name.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class ChatInviteAcceptedElsewhereMethod : BaseChatEventMethod {
		public ChatInviteAcceptedElsewhereMethod(string user, ChatInviteAcceptedElsewhere body) : base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		public override string Name => "chat invite accepted elsewhere";

		#endregion
	}
}
