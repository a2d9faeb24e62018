/*
 * Describes a dialable contact-center target: capability flags sit beside matching actions, each
 * action receives an ICallManager, and Redirect and TransferUnattended also take the SwitchChannel
 * to act on.
 */
using System;

namespace Brivevan.Cs.Mod.Switch.ContactCenter {
	public enum IExtensionType {
		User,
		Queue,
		Agent,
		SfbVoiceMail,
		Other,
		None
	}

	public interface IExtension {
		bool CanTransfer { get; }
		bool CanRedirect { get; }
		bool CanDial { get; }
		bool DescriptionIsNumber { get; }
		string Description { get; }
		string Id { get; }
		IExtensionType Type { get; }
		string Extension { get; }
		void Dial(ICallManager callmanager);
		void Redirect(SwitchChannel switchchannel, ICallManager callmanager);
		void TransferUnattended(SwitchChannel switchchannel, ICallManager callmanager);
	}

	public delegate void ContactCenterLookupEventHandler(object sender, ContactCenterLookupEventArgs e);
}
