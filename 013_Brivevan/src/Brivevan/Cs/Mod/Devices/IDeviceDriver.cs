using System;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Devices;

namespace Brivevan.Cs.Mod.Devices
{
    /* interface IDeviceDriver
     * Inteface which the devicedriver have to implement.
     */
    public interface IDeviceDriver
    {
        /// <summary>
        /// Every driver exposes these same events, so consumers can subscribe without knowing the
        /// device type.
        /// </summary>
        event StatusEventHandler StatusUpdated;
        event ButtonEventHandler ButtonPressed;
        event ErrorEventHandler ErrorOccured;
        event HeadsetLocationChanged HeadsetLocationChanged;
        event HeadsetEquippedChanged HeadsetEquippedChanged;
        event MobileCallStateChanged MobileCallStateChanged;

        /// <summary>
        /// Unique per driver instance, so a caller can tell apart two drivers with the same Name.
        /// </summary>
        Guid ID { get; set; }
        string Name { get; set; }
        DeviceStatusEnum Status { get; set; }
        string DisplayedInfo { get; set; }
        bool Muted { get; set; }

        // Add Mute/Unmute to interface
        void ToggleMuted();

        // Add Lock/Unlock to interface allow to ignore events senthrough api by locking
        void Lock();           // Lock pDevice from PhoneService
        void Unlock();         // Unlock pDevice from PhoneService

        // Add command to start Ring using ID
        void StartRinging(int callId, string callInfo);

        // Add command to stop Ring using ID
        void StopRinging(int callId, bool forced = false);

        // Add command to Idle/Busy using ID
        void SetBusy(int callId);

        void SetIdle(int callId);

        void SetHold(int callId);

        void SetResume(int callId);

        void SetDisplayedInfo(string pCallerInfo);

        /// <summary>
        /// Answers on the paired mobile phone, so it takes no softphone call id.
        /// </summary>
        void AnswerMobile();

        void TerminateCall(int callId);

        /// <summary>
        /// Puts the device in call mode ahead of dialing, before any ring happens.
        /// </summary>
        void PrepareOutgoingCall(int callId);
    }
}
