/*
 * Wires a Gantt keyboard intent: once the intent manager and the Gantt view are available, it
 * registers a handler that brings the Gantt window forward. Each of the three nested classes is
 * both an IIntentHandler and an IIntentItem. Each holds the Gantt view it acts on, plus a fixed
 * description and identifier that are reachable only through the interface. Only the focus handler
 * is registered in Init; the scroll pair forward to the grid's TryScrollUp and TryScrollDown.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.EventIntent.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class cIntents : FeatureComponent<cIntents>
    {
        public cIntents()
            : base(FeatureLicense.Time)
        {
            // Each type fetched with GetArgument in Init is declared here, so both lookups have a
            // provider.
            RequireFeatureComponent<IntentManager, cIntentManager>();
            RequireFeatureComponent<IGant<User>, cGant>();
        }

        protected override void Init(out cIntents data)
        {
            // The output is a fresh cIntents, not this instance; the registered handler keeps the
            // Gantt view itself, not the component.
            data = new cIntents();
            IGant<User> gt = GetArgument<IGant<User>>();
            IntentManager intent = GetArgument<IntentManager>();
            intent.Register(new GantFocus(gt));
        }

        public class GantFocus : IIntentHandler, IIntentItem
        {
            private IGant<User> gantt;

            private string desc = "Gantt focus";

            private string identifier = "gantfocus";

            string IIntentItem.Description => desc;

            string IIntentItem.Identifier => identifier;

            public GantFocus(IGant<User> gantt)
            {
                this.gantt = gantt;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                // The && chain short-circuits, so ActiveMdiForm is read only after HasActiveForm
                // is true. Activation happens only when the active MDI form accepts keyboard
                // redirection and has shortcuts on.
                if (MdiForm.HasActiveForm && MdiForm.ActiveMdiForm.AllowKeyboardRedirect && MdiForm.ActiveMdiForm.UseShortCuts)
                {
                    // The as cast yields null when the Gantt view is not an MdiForm.
                    MdiForm f = gantt as MdiForm;
                    Invoke.ActivateIfParentActive(f);
                }
            }
        }

        public class GantScrollUp : IIntentHandler, IIntentItem
        {
            private IGant<User> gantt;

            private string desc = "Gantt scroll up";

            private string identifier = "gantscrollup";

            string IIntentItem.Description => desc;

            string IIntentItem.Identifier => identifier;

            public GantScrollUp(IGant<User> gantt)
            {
                this.gantt = gantt;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                gantt.Grid.TryScrollUp();
            }
        }

        public class GantScrollDown : IIntentHandler, IIntentItem
        {
            private IGant<User> gantt;

            private string desc = "Gantt scroll down";

            private string identifier = "gantscrolldown";

            string IIntentItem.Description => desc;

            string IIntentItem.Identifier => identifier;

            public GantScrollDown(IGant<User> gantt)
            {
                this.gantt = gantt;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                gantt.Grid.TryScrollDown();
            }
        }
    }
}
