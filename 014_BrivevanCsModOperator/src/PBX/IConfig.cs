/*
 * Three string lookups keyed by a number: subscription id, regex form and failover prefix.
 */
namespace Brivevan.Cs.Mod.Operator.PBX
{
    public interface IConfig
    {
        string BuildSubscriptionIdFromNumber(string number);
        string RegexNumber(string number);
        string CucmFailoverPrefix(string number);
    }
}
