/*
 * Wraps an ICiscoBridgeEventProvider in a concrete class and exposes the instance given to the
 * constructor through a readonly field.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    public class CiscoBridgeEventProvider
    {
        public readonly ICiscoBridgeEventProvider EventProvider;

        public CiscoBridgeEventProvider(ICiscoBridgeEventProvider eventprovider)
        {
            this.EventProvider = eventprovider;
        }
    }
}
