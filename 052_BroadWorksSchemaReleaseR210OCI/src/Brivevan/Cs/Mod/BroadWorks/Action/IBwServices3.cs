/*
 * Adds call transfer and call recording settings to the IBwServices2 contract.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwServices3 : IBwServices2
    {
        CallCallTransferSettings GetCallTransferSettings(string userId);
        /// <summary>
        /// Every option after active is nullable, so each can be left null on its own; Boolean is
        /// the same type as bool.
        /// </summary>
        bool SetCallTransferSettings(string userId, bool active, int? recallNumberOfRings, Boolean? campCallOnBusyActivated, int? secondsReturnCallOnCamp, bool? breakthroughDiversionOnBlindtransfer, bool? breakthroughDiversionOnConsulttransfer);

        RecordingConfig GetCallRecordingConfig(string userId);
        /// <summary>
        /// Recording settings travel as one RecordingConfig, the same type the getter returns.
        /// </summary>
        bool SetCallRecordingConfig(string userId, RecordingConfig recordingConfig);
    }
}
