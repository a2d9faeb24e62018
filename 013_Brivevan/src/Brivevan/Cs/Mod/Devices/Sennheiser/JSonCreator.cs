/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brivevan.Cs.Mod.Devices.Sennheiser
{
    public class JSonCreator
    {
        public JSonCreator()
        {
        }
    }
}
