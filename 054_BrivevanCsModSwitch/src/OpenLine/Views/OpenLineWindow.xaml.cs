/*
 * A window that switches the open line on or off and opens or closes the active line through the
 * StateMachine, and mirrors the machine's state in its labels. The Off and On radio buttons enable
 * or disable the open line together with the establish button. The establish button acts on
 * currentActiveLineState, which only the StateChanged handler updates. That handler runs on the UI
 * thread and writes localized text into the window resources under LineStateContent and
 * ButtonStateContent. Closing only hides the window, so the instance and its subscription remain.
 */
using StateMachine;
using StateMachine.StateMachineEvents;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.Mod.Switch.OpenLine.Views
{
	public partial class OpenLineWindow : Window, INotifyPropertyChanged
    {
        private StateMachine.StateMachine newStateMachine;
        private IOpenLineLanguage openLineLanguage;
        /// <summary>
        /// The last active line state reported while the open line was enabled. It starts as
        /// DISABLED.
        /// </summary>
        private ActiveLineState currentActiveLineState = ActiveLineState.DISABLED;

        public OpenLineWindow(StateMachine.StateMachine newStateMachine, IOpenLineLanguage openLineLanguage)
        {
            this.InitializeComponent();
            this.newStateMachine = newStateMachine;
            // The handler is subscribed here and never removed in this class, so a hidden window
            // still follows state changes.
            this.newStateMachine.StateChanged += this.NewStateMachine_StateChanged;
            this.openLineLanguage = openLineLanguage;
        }

        private void OnLoad(object sender, RoutedEventArgs e)
        {
            this.buttonOff.IsChecked = true;
        }

        public void Localize()
        {

        }

        private void OpenLine_SourceInitialized(object sender, EventArgs e)
        {

        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void CloseClicked(object sender, RoutedEventArgs e)
        {
            // Hides rather than closes, so the same instance can be shown again with its current
            // labels.
            this.Visibility = Visibility.Hidden;
        }

        private void RadioButton_Off_Cheked(object sender, RoutedEventArgs e)
        {
            this.newStateMachine.OpenLineDisable();
            // The establish button is turned off together with the open line, so it cannot act
            // while the line is disabled.
            this.establishButton.IsEnabled = false;
        }

        private void RadioButton_On_Cheked(object sender, RoutedEventArgs e)
        {
            this.newStateMachine.OpenlineEnable();
            this.establishButton.IsEnabled = true;
        }

        private void EstablishButton_Click(object sender, RoutedEventArgs e)
        {
            this.EstablishButtonAction();
        }

        /// <summary>
        /// The action depends on the last state seen. Not established opens the line. Being
        /// established, established or waiting for call end closes it. The labels set in
        /// NewStateMachine_StateChanged must stay in step with this switch.
        /// </summary>
        private void EstablishButtonAction()
        {
            // Any state missing from this switch, including the initial DISABLED, does nothing. A
            // click before the first state change therefore has no effect.
            switch (this.currentActiveLineState)
            {
                case ActiveLineState.NOT_ESTABLISHED:
                    newStateMachine.ActiveLineOpen();
                    break;
                case ActiveLineState.BEING_ESTABLISHED_BY_ANY:
                case ActiveLineState.BEING_ESTABLISHED_BY_SELF:
                    newStateMachine.ActiveLineClose();
                    break;
                case ActiveLineState.ESTABLISHED_BY_ANY:
                case ActiveLineState.ESTABLISHED_BY_SELF:
                case ActiveLineState.ESTABLISHED_BY_UNKNOWN:
                    newStateMachine.ActiveLineClose();
                    break;
                case ActiveLineState.WAITING_CALL_END_FOR_ALL:
                case ActiveLineState.WAITING_CALL_END_FOR_SELF:
                    this.newStateMachine.ActiveLineClose();
                    break;
            }
        }

        private void NewStateMachine_StateChanged(object sender, StateChangedEventArgs e)
        {
            // Invoke is synchronous. The thread that raised the event waits until the UI thread
            // has updated the resources, which belong to the window's thread.
            this.Dispatcher.Invoke(() =>
            {
                // The state is stored only while the open line is enabled. For example, if the
                // line was ESTABLISHED_BY_SELF and the open line is then disabled, the labels show
                // not established, but the stored state stays ESTABLISHED_BY_SELF.
                if (e.State.OpenLineEnabled)
                {
                    this.currentActiveLineState = e.State.ActiveLineState;

                    // Any state not listed here leaves both resources and the stored state's
                    // labels unchanged.
                    switch (e.State.ActiveLineState)
                    {
                        case ActiveLineState.NOT_ESTABLISHED:
                            this.Resources["LineStateContent"] = this.openLineLanguage.LineStateNotEstablished;
                            this.Resources["ButtonStateContent"] = this.openLineLanguage.ButtonEstablish;
                            break;

                        case ActiveLineState.ESTABLISHED_BY_SELF:
                        case ActiveLineState.ESTABLISHED_BY_ANY:
                        case ActiveLineState.ESTABLISHED_BY_UNKNOWN:
                            this.Resources["LineStateContent"] = this.openLineLanguage.LineStateEstablished;
                            this.Resources["ButtonStateContent"] = this.openLineLanguage.ButtonCloseLine;
                            break;

                        case ActiveLineState.BEING_ESTABLISHED_BY_SELF:
                        case ActiveLineState.BEING_ESTABLISHED_BY_ANY:
                            this.Resources["LineStateContent"] = this.openLineLanguage.LineStateEstablishing;
                            // While establishing, the button is labelled Cancel, and
                            // EstablishButtonAction closes the line for these states.
                            this.Resources["ButtonStateContent"] = this.openLineLanguage.ButtonCancel;
                            break;

                        case ActiveLineState.WAITING_CALL_END_FOR_ALL:
                        case ActiveLineState.WAITING_CALL_END_FOR_SELF:
                            this.Resources["LineStateContent"] = this.openLineLanguage.LineStateWaitingCallEnd;
                            this.Resources["ButtonStateContent"] = this.openLineLanguage.ButtonCancel;
                            break;
                    }
                }
                else
                {
                    // These are the same labels as for NOT_ESTABLISHED, shown whatever the active
                    // line state is.
                    this.Resources["LineStateContent"] = this.openLineLanguage.LineStateNotEstablished;
                    this.Resources["ButtonStateContent"] = this.openLineLanguage.ButtonEstablish;
                }
            });
        }
    }
}
