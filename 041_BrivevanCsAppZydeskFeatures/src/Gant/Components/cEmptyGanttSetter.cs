/*
 * Sets the text the gantt grid shows when it has no rows, based on the state of the search box.
 * Init resolves the search, language and gantt components, reads three localized strings once, and
 * subscribes to the search's soundex input changes. On each change the grid gets a prompt to
 * search if the box is empty, or otherwise a not-found message naming the current group. The
 * constructor declares the required components so that GetArgument in Init can resolve them.
 */
using System;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant.Components
{
	using Brivevan.Cs.Mod.User;

	public class cEmptyGanttSetter:
		FeatureComponent<cEmptyGanttSetter>
	{
		private Brivevan.Cs.App.Zydesk.Features.Search.Search search;
		IGant<User> gant;
		string doSearch;
		string notFound;
		string all;

		protected override void Init(out cEmptyGanttSetter data)
		{
			data = this;
			search = this.GetArgument<Brivevan.Cs.App.Zydesk.Features.Search.Search>();
			LanguageConfig lc = this.GetArgument<LanguageConfig>();
			gant = GetArgument<IGant<User>>();

			doSearch = lc.EntryString(LanguageIdentifiers.gantt_empty_search_for_content); 
			notFound = lc.EntryString(LanguageIdentifiers.gantt_empty_no_users_found);
			all = lc.EntryString(LanguageIdentifiers.search_description_all);

			// Without this subscription the empty text is never updated, because the grid is only
			// changed from the handler.
			search.SoundexInputChanged += new EventHandler(search_SoundexInputChanged);
		}

		private void search_SoundexInputChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(search.SoundexInputBox.Text))
			{
				gant.Grid.EmptyDisplayString = doSearch;
			}
			else
			{
				string g = search.CurrentGroup;
				// A null or empty group means the search spans everything, so the localized "all"
				// text is used as the group name.
				if (string.IsNullOrEmpty(g))
					g = all;
				// For example, if notFound is "No users in [group]" and the group is "Sales", the
				// grid shows "No users in Sales".
				gant.Grid.EmptyDisplayString = notFound.Replace("[group]", g); 
			}
		}

		public cEmptyGanttSetter(): base(FeatureLicense.Time)
		{
			this.RequireFeatureComponent<Search.Search, cSearchForm>();
			this.RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
			this.RequireFeatureComponent<IGant<User>, cGant>();
		}
	}
}
