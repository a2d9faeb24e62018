/*
 * Picks a SIP trunk from extension, department, company and fallback trunk.
 */
namespace Brivevan.Cs.Mod.Switch {
    public interface ISipTrunk {
        string GetSipTrunk(string extension, string department, string company, string sipTrunk);
    }
}
