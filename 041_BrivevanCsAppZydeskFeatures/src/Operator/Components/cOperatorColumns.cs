/*
 * Wires the operator feature's objects into the application as feature components. Each
 * constructor declares, through Require calls, the components its Init will fetch with
 * GetArgument, and passes the licences it runs under to the base class. Each Init builds or
 * fetches its object and hands it out through the out parameter. Several Init methods also
 * register their product with another component: the gantt, the layout handler or the main form.
 * Those targets therefore appear among the same component's Require calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.Broadworks;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The phone line column of the gantt, after the user column.
    /// </summary>
    public class cOperatorLineStateColumn : FeatureComponent<OperatorLineStateColumn>
    {
        /// <summary>
        /// Passes only the Operator licence. Every type that Init fetches is listed below.
        /// </summary>
        public cOperatorLineStateColumn()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<OperatorLineStatePainter, cOperatorLineStatePainter>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
            // The layout handler is required because Init registers the column's layout with it.
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, Layout.Components.cLayoutHandler>();
        }

        protected override void Init(out OperatorLineStateColumn data)
        {
            data = new OperatorLineStateColumn(GetArgument<OperatorGenerator>(), GetArgument<OperatorLineStatePainter>(), GetArgument<LanguageConfig>());
            // Set before both registrations below, because the layout handler is given data.TextId
            // as its key.
            data.TextId = "gantcolumnoperatorlinestate";
            GetArgument<IGant<User>>().RegisterColumn(data);
            // The column's layout is registered under the same id as the column, in the Gant
            // layout family.
            GetArgument<Mod.ZydeskUser.LayoutHandler>().Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Gant));
        }
    }

    /// <summary>
    /// The target of the call actions, from the gantt and the user column's number columns.
    /// </summary>
    public class cPhoneActionTargetHandler : FeatureComponent<PhoneActionTargetHandler>
    {
        /// <summary>
        /// Passes both the Operator and the CallAction licence.
        /// </summary>
        public cPhoneActionTargetHandler()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<ZUserColumn, cZUserColumn>();
        }

        protected override void Init(out PhoneActionTargetHandler data)
        {
            // The handler is built from the gantt and the user column that the constructor
            // requires.
            data = new PhoneActionTargetHandler(GetArgument<IGant<User>>(), GetArgument<ZUserColumn>());
        }
    }

    /// <summary>
    /// The incoming calls window: the calls on the lines the call center listens to.
    /// </summary>
    public class cIncommingCallsWindow : FeatureComponent<IncommingCallsWindow>
    {
        public cIncommingCallsWindow()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, Layout.Components.cLayoutHandler>();
        }

        protected override void Init(out IncommingCallsWindow data)
        {
            data = new IncommingCallsWindow();
            data.Text = GetArgument<LanguageConfig>().EntryString(LanguageIdentifiers.operator_settings_call_window, "Calls");
            data.IncommingCallsView.CallCenter = GetArgument<CallCenter>();
            // The form must be a ZydeskForm. With any other IZydeskForm the cast gives null, and
            // the next line throws.
            ZydeskForm form = GetArgument<IZydeskForm>() as ZydeskForm;
            // Registering the window as an MDI child gives back a tool strip item. The layout
            // handler below gets that item together with the window and the form.
            ToolStripItemProvider item = form.RegisterMdiChildForm(data, "operator_incommingcalls");
            GetArgument<Mod.ZydeskUser.LayoutHandler>().Register(new MdiChildLayoutHandler(item, data, form, "mdichildformincommingcalls"));
        }
    }

    /// <summary>
    /// The calls of the directory's BroadWorks services (voice mail, do not disturb ...) per user.
    /// </summary>
    public class cBroadWorksServiceProvider : FeatureComponent<BroadworksServiceProvider>
    {
        public cBroadWorksServiceProvider()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            // The only dependency is the SQL handler that the provider is built on.
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
        }

        protected override void Init(out BroadworksServiceProvider data)
        {
            data = new BroadworksServiceProvider(GetArgument<MsSqlHandler>());
        }
    }

    /// <summary>
    /// Asks the BroadWorks services of the users the gantt shows, and repaints the gantt when
    /// they arrive.
    /// </summary>
    public class cBroadWorksServiceProviderGanttLink : FeatureComponent<cBroadWorksServiceProviderGanttLink>
    {
        public cBroadWorksServiceProviderGanttLink()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<BroadworksServiceProvider, cBroadWorksServiceProvider>();
            RequireFeatureComponent<IGant<User>, cGant>();
        }

        protected override void Init(out cBroadWorksServiceProviderGanttLink data)
        {
            BroadworksServiceProvider services = GetArgument<BroadworksServiceProvider>();
            IGant<User> gant = GetArgument<IGant<User>>();
            // Whenever the grid's collection changes, the whole current user list is subscribed
            // again, not just the change. For example, with users 3 and 7 in the source, Subscribe
            // receives [3, 7].
            gant.Grid.CollectionChanged += (s, e) => services.Subscribe(gant.Source.Collection.Select(u => u.Id).ToArray());
            // New service data only invalidates the grid, so the gantt repaints with the values it
            // reads.
            services.DataUpdate += (s, e) => gant.Grid.Invalidate();
            // The component publishes itself, because its work is done by the two handlers
            // attached above.
            data = this;
        }
    }
}
