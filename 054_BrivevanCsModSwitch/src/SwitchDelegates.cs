/*
 * Typed event-handler signatures for the switch. Each one takes a sender and its own event-args
 * class.
 */
namespace Brivevan.Cs.Mod.Switch {
    public delegate void CallInformationEventHandler(object sender, CallInformationEventArgs e);

    public delegate void CampOnHoldEventHandler(object sender, CampOnHoldEventArgs e);

    public delegate void CancelEventHandler(object sender, CancelEventArgs e);

    public delegate void ClientInfoEventHandler(object sender, ClientInfoEventArgs e);

    public delegate void DestinationEventHandler(object sender, DestinationEventArgs e);
}
