/*
 * Extends the target device handler contract with an identifier and a description.
 */
namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    using Brivevan.Cs.Lib.Data.Device;


    public interface ISwitchTargetDevice : ITargetDeviceHandler
    {
        string HandlerID { get; }
        string HandlerDesc { get; }
       
    }
}
