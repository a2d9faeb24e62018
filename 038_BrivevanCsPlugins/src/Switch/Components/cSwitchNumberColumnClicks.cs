/*
 * Dials from the Gantt grid. Init returns the component itself as its data and subscribes to
 * column double-clicks. The handler calls Dial on the state machine when four conditions hold: the
 * clicked column is a destination column, the agent state allows dialling, there is a selected
 * user, and the selected phone action target yields a non-empty destination for that user.
 */
using System;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Layout;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using DataDevice = Brivevan.Cs.Lib.Data.Device;
using StateMachine;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    class cSwitchNumberColumnClicks : FeatureComponent<cSwitchNumberColumnClicks>
    {
        PhoneActionTargetHandler pat = null;
        Grid<User> grid = null;
        StateMachine.StateMachine newStateMachine = null;
        LanguageConfig langconf = null;
        DataDevice.IDestination<User>[] cols = new DataDevice.IDestination<User>[] { };

        public cSwitchNumberColumnClicks()
            : base(FeatureLicense.Switch)
        {
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<PhoneActionTargetHandler, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cPhoneActionTargetHandler>();
            RequireFeatureComponent<LayoutHandler, Brivevan.Cs.App.Zydesk.Features.Layout.Components.cLayoutHandler>();
            RequireFeatureComponent<IGant<User>, Brivevan.Cs.App.Zydesk.Features.Gant.Components.cGant>();
            RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireBackendComponent<UserBaseProvider, Brivevan.Cs.App.Zydesk.Features.User.Components.cUserBaseProvider>();
        }

        /// <summary>
        /// The data handed out is this component, so there is no separate data object.
        /// </summary>
        protected override void Init(out cSwitchNumberColumnClicks data)
        {
            data = this;
            pat = GetArgument<PhoneActionTargetHandler>();
            grid = GetArgument<IGant<User>>().Grid;
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            grid.ColumnDoubleClicked += new EventHandler<GridColumnClickedEventArgs<User>>(grid_ColumnDoubleClicked);
            langconf = GetArgument<LanguageConfig>();
        }

        private void grid_ColumnDoubleClicked(object sender, GridColumnClickedEventArgs<User> e)
        {
            // Three conditions gate the action. The column must implement IDestination<User>, the
            // last selected row must have expanded index 0, and the column text must differ from
            // the Lync label in the current language, so a Lync column does nothing.
            if (e.Col != null && e.Col is DataDevice.IDestination<User> && grid.ExpandedIndex(grid.LastSelectedIndex) == 0 &&
                e.Col.Text != langconf.EntryString(LanguageIdentifiers.LabelAsteriskLync, "Lync"))
            {
                // A refused dial is only logged together with the agent state, and the handler
                // returns before resolving any destination.
                if (!newStateMachine.CanDial)
                {
                    Log.LogOkLowLevel("SwitchNumberColumnClicks", $"grid_ColumnDoubleClicked. Cannot dial. AgentState = {newStateMachine.AgentState}");
                    return;
                }

                // The first selected user is the dial target.
                User othUser = grid.SelectedAt(0);
                string destination = "";
                string columType = "";
                DataDevice.TargetDeviceType type = DataDevice.TargetDeviceType.Unknown;
                // Without a selected user or a selected phone action target, the double-click does
                // nothing.
                if (othUser != null && pat.Selected != null)
                {
                    pat.Selected.GetDestination(othUser, out destination, out type, out columType);

                    if (destination != "")
                    {
                        // The UserBaseProvider is fetched at dial time through GetArgument rather
                        // than being stored in Init.
                        string ownName = GetArgument<UserBaseProvider>().OwnUser?.DisplayName ?? "";

                        newStateMachine.Dial();
                    }
                }
            }
        }
    }
}
