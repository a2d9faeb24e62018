/*
 * Groups read-only configuration contracts for the operator module. These cover the connection
 * endpoint, the offset from server time, headset behaviour switches for several headset makes, and
 * the localized texts for the attention dialog and number-selection prompts. Each interface
 * exposes only getters, so consumers can read settings but cannot change them through these
 * contracts.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
    using Lib.Data;
    using Lib.Net.Sockets;

    public interface IOperatorConnection
    {
        /// <summary>
        /// Reported separately from the endpoint values, so consumers can check it before using
        /// HostAddress and HostPort.
        /// </summary>
        bool IsValid { get; }
        HostAddress HostAddress { get; }
        HostPort HostPort { get; }
        string Protocol { get; }
        string Version { get; }
    }

    public interface IServerTime
    {
        /// <summary>
        /// A TimeSpan, so the offset can be negative as well as positive.
        /// </summary>
        TimeSpan ServerTimeDif { get; }
    }

    public interface IAudioConfig
    {
        bool DisableHeadsetHookInWrapup { get; }

        bool JabraHeadsetButtonsEnabled { get; }
        bool SennheiserHeadsetButtonsEnabled { get; }

        /// <summary>
        /// The Plantronics flags each switch one headset reaction on their own: locking, entering
        /// or leaving standby, and hold or resume tied to wearing the headset.
        /// </summary>
        bool PlantronicsHeadsetProximityLocking { get; }
        bool PlantronicsHeadsetProximityEnterStandby { get; }
        bool PlantronicsHeadsetProximityLeaveStandby { get; }
        bool PlantronicsHeadsetEquippedStandby { get; }
        bool PlantronicsHeadsetUnequippedStandby { get; }
        bool PlantronicsHeadsetEquippedResumeHold { get; }
        bool PlantronicsHeadsetUnequippedHold { get; }

        bool PlantronicsEnableQueueWhispers { get; }
        /// <summary>
        /// Text paired with PlantronicsEnableQueueWhispers.
        /// </summary>
        string PlantronicsWhisperPrefix { get; }
    }

    public interface ILangConfig
    {
        string Attention { get; }

        string AttentionLabelSendTo { get; }
        string AttentionLabelMessage { get; }
        string AttentionLabelSound { get; }

        string AttentionButtonOk { get; }
        string AttentionButtonCancel { get; }

        string SendingAttention { get; }

        string SelectPhonecall { get; }
        string SelectPhonenumber { get; }
        string TypePhonenumber { get; }
        string TypeOrSelect { get; }
        string SubscriptionlistEmpty { get; }

        string PhoneToPick { get; }

        string SelectUser { get; }

        string OK { get; }
        string Cancel { get; }
        string Error { get; }
        string IsNotAValidPhoneNumber { get; }
    }
}
