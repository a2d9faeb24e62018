/*
 * Read-only subscription field, prefix and suffix strings for SIP configurations.
 */
namespace Brivevan.Cs.Mod.Operator.PBX.GenericSip
{
    public interface ISipConfig
    {
        string SubscriptionField { get; }
        string SubscriptionSuffix { get; }
        string SubscriptionPrefix { get; }
    }
}
