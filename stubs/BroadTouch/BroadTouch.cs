// Stand-in for the link to the BroadTouch Business Communicator (BTBC), the BroadWorks desktop
// softphone and chat client that ZyDesk steers on the user's machine. That program is not here,
// so this answers as a machine without it would: Connect reports ConnectingFailed, the link stays
// closed, no call events come, and the call and chat commands have no client to go to.
// Compiled into Brivevan.Cs.Mod.Presence.BroadWorksPresence.dll (part 003), where its callers
// (041 cBroadTouch/cBroadTouchChat, 014 CallControllerViaBtbc, 054 BroadTouchTargetDeviceHandler)
// look for it.
using System;
using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    public class BroadTouch
    {
        public delegate void CallEventHandler(object sender, bool isInbound, string remoteAddress, DeviceState state);

        public event EventHandler Connected;
        public event EventHandler ConnectingFailed;
        public event EventHandler ConnectionClosed;
        public event CallEventHandler NewCall;
        public event CallEventHandler CallChanged;

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            ConnectingFailed?.Invoke(this, EventArgs.Empty);
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        public void Dial(string number) { }
        public void Answer() { }
        public void HangUp() { }
        public void Hold() { }
        public void Resume() { }
        public void SendDTMF(string digits) { }
        public void Chat(string uri) { }
    }
}
