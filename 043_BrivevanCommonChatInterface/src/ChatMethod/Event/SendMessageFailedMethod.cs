/*
 * Pairs a SendMessageFailed body with a user string and overrides HiddenProperties to return a
 * fixed list. That list names one property, Text, of SendMessageFailed.
 */
using System.Reflection;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Utilities.Reflection;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class SendMessageFailedMethod : BaseChatEventMethod {
		#region Hidden properties

		/// <summary>
		/// Static and readonly, so it is built once per type and every instance returns the same
		/// list. The lambda lets the compiler check the chosen SendMessageFailed property.
		/// </summary>
		private static readonly System.Collections.Generic.List<PropertyInfo> HiddenPropertiesPrivate =
			new System
					.Collections
					.Generic
					.List<PropertyInfo>() {
				PropertyUtilities<SendMessageFailed>
					.GetProperty(x => x.Text)
			};

		#endregion


		public SendMessageFailedMethod(string user, SendMessageFailed body) : base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		/// <inheritdoc />
		protected override System.Collections.Generic.List<PropertyInfo> HiddenProperties =>
			HiddenPropertiesPrivate;


		/// <inheritdoc />
		public override string Name => "send message failed";

		#endregion
	}
}
