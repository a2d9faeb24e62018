/*
 * Registers a component under the Switch license that requires the Gantt view over users and the
 * Gantt group binder. Init returns the component itself and keeps both dependencies as private
 * fields, which no other member reads.
 */
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cGanttModifier : FeatureComponent<cGanttModifier>
    {
        private IGant<User> gantt;
        private Brivevan.Cs.App.Zydesk.Features.Gant.GanttGroupBinder ganttbinder;

        public cGanttModifier() : base(FeatureLicense.Switch)
        {
            // Both required components must be ready before Init runs, because Init fetches them
            // with GetArgument.
            this.RequireFeatureComponent<IGant<User>, cGant>();
            this.RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Gant.GanttGroupBinder, cGanttGroupBinder>();
        }

        protected override void Init(out cGanttModifier data)
        {
            data = this;
            this.gantt = this.GetArgument<IGant<User>>();
            this.ganttbinder = GetArgument<Brivevan.Cs.App.Zydesk.Features.Gant.GanttGroupBinder>();
        }
    }
}
