/*
 * Declares one method that takes a replacement call controller and returns a call controller.
 */
namespace Brivevan.Cs.Mod.Operator
{
    using Lib.Net.GateKeeper.services;
    using Lib.Net.GateKeeper.services.Data;

    public interface ICallControlPlaceholder
    {
        ICallController Inject(ICallController replace);
    }

}
