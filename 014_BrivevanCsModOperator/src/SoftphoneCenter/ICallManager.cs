/*
 * Exposes the own OperatorUser and two Dial overloads that take the trunk either as a string or as
 * a TargetDeviceType.
 */
namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
    using Brivevan.Cs.Lib.Data.Device;

    public interface ICallManager
    {
        OperatorUser OwnUser { get; }
        void Dial(OperatorUser user, string siptrunk, string extension);
        void Dial(OperatorUser user, TargetDeviceType siptrunktype, string extension);
    }
}
