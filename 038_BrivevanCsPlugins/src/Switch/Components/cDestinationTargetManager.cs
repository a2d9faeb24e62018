/*
 * Turns the user selected in the Gantt view into a call target. Three events trigger this: a
 * selection change, a change of phone action target, and a mouse press on a grid column. On each
 * one, the chosen user's number and column type are resolved through the currently selected phone
 * action target and TargetSet is raised. DestinationTargetManager receives this component as a
 * target setter, and ClearTarget lets it clear the Gantt selection.
 */
using System;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.Lib.Data;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cDestinationTargetManager : FeatureComponent<DestinationTargetManager>, ITargetSetter
    {
        private IGant<User> gantt = null;

        private PhoneActionTargetHandler targerHandler = null;

        /// <summary>
        /// An empty license array is passed to the base, whereas cSwitchNumberColumnClicks passes
        /// FeatureLicense.Switch.
        /// </summary>
        public cDestinationTargetManager()
            : base(new FeatureLicense[] { })
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<PhoneActionTargetHandler, cPhoneActionTargetHandler>();
        }

        protected override void Init(out DestinationTargetManager data)
        {
            targerHandler = GetArgument<PhoneActionTargetHandler>();
            // The component registers itself with the new manager before subscribing to events, so
            // the manager already knows this setter when the first TargetSet is raised.
            data = new DestinationTargetManager();
            data.RegisterTargetSetter(this);
            gantt = GetArgument<IGant<User>>();

            // All three subscriptions route to the same handler, so each of these events
            // recomputes the target from the current LastSelected user.
            gantt.SelectedChanged += OnGanttSelectionChanged;
            targerHandler.TargetChanged += OnGanttSelectionChanged;

            gantt.Grid.ColumnMouseDown += OnGanttSelectionChanged;
        }

        private void OnGanttSelectionChanged(object sender, EventArgs e)
        {
            // With no selected user, the else branch raises an empty Target instead of one built
            // from user data.
            User selectedUser = gantt.LastSelected;
            if(selectedUser != null)
            {
                string extension = "";
                TargetDeviceType type = TargetDeviceType.Unknown;
                string columnTypeForCamp = "";
                // If no phone action target is selected, the call is skipped. Extension and column
                // type then stay empty and type stays Unknown.
                targerHandler.Selected?.GetDestination(selectedUser, out extension, out type, out columnTypeForCamp);

                if (Log.EnableExtendedLog)
                    Log.LogOkLowLevel("DestinationTargetManager", $"user = {selectedUser.DisplayName}, extension = {extension}, siptrunk = {type}, columnTypeForCamp = {columnTypeForCamp}");
                if (selectedUser != null)
                {
                    // Number falls back in order: the resolved extension, then the short number,
                    // then the office number. For example, an extension of "" and a short number
                    // of "4711" give "4711".
                    UserData newTarget = new UserData()
                    {
                        Name = selectedUser.DisplayName,
                        Id = selectedUser.Name,
                        Dn = selectedUser.Dn,
                        Number = !string.IsNullOrEmpty(extension) ? extension : (!string.IsNullOrEmpty(selectedUser.ShortPhonenumber) ? selectedUser.ShortPhonenumber : selectedUser.OfficePhonenumber),
                        Type = selectedUser.TypeName,
                        SelectedColumnType = ColumnTyoeToStatusType(columnTypeForCamp)
                    };
                    if (Log.EnableExtendedLog)
                    {
                        Log.LogOkLowLevel("DestinationTargetManager", $"Number = {newTarget.Number}, User = {newTarget.Name}, SelectedColumnType = {newTarget.SelectedColumnType}");
                    }

                    TargetSet?.Invoke(this, new Target(newTarget));
                }
            }
            else
            {
                TargetSet?.Invoke(this, new Target());
            }
        }

        /// <summary>
        /// Uses an exact, case-sensitive string match. Any other value, including the empty string
        /// left when no target is selected, maps to None.
        /// </summary>
        private Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType ColumnTyoeToStatusType(string columnTypeForCamp)
        {
            switch(columnTypeForCamp)
            {
                case "OfficePhoneCucm": return Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.Cucm;
                case "OfficePhoneBroadWorks": return Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.BroadWorks;
                case "OfficePhone": return Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.Office;
                case "Lync": return Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.Lync;
                case "MobilePhone": return Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.Mobile;
                default: return Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.None;
            }
        }

        #region ITargetSetter Implementation

        /// <summary>
        /// Fixed identifier this component reports through ITargetSetter.
        /// </summary>
        public string TargetSetterId => "Gantt";

        /// <summary>
        /// Only clears the Gantt selection and does not raise TargetSet itself.
        /// </summary>
        public void ClearTarget()
        {
            gantt.UnselectAll();
        }

        #endregion ITargetSetter Implementation

        public event TargetEvent TargetSet;
    }
}
