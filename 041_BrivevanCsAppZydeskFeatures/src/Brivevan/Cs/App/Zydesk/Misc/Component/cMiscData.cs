/*
 * Registers the IniData pre-component as a requirement in its constructor, then builds the
 * MiscData store from that argument's Misc_Path.
 */
namespace Brivevan.Cs.App.Zydesk.Misc.Component {
    public class cMiscData :
        Brivevan.Cs.App.Zydesk.Controller.PreComponent<Misc.MiscData>
    {
        public cMiscData() {
            this.RequirePreComponent<
                Brivevan.Cs.App.Zydesk.Ini.IniData,
                Ini.Components.cIniData>();
        }
        protected override void Init(out Misc.MiscData data) {
            data = new Misc.MiscData(
                this.GetArgument<Brivevan.Cs.App.Zydesk.Ini.IniData>().Misc_Path);
        }
    }
}
