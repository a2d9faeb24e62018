/*
 * Carries a string payload alongside the type and id inherited from ZygoKey, and ToString prints
 * all three.
 */
using Brivevan.Common.Multitenancy.Zygo;

namespace Brivevan.Common.Multitenancy.Zygo
{
    public class ZygoData : ZygoKey
    {
        public readonly string Data;
        
        public ZygoData(string type, string id, string data) : base(type, id)
        {
            Data = data;
        }

        public override string ToString()
        {
            return $"Type: {Type}, Id: {Id}, Data: {Data}";
        }
    }
}
