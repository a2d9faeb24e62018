/*
 * Declares enumerations whose values are implicit and count up from zero.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Data
{
    public enum MessageMediaFileType
    {
        TIF,
        WAV,
        MOV
    }

    public enum VoiceMessagingMessageProcessingType
    {
        UnifiedVoiceandEmailMessaging,
        DeliverToEmailAddressOnly,
        /// <summary>
        /// Unknown comes last with value 2, so a zero default is UnifiedVoiceandEmailMessaging.
        /// </summary>
        Unknown
    }
}
