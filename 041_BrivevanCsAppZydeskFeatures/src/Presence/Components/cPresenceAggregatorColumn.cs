/*
 * Adds an aggregated-presence column to the user Gantt grid. It takes the shared
 * PresenceAggregator, a localised header and a painter, registers the column with the grid, and
 * registers it with the layout handler under its TextId. Whether the column has any data to show
 * depends on which providers have registered with the aggregator.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
	using Brivevan.Cs.Mod.User;
	using ZydeskUser = Brivevan.Cs.Mod.ZydeskUser;

	internal class cPresenceAggregatorColumn : FeatureComponent<PresenceAggregatorColumn>
	{
		internal cPresenceAggregatorColumn()
			: base(FeatureLicense.Time)
		{
			RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
			RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
			RequireFeatureComponent<ZydeskUser.LayoutHandler, Layout.Components.cLayoutHandler>();
		}

		protected override void Init(out PresenceAggregatorColumn data)
		{
			PresenceAggregator pa = GetArgument<PresenceAggregator>();
			PresenceAggregatorColumnPainter painter = new PresenceAggregatorColumnPainter();
			LanguageConfig langconf = GetArgument<LanguageConfig>();
			// The column reads from the same PresenceAggregator instance that providers such as
			// the mobile column register with.
			data = new PresenceAggregatorColumn(langconf.EntryString(LanguageIdentifiers.aggregated_presence), pa, painter);
			IGant<User> gant = GetArgument<IGant<User>>();
			ZydeskUser.LayoutHandler layout = GetArgument<ZydeskUser.LayoutHandler>();

			// The TextId is set before registration because the layout handler receives it as the
			// column's identifier.
			data.TextId = "gantcolumnPresenceAggregation";
			gant.RegisterColumn(data);
			layout.Register(new Lib.Windows.Forms.GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Gantt));
		}
	}
}
