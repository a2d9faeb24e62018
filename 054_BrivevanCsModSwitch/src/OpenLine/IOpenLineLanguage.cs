/*
 * Button labels and line-state texts for establishing and closing an open line.
 */
namespace Brivevan.Cs.Mod.Switch.OpenLine {
    public interface IOpenLineLanguage {
        string ButtonEstablish { get; }
        string ButtonCancel { get; }
        string ButtonCloseLine { get; }
        string LineStateEstablished { get; }
        string LineStateNotEstablished { get; }
        string LineStateEstablishing { get; }
        string LineStateWaitingCallEnd { get; }
    }
}
