/*
 * Builds the SearchAccessor from the search form, the group-tree "all" section provider, the user
 * gantt, the language, search and string-formatter configurations. The constructor declares those
 * dependencies, and Init fetches six of them and passes them in a fixed order to the
 * SearchAccessor constructor.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.EventIntent.Config;
using Brivevan.Cs.App.Zydesk.Features.EventIntent.Components;
using Brivevan.Cs.App.Zydesk.Features.Search.Config;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
namespace Brivevan.Cs.App.Zydesk.Features.Search.Components
{
	/// <summary>
	/// The component data is a new SearchAccessor, not this instance.
	/// </summary>
	public class cSearchAccessor : FeatureComponent<SearchAccessor>
	{
		public cSearchAccessor() : base(FeatureLicense.Time)
		{
			RequireFeatureComponent<Search, cSearchForm>();
			RequireFeatureComponent<GroupTreeAllSectionProvider, 
                    User.Components.cGroupTreeAllSectionProvider>();
			RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>,
                    Gant.Components.cGant>();
			RequireFeatureComponent<IntentManager, cIntentManager>();
            RequireBackendComponent<Language.Config.LanguageConfig,
                Language.Components.cLanguageConfig>();
            RequireFeatureComponent<SearchConfig, cSearchConfig>();
			RequireFeatureComponent<StringFormatter.Config.Config, cConfig>();
		}
		
		/// <summary>
		/// Every GetArgument here depends on the matching requirement declared in the constructor.
		/// </summary>
		protected override void Init (out SearchAccessor data)
		{
			Search search = GetArgument<Search>();
			GroupTreeAllSectionProvider gtap = GetArgument<GroupTreeAllSectionProvider>();
			IGant<Brivevan.Cs.Mod.User.User> gantt = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
			Language.Config.LanguageConfig linconf = GetArgument<Language.Config.LanguageConfig>();
            SearchConfig searchconf = GetArgument<SearchConfig>();
			StringFormatter.Config.Config sconfig = GetArgument<StringFormatter.Config.Config>();
			
			// The argument order must match SearchAccessor's constructor signature.
			data = new SearchAccessor(search, gtap, gantt, linconf, searchconf, sconfig);
		}
	}
}
