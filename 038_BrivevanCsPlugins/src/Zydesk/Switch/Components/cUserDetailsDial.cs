/*
 * Handles dial requests that come from the user-details dial-number component. Each request trims
 * the number, tells listeners the chosen target through TargetSet, and hands the call to the state
 * machine. Init must run first: it takes the dial-number component, the state machine and the
 * language config from the feature arguments, subscribes to both dial events, and registers itself
 * with DestinationTargetManager. When an unattended transfer is possible, a dialog lets the user
 * choose between transferring, dialing or cancelling. Otherwise the component dials, or dials the
 * number as an extension when Dial is not possible.
 */
namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    using System;
    using StateMachine;
    using StateMachine.StateMachineHelpers;
    using Brivevan.Cs.App.Zydesk;
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.App.Zydesk.Features.Language;
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.App.Zydesk.Features.User;
    using Brivevan.Cs.App.Zydesk.Features.User.Components;
    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Lib.Windows.Forms;
    using Brivevan.Cs.Lib.WpfControls;
    using Brivevan.Cs.Mod.Switch;
    using Brivevan.Cs.Mod.User;


    /// <summary>
    /// UserState
    /// User state handling, call, configuration
    /// </summary>
    public class cUserDetailsDial : FeatureComponent<UserDetailsDial>, ITargetSetter
    {
        /// <summary>
        /// These fields are assigned in Init and used by the dial handlers, so no handler can run
        /// before Init.
        /// </summary>
        private cUserDetailsDialNumber detailsDialNumber;
        private LanguageConfig langconf;
        private StateMachine newStateMachine;

        /// <summary>
        /// UserState 
        /// </summary>
        /// <param name="data"></param>
        protected override void Init(out UserDetailsDial data)
        {
            this.detailsDialNumber = base.GetArgument<cUserDetailsDialNumber>();
            this.newStateMachine = base.GetArgument<StateMachine>();

            detailsDialNumber.Dial += this.detailsDialNumber_Dial;
            detailsDialNumber.DialLync += this.DetailsDialNumber_DialLync;
            // Registering here lets the destination target manager receive the TargetSet events
            // raised below.
            base.GetArgument<DestinationTargetManager>().RegisterTargetSetter(this);

            langconf = base.GetArgument<LanguageConfig>();

            data = new UserDetailsDial();
            return;
        }

        private void DetailsDialNumber_DialLync(object sender, string e)
        {
            // Surrounding whitespace is removed, so " 1234 " becomes "1234".
            string number = e.Trim();

            // The target is published before the CanDial check, so listeners learn the number even
            // when no call is placed.
            this.TargetSet?.Invoke(this, new Target(number));
            if (newStateMachine.CanDial)
            {
                // When CanDial is false, this path places no call at all.
                this.newStateMachine.DialExtension(number, "", true);
            }
        }

        /// <summary>
        /// Dial number or do warm or blind transfer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detailsDialNumber_Dial(object sender, string e)
        {
            string number = e.Trim();

            // The three state flags that decide the branch below are logged, so the path taken can
            // be traced afterwards.
            Log.LogOkLowLevel("UserDetailsDial", $"detailsDialNumber_Dial. number = {number}, CanDial = {this.newStateMachine.CanDial}, CanTransferUnattended = {this.newStateMachine.CanTransferUnattended}, HasCallTalking = {this.newStateMachine.HasCallTalking}");

            if (this.newStateMachine.CanTransferUnattended)
            {
                // The button captions are given in the order Transfer, Cancel, Dial. The result
                // check below treats OK as transfer and any other result that is not cancel as
                // dial.
                WarningControl warningControl = new WarningControl(this.langconf.EntryString(LanguageIdentifiers.Transfer, "Transfer"),
                    this.langconf.EntryString(LanguageIdentifiers.Cancel, "Cancel"),
                    this.langconf.EntryString(LanguageIdentifiers.Dial, "Dial")
                    );

                warningControl.SetControl(WarningControl.MessageBoxType.Radio,
                    this.langconf.EntryString(LanguageIdentifiers.Options, "Options"),
                    this.langconf.EntryString(LanguageIdentifiers.taOptionsTransferOrDial, "Transfer or Dial to") + " " + number,
                    true, true, true);
                var warningDialogResult = warningControl.ShowDialog();

                // The user's choice is read from ResultWarningDialog.
                var result = warningControl.ResultWarningDialog;
                // Cancelling returns before TargetSet fires, so no target is published.
                if (result == WarningControl.ResultsWarningDialog.CANCEL)
                {
                    return;
                }
                this.TargetSet?.Invoke(this, new Target(number));
                if (result == WarningControl.ResultsWarningDialog.OK)
                {
                    // The unattended transfer is started without passing the number.
                    this.newStateMachine.TransferUnattended();
                }
                else
                {
                    // Dial takes no number, and when Dial is not allowed the number is dialed as
                    // an extension instead.
                    if (this.newStateMachine.CanDial)
                    {
                        this.newStateMachine.Dial();
                    }
                    else
                    {
                        // An empty number after trimming does nothing, although TargetSet has
                        // already fired with it.
                        if (!string.IsNullOrEmpty(number))
                        {
                            Log.LogOkLowLevel("UserDetailsDial", "detailsDialNumber_Dial (Can Transfer). DialExtension, number = " + number);
                            this.newStateMachine.DialExtension(number, info: "");
                        }
                    }
                }
            }
            else
            {
                // Without the transfer option there is no dialog. For example, with CanDial false
                // and the number "1234", the code calls DialExtension("1234") and TargetSet is not
                // raised.
                if (this.newStateMachine.CanDial)
                {
                    this.TargetSet?.Invoke(this, new Target(number));
                    this.newStateMachine.Dial();
                }
                else
                {
                    if (!string.IsNullOrEmpty(number))
                    {
                        Log.LogOkLowLevel("UserDetailsDial", "detailsDialNumber_Dial. DialExtension, number = " + number);
                        this.newStateMachine.DialExtension(number, info: "");
                    }
                }
            }
        }
        /// <summary>
        /// This is the fixed identifier that the target manager sees for this setter.
        /// </summary>
        public string TargetSetterId => "UserDetailsDial";

        public event TargetEvent TargetSet;

        /// <summary>
        /// The component keeps no target of its own, so there is nothing to reset.
        /// </summary>
        public void ClearTarget()
        {
            
        }
    }
}
