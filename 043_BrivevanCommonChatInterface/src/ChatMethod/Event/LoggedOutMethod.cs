/*
 * Pairs a LoggedOut event body with a user string, passes both to the base constructor, and
 * reports a fixed Name.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class LoggedOutMethod : BaseChatEventMethod {
		public LoggedOutMethod(string user, LoggedOut body) : base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		public override string Name => "logged out";

		#endregion
	}
}
