/*
 * Declares a grid column over SwitchUser rows that adds no logic of its own and only passes its
 * arguments to GridColumn.
 */
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.Switch.ViewPainters;



namespace Brivevan.Cs.Mod.Switch.ViewColumns
{
    public class SwitchUserName : GridColumn<SwitchUser, SwitchUser>
    {
        /// <summary>
        /// Only the concrete UserProvider and name painter are accepted here.
        /// </summary>
        public SwitchUserName(UserProvider provider, SwitchUserNamePainter painter)
            : base(provider, painter)
        {

        }
    }
}
