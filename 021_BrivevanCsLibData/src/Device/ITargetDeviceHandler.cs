/*
 * Contract for a device that lists its current calls, raises events when calls or forwarding
 * change, and picks, ends, sends digits to or blind-transfers a call.
 */
using System;

namespace Brivevan.Cs.Lib.Data.Device
{
    public interface ITargetDeviceHandler
    {
        bool CanEndIncoming { get; }
        bool CheckCallerNumberOutgoing { get; }
        bool PhoneForwarded { get; }
        TargetDeviceType SipTrunk { get; }
        string Extension { get; }
        string PhonePrefix { get; }
        DeviceCall[] Calls { get; }

        event EventHandler CallsChanged;
        event EventHandler ForwardChanged;

        void Pick(DeviceCall call);
        void End(DeviceCall call);
        void SendDtfm(DeviceCall call, string digits);
        bool TransferBlind(DeviceCall call, string number);
    }
}
