/*
 * Declares three enums for headset buttons, headset states and base-station links. Where a value
 * isn't given, it counts up from the value before it.
 */
using System.Security.Principal;
using Microsoft.Win32;

using Plantronics.UC.SpokesWrapper;


namespace Brivevan.Cs.Mod.Devices.Plantronics
{
    #region Old Button Structs

    #region Headset buttons struct
    /// <summary>
    /// Values run from 1 to 32: VolumeDown is 2, Mute is 5, Key1 is 21 and Speaker is 32.
    /// </summary>
    public enum HeadsetButton
    {
        VolumeUp = 1,
        VolumeDown,
        VolumeUpHeld,
        VolumeDownHeld,
        Mute,
        MuteHeld,
        Talk,
        Audio,
        Play,
        Pause,
        Next,
        Previous,
        FastForward,
        Rewind,
        Stop,
        Flash,
        Smart,
        OffHook,
        OnHook,
        Key,
        Key1,
        Key2,
        Key3,
        Key4,
        Key5,
        Key6,
        Key7,
        Key8,
        Key9,
        KeyStar,
        KeyPound,
        Speaker
    }
    #endregion

    #region HeadsetState struct
    /// <summary>
    /// No access modifier is given, so this enum is internal to its assembly.
    /// </summary>
    enum HeadsetState
    {
        MonoON = 1,
        MonoOFF,
        StereoON,
        StereoOff,
        MuteON,
        MuteOFF,
        BatteryLevel,
        InRange,
        OutofRange,
        Docked,
        UnDocked,
        /// <summary>
        /// Value 12 is skipped; Removed follows as 14.
        /// </summary>
        Worn = 13,
        Removed,
        /// <summary>
        /// Value 15 is skipped; Far follows as 17.
        /// </summary>
        Near = 16,
        Far
    }
    #endregion

    #region BaseState struct
    /// <summary>
    /// Values run from 1 to 7, ending with RFLinkNarrowBand at 7.
    /// </summary>
    public enum BaseState
    {
        PstnLinkEstablished = 1,
        PstnLinkDown,
        VoipLinkEstablished,
        VoipLinkDown,
        AudioMixer,
        RFLinkWideBand,
        RFLinkNarrowBand
    }
    #endregion
    #endregion
}
