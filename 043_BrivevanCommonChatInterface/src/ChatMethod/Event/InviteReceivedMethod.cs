/*
 * Pairs a ChatInvite body with a user string and overrides HiddenProperties to return a fixed
 * list. That list names one property, ToastMessage.
 */
using System.Reflection;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Utilities.Reflection;

namespace Brivevan.Common.Chat.Interface.ChatMethod.Event {
	public class InviteReceivedMethod : BaseChatEventMethod {
		#region Hidden properties

		/// <summary>
		/// Static and readonly, so it is built once per type and every instance returns the same
		/// list. The lambda lets the compiler check the chosen ChatInvite property.
		/// </summary>
		private static readonly System.Collections.Generic.List<PropertyInfo> HiddenPropertiesPrivate =
			new System
					.Collections
					.Generic
					.List<PropertyInfo>() {
				PropertyUtilities<ChatInvite>
					.GetProperty(x => x.ToastMessage)
			};

		#endregion

		public InviteReceivedMethod(string user, ChatInvite body) : base(user, body) {
		}

		#region Overrides of BaseChatEventMethod

		/// <inheritdoc />
		protected override System.Collections.Generic.List<PropertyInfo> HiddenProperties =>
			HiddenPropertiesPrivate;

		/// <inheritdoc />
		public override string Name => "invite received";

		#endregion
	}
}
