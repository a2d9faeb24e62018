/*
 * Declares hooks for channel lifecycle and transfer changes, where additions and transfer reports
 * carry the full SwitchChannel and the others name the channel by its zytag string, plus a generic
 * global-variable store keyed by identifier.
 */
using System;
using Brivevan.Cs.Mod.Operator;
using Zap;

namespace Brivevan.Cs.Mod.Switch {
	public interface ICore {
		IStateMachine StateMachine { get; }

		void OnChannelAdded(SwitchChannel switchchannel);
		void OnChannelRemoved(string zytag);
		void OnChannelLinked(string zytag, Link link);
		void OnChannelUnlinked(string zytag);
		void OnTransferTrying(SwitchChannel switchchannel, Destination destination, TransferType transfertype, SwitchChannelEvent.TransferTrying.TransferState transferstate, Int32 receivinguser);
		void OnTransferSuccess(SwitchChannel switchchannel, Destination destination, TransferType transfertype, Int32 receivinguser);

        void SetGlobalVar<TValue>(string identifier, TValue value);
        bool GetGlobalVar<TValue>(string identifier, out TValue value);
	}
}
