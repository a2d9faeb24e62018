/*
 * Holds the integer parameter ids that the device wrappers pass to the device API's
 * IsParameterSupported, Get*Parameter and SetParameter calls, and that change events carry as
 * parameterId. The groups are split by value type: string parameters read or written as text, and
 * boolean parameters used for LED outputs, telephony button inputs and flags. A constant is only
 * an identifier; the wrappers check at runtime whether a device supports it before using it.
 */
using System;

/*
 * Summary:
 * USB Telephony API HID parameters (properties, input and output reports).
 * Indicate the type of an HID parameter/item.
 */
internal static class GNDeviceParameters
{
    // Strings property parameters
    public const int AUDIO_DEVICE_NAME = 4;
    /// <summary>
    /// Read as a string by the HotKeyNumber property, and only when the device reports the id as
    /// supported; otherwise that property returns an empty string.
    /// </summary>
    public const int FIRE_ALARM_NUMBER = 7;

    // Booleans property parameters
    public const int LED_OFF_HOOK = 101;
    public const int LED_MICROPHONE_MUTE = 102;
    public const int LED_MUTE_SPEAKER = 103;
    public const int LED_HOLD = 104;
    public const int LED_ON_LINE = 105;
    public const int LED_RING = 107;
    public const int LED_SPEAKER = 108;

    /// <summary>
    /// Change events with these ids become button events in GenericDevice.OnParameterChanged,
    /// except TEL_ON_LINE and TEL_LINE_BUSY, which become state events.
    /// </summary>
    public const int TEL_HOOK_SWITCH = 201;
    public const int TEL_PHONE_MUTE = 202;
    public const int TEL_REDIAL = 204;
    public const int TEL_VOICE_MAIL = 205;
    public const int TEL_FLASH = 206;
    public const int TEL_SPEAKER_PHONE = 207;
    public const int TEL_REJECT_CALL = 208;
    public const int TEL_ON_LINE = 209;
    public const int TEL_LINE_BUSY = 210;
    public const int TEL_FOCUS = 211;

    /// <summary>
    /// TEL_RINGER is written to drive the device's ringer, while TEL_OUT_OF_RANGE arrives from the
    /// device as a state event.
    /// </summary>
    public const int TEL_RINGER = 221;
    public const int TEL_OUT_OF_RANGE = 222;

    public const int TEL_PHONE_KEY_0 = 230;
    public const int TEL_PHONE_KEY_1 = 231;
    public const int TEL_PHONE_KEY_2 = 232;
    public const int TEL_PHONE_KEY_3 = 233;
    public const int TEL_PHONE_KEY_4 = 234;
    public const int TEL_PHONE_KEY_5 = 235;
    public const int TEL_PHONE_KEY_6 = 236;
    public const int TEL_PHONE_KEY_7 = 237;
    public const int TEL_PHONE_KEY_8 = 238;
    public const int TEL_PHONE_KEY_9 = 239;
    public const int TEL_PHONE_KEY_STAR = 240;
    public const int TEL_PHONE_KEY_POUND = 241;
    public const int BUT_PHONE_KEY_CLEAR = 250;

    public const int FIRE_ALARM = 303;
    public const int SPEAKER_MUTE = 304;
    public const int MULTICOLOR_LED_GREEN = 2131;
    public const int MULTICOLOR_LED_BLUE = 2132;
    public const int MULTICOLOR_LED_WHITE = 2133;

    // Strings set parameters
    public const int CALLER_ID = 4005;

    // Boolean property parameters
    public const int USE_IN_BAND_RINGER = 10000;
}
