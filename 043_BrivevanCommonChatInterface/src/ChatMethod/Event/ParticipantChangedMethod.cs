/*
 * Pairs a ParticipantChanged event body with a user string, passes both to the base constructor,
 * and reports a fixed Name.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class ParticipantChangedMethod : BaseChatEventMethod {
		/// <summary>
		/// The body type is written with its namespace-qualified name.
		/// </summary>
		public ParticipantChangedMethod(string user, Domain.Model.Infrastructure.Chat.Event.ParticipantChanged body)
			: base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		/// <inheritdoc />
		public override string Name => "participant changed";

		#endregion
	}
}
