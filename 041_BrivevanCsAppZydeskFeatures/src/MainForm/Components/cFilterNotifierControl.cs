/*
 * Shows on the main form whether user filters are active. Init registers the control and fetches
 * the shared FilterNotifier and the language config. It renders once, then renders again on every
 * FiltersChanged event.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
	class cFilterNotifierControl : FeatureComponent<FilterNotifierControl>
	{
		/// <summary>
		/// Kept as fields because UpdateControl also runs later from the event handler.
		/// </summary>
		private FilterNotifier notifier;
		private Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf;

		public cFilterNotifierControl()
			: base()
		{
			this.RequireBackendComponent<FilterNotifier, cFilterNotifier>();
			this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			this.RequireBackendComponent<Language.Config.LanguageConfig, Language.Components.cLanguageConfig>();
		}

		protected override void Init(out FilterNotifierControl data)
		{
			ZydeskForm form = (ZydeskForm)GetArgument<IZydeskForm>();
			data = form.RegisterTControl<FilterNotifierControl>(this);
			langconf = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();
			notifier = GetArgument<FilterNotifier>();
			// Rendering before subscribing makes the control reflect any filters that were already
			// set at startup.
			UpdateControl();
			notifier.FiltersChanged += notifier_FiltersChanged;
		}

		void notifier_FiltersChanged(object sender, EventArgs e)
		{
			UpdateControl();
		}

		private void UpdateControl()
		{
			// With filters "A" and "B", the tip becomes the localized filters label, a colon, then
			// "A" and "B" each on its own line. With no filters, both text and tip are emptied.
			if (notifier.FilterCount > 0)
			{
				TData.Text = langconf.EntryString(LanguageIdentifiers.user_filter_users_filtered);
				string tip = langconf.EntryString(LanguageIdentifiers.user_filter_filters) + ":";
				foreach (string filter in notifier.Filters)
				{
					tip += Environment.NewLine;
					tip += filter;
				}
				TData.Tip = tip;
			}
			else
			{
				TData.Text = "";
				TData.Tip = "";
			}
		}
	}
}
