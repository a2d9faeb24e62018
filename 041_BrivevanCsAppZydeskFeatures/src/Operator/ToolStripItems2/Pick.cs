/*
 * Answers a ringing call from a toolbar push button, either the operator's own call or another
 * user's call picked up from the incoming list. The enable check looks at the first selected call,
 * or at the first grid row when nothing is selected. It also relabels the button and tooltip to
 * describe the call it would answer. Whenever the button proves usable, the operator behaviour is
 * asked to restore the main window. A call-information event runs the check again whenever call
 * details change.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2
{
    using StringFormatter = Brivevan.Cs.Lib.Data.StringFormatter;
    class Pick : PhoneAction
    {
        private const string logId = "Pick";

        /// <summary>
        /// Label used when the ringing call is on the operator's own terminal; answerCallTo is the
        /// prefix placed before the callee's name or number for someone else's call.
        /// </summary>
        private string answerOwnCall;
        private string answerCallTo;
        private StringFormatter formatter;

        private cOperatorBehaviour operatorBehaviour;

        public Pick(string itemid, string logicalGroup, CallCenter callcenter, IncommingCallsView callsview, OperatorLineStateColumn operatorcolumn, OperatorConfig config, StringFormatter formatter, string answerOwnCall, string answerCallTo, string name, PhoneActionTargetHandler targethandler, bool setShortcut, cOperatorBehaviour operatorBehaviour)
            : base(itemid, logicalGroup, callcenter, callsview, operatorcolumn, config, targethandler)
        {
            Text = name;

            this.answerOwnCall = answerOwnCall;
            this.answerCallTo = answerCallTo;
            this.formatter = formatter;

            this.operatorBehaviour = operatorBehaviour;

            Bitmap img = Properties.Resources.phonepick;
            img.MakeTransparent(Color.White);
            
            Image = img;

            if (setShortcut)
            {
                KeyShortcut = config.Shortcuts.Pickown;
            }

            // The event is reached through the Phonecall type, so this instance hears changes to
            // every call, not only the selected one.
            Phonecall.CallInformationChanged += Phonecall_CallInformationChanged;

            CheckedChanged += new EventHandler(Pick_CheckedChanged);
        }

        private void Phonecall_CallInformationChanged(object sender, Phonecall.PhoneCallEventArgs e)
        {
            // Called for its side effects: relabelling the button and possibly restoring the main
            // window; the returned flag is not used here.
            IsEnabled();
        }

        protected override bool SetEnabled(SetEnabledInvalidte value)
        {
            return (value == SetEnabledInvalidte.CallcenterInvalidated || value == SetEnabledInvalidte.CallSelectedChanged);
        }

        protected override bool IsEnabled()
        {
            try
            {
                if (!CallCenter.IsOberserved())
                {
                    return false;
                }

                // While the own terminal has any forwarding set, answering is disabled.
                if (CallCenter.OwnTerminal.ForwardCount > 0)
                {
                    return false;
                }


                Phonecall pc;

                if (IncommingView.SelectedCount > 0)
                {
                    pc = IncommingView.SelectedAt(0);
                }
                else if (IncommingView.GridSource.Count > 0)
                {
                    pc = IncommingView.GridSource.FromIndex(0);
                }
                else
                {
                    return false;
                }

                if (pc != null)
                {
                    bool result = _IsEnabled(pc);

                    // The main window is restored on every check that finds a call to answer,
                    // including refreshes started by call-information events.
                    if (result) operatorBehaviour.RestoreMainWindow();

                    return result;
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "IsEnabled error: ", e);
            }
            return false;
        }


        private bool _IsEnabled(Phonecall pc)
        {
            // Only ringing calls qualify; connected or held calls make the action unavailable.
            if (pc.UserPhoneState == UserPhoneState.Ringing)
            {
                if (CallCenter.OwnTerminal.ContainsPhoneCall(pc))
                {
                    ChangeText(answerOwnCall);
                    ChangeToolTip(answerOwnCall);
                    return true;
                }
                else
                {
                    if (CallCenter.CanPickUser(pc.Owner.UserDn))
                    {


                        string tooltipAndText;
                        // For example, with answerCallTo "Answer call to" and a callee named
                        // "Reception", the text becomes "Answer call to Reception"; without a
                        // name, the formatted callee number is used instead.
                        if (pc.ToCallInformation.HasName)
                        {
                            tooltipAndText = answerCallTo + " " + pc.ToCallInformation.Name;
                        }
                        else
                        {
                            tooltipAndText = answerCallTo + " " + formatter.FormatString(pc.To);
                        }

                        ChangeText(tooltipAndText);
                        ChangeToolTip(tooltipAndText);
                        return true;
                    }
                }
            }

            return false;
        }

        private void Pick_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                if (IsEnabled())
                {
                    // The pick targets the selected call only, so if the enable check passed
                    // through the first grid row while nothing was selected, pc is null and no
                    // pick is made.
                    Phonecall pc = IncommingView.SelectedAt(0);

                    if (pc != null && pc.UserPhoneState == UserPhoneState.Ringing)
                    {
                        CallCenter.Pick(pc);
                    }

                }

                Checked = false;
            }
        }
    }
}
