// Stand-in for the Plantronics Spokes wrapper (Plantronics.UC.SpokesWrapper.Spokes) and its COM
// interop (Interop.Plantronics), as used by 013 PlantronicsDriver. It answers as a machine without
// the Plantronics runtime: Spokes is not installed, Connect fails, and no headset is attached, so
// no event is raised.
using System;

namespace Interop.Plantronics
{
    public enum DeviceHeadsetButton
    {
        HeadsetButton_Mute,
        HeadsetButton_MuteHeld,
        HeadsetButton_Talk,
        HeadsetButton_VolumeUpHeld,
        HeadsetButton_VolumeDownHeld,
    }
}

namespace Plantronics.UC.SpokesWrapper
{
    public class SpokesDevice
    {
        public string ProductName;
        public int ProductId;
    }

    public class SpokesDeviceCaps
    {
        public bool IsWireless;
    }

    public class AttachedArgs : EventArgs
    {
        public SpokesDevice m_device;
    }

    public class ButtonPressArgs : EventArgs
    {
        public int audioType;
        public Interop.Plantronics.DeviceHeadsetButton headsetButton;
        public bool mute;
    }

    public class WearingStateArgs : EventArgs
    {
    }

    public class OnMobileCallArgs : EventArgs
    {
        public bool Incoming;
        public MobileCallState State;
    }

    public class MuteChangedArgs : EventArgs
    {
        public bool m_muteon;
    }

    public class Spokes
    {
        private static readonly Spokes instance = new Spokes();
        private DebugLogger logger;

        public delegate void AttachedEventHandler(object sender, AttachedArgs e);
        public delegate void DetachedEventHandler(object sender, EventArgs e);
        public delegate void ButtonPressEventHandler(object sender, ButtonPressArgs e);
        public delegate void PutOnEventHandler(object sender, WearingStateArgs e);
        public delegate void TakenOffEventHandler(object sender, WearingStateArgs e);
        public delegate void NearEventHandler(object sender, EventArgs e);
        public delegate void FarEventHandler(object sender, EventArgs e);
        public delegate void OnMobileCallEventHandler(object sender, OnMobileCallArgs e);
        public delegate void NotOnMobileCallEventHandler(object sender, EventArgs e);
        public delegate void MuteChangedEventHandler(object sender, MuteChangedArgs e);

        public event AttachedEventHandler Attached;
        public event DetachedEventHandler Detached;
        public event ButtonPressEventHandler ButtonPress;
        public event PutOnEventHandler PutOn;
        public event TakenOffEventHandler TakenOff;
        public event NearEventHandler Near;
        public event FarEventHandler Far;
        public event OnMobileCallEventHandler OnMobileCall;
        public event NotOnMobileCallEventHandler NotOnMobileCall;
        public event MuteChangedEventHandler MuteChanged;

        public static Spokes Instance
        {
            get { return instance; }
        }

        public SpokesDeviceCaps DeviceCapabilities { get; } = new SpokesDeviceCaps();

        public void SetLogger(DebugLogger logger)
        {
            this.logger = logger;
        }

        /// <summary>The runtime of the given major version is not installed here.</summary>
        public bool IsSpokesInstalled(int version)
        {
            DebugPrint("IsSpokesInstalled", "Spokes " + version + " not found");
            return false;
        }

        public bool Connect(string appName)
        {
            DebugPrint("Connect", appName + ": no Spokes runtime to connect to");
            return false;
        }

        public void Disconnect()
        {
        }

        public bool GetMute()
        {
            return false;
        }

        public void SetMute(bool mute) { DebugPrint("SetMute", "no headset"); }

        public void IncomingCall(int callId, string contactName) { DebugPrint("IncomingCall", "no headset"); }
        public void OutgoingCall(int callId, string contactName) { DebugPrint("OutgoingCall", "no headset"); }
        public void AnswerCall(int callId) { DebugPrint("AnswerCall", "no headset"); }
        public void EndCall(int callId) { DebugPrint("EndCall", "no headset"); }
        public void AnswerMobileCall() { DebugPrint("AnswerMobileCall", "no headset"); }
        public void ConnectAudioLinkToDevice(bool connect) { DebugPrint("ConnectAudioLinkToDevice", "no headset"); }

        private void DebugPrint(string method, string text)
        {
            if (logger != null)
                logger.DebugPrint(method, text);
        }
    }
}
