using System.Runtime.Remoting.Messaging;

using Brivevan.Cs.Lib.Data.ObjMeta;
using Brivevan.Cs.Lib.Data.Trace;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.Mod.Switch
{
	/// <summary>
	/// Interface for core components that are state-ful but domain independent 
	/// 	(not depending on the actual switch 
	/// 	or visual-representation): Componants that are only related to the functionality... 
	/// 	And that may also act as a central interface for such componants...
	/// </summary>
	public interface ICore
	{
		/// <summary>
		/// Gets the state machine.
		/// </summary>
		/// <value>The state machine.</value>
		IStateMachine	StateMachine { get; }

		/// <summary>
		/// Gets a global var.
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		/// <param name="value">Value.</param>
		/// <typeparam name="TValue">The 1st type parameter.</typeparam>
		bool GetGlobalVar< TValue >( string identifier, out TValue value );

		/// <summary>
		/// Sets a global var.
		/// </summary>
		/// <param name="identifier">Identifier.</param>
		/// <param name="value">Value.</param>
		/// <typeparam name="TValue">The 1st type parameter.</typeparam>
		void SetGlobalVar< TValue >( string identifier, TValue value );

		void OnChannelAdded( SwitchChannel switchchannel );
		void OnChannelRemoved( string zytag );
		void OnChannelLinked( string zytag, Zap.Link link );
		void OnChannelUnlinked( string zytag );
		/// <summary>
		/// Reports a transfer attempt with its destination, type and state. The receiving user is
		/// passed as an int.
		/// </summary>
		void OnTransferTrying( SwitchChannel switchchannel, Zap.Destination destination, Zap.TransferType transfertype, SwitchChannelEvent.TransferTrying.TransferState transferstate, int receivinguser );
		void OnTransferSuccess( SwitchChannel switchchannel, Zap.Destination destination, Zap.TransferType transfertype, int receivinguser );
	}
}
