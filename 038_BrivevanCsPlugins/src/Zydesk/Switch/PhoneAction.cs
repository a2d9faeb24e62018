using System.Text.RegularExpressions;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    /// <summary>
    /// Defines the <see cref="PhoneAction" />.
    /// </summary>
    public abstract class PhoneAction : PhoneActionBase
    {
        /// <summary>
        /// Gets the Config.
        /// </summary>
        protected Config.SwitchConfig Config
        {
            get
            {
                return config;
            }
        }

        /// <summary>
        /// Gets the NewStateMachine.
        /// </summary>
        protected StateMachine.StateMachine NewStateMachine
        {
            get
            {
                return statemachine;
            }
        }

        /// <summary>
        /// Defines the config.
        /// </summary>
        private Config.SwitchConfig config;

        /// <summary>
        /// Defines the statemachine.
        /// </summary>
        private StateMachine.StateMachine statemachine;

        /// <summary>
        /// Defines the imsgs.
        /// </summary>
        private IMsgs imsgs;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneAction"/> class.
        /// </summary>
        /// <param name="itemid">The itemid<see cref="string"/>.</param>
        /// <param name="logicalGroup">The logicalGroup<see cref="string"/>.</param>
        /// <param name="statemachine">The statemachine<see cref="StateMachine.StateMachine"/>.</param>
        /// <param name="config">The config<see cref="Config.SwitchConfig"/>.</param>
        /// <param name="msgs">The msgs<see cref="IMsgs"/>.</param>
        public PhoneAction(string itemid, string logicalGroup, StateMachine.StateMachine statemachine, Config.SwitchConfig config, IMsgs msgs) : base(itemid, logicalGroup)
        {
            this.statemachine = statemachine;
            this.config = config;
            this.imsgs = msgs;
        }

        /// <summary>
        /// The GetTextSize.
        /// </summary>
        /// <param name="g">The g<see cref="System.Drawing.Graphics"/>.</param>
        /// <param name="f">The f<see cref="System.Drawing.Font"/>.</param>
        /// <returns>The <see cref="System.Drawing.Size"/>.</returns>
        protected virtual System.Drawing.Size GetTextSize(System.Drawing.Graphics g, System.Drawing.Font f)
        {
            // This non-override hides the base GetTextSize; the button's measure delegate is bound
            // in the base class to the base method.
            return g.MeasureString(Text, f).ToSize();
        }

        /// <summary>
        /// The CanSolveFromSelectedUser overload, solving with a column instead of a specific
        /// target handler.
        /// Should be used when the column itself is to be inspected rather than the handler.
        /// </summary>
        /// <param name="col">The col<see cref="ZUserColumn"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        protected bool CanSolveFromSelectedUser(ZUserColumn col)
        {
            // Exactly one selected user is required; none or several yield false.
            if (col.SelectedCount == 1)
            {
                var user = col.SelectedAt(0);
                if (user != null)
                {
                    // OfficePhonenumber must not be null, or Equals throws; an empty number means
                    // nothing to dial.
                    return !user.OfficePhonenumber.Equals("");
                }
            }
            return false;
        }

        /// <summary>
        /// The CanSolveFromSelectedUser.
        /// </summary>
        /// <param name="targethandler">The targethandler<see cref="PhoneActionTargetHandler"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        protected bool CanSolveFromSelectedUser(PhoneActionTargetHandler targethandler)
        {
            string destNo;
            string memotext = "";
            string ani = "";
            TargetDeviceType devicetype;
            string username;

            // Only the result matters; the target values are discarded, and true is passed as the
            // last argument.
            return targethandler.GetTarget(out destNo, out memotext, out ani, out devicetype, out username, true);
        }

        /// <summary>
        /// Is a valid handling of phonenumbers entered by the user
        /// (makes it possible to dial for instance textphonenumbers.
        /// </summary>
        /// <param name="s">.</param>
        /// <returns></returns>
        protected bool IsNumber(string s)
        {
            // Empty input is never a number; a null string throws on Length.
            if (s.Length == 0)
            {
                return false;
            }
            else
            {
                // Any character outside letters, digits, Danish letters, space and the listed
                // symbols makes the input invalid, e.g. "12#3" fails while "+45 12-34" passes.
                Regex r = new Regex("[^a-zA-Z0-9_/.´`+'()!*~ æøåÆØÅ-]");

                if (r.IsMatch(s))
                {
                    return false;
                }
                else return true;
            }
        }

        /// <summary>
        /// Defines the <see cref="IMsgs" />.
        /// </summary>
        public interface IMsgs
        {
            /// <summary>
            /// Gets the DialNumberFieldNotANumber.
            /// </summary>
            string DialNumberFieldNotANumber { get; }
        }


        /// <summary>
        /// Gets the MsgDialNumberFieldNotANumber.
        /// </summary>
        protected string MsgDialNumberFieldNotANumber
        {
            get
            {
                // Text comes from the IMsgs given at construction.
                return imsgs.DialNumberFieldNotANumber;
            }
        }
    }
}
