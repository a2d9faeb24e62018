/*
 * Connects the search form to the intent manager and to the user gantt grid. The constructor
 * declares the components this needs. Init fetches them, registers six intent handlers, and hooks
 * the search box's Up/Down key events so they scroll the gantt grid. Three nested handlers
 * implement IIntentHandler directly and ignore calls that come within one second of the last
 * accepted one. The key-press handlers derive from MdiFormKeyPressed<Search> and supply only a
 * Validate predicate over the key event.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.EventIntent;
using Brivevan.Cs.App.Zydesk.Features.EventIntent.Components;
using Brivevan.Cs.App.Zydesk.Features.EventIntent.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;


namespace Brivevan.Cs.App.Zydesk.Features.Search.Components
{
	/// <summary>
	/// Init hands back the instance itself as the component data, so this object lives on and keeps
	/// the gantt reference that the Up/Down key handlers use.
	/// </summary>
	public class cIntents : FeatureComponent<cIntents>
	{
		/// <summary>
		/// Assigned in Init. The key handlers dereference it, so they are subscribed only after it
		/// is set.
		/// </summary>
		private IGant<Brivevan.Cs.Mod.User.User> gantt;

		/// <summary>
		/// Each requirement must be declared here so that the matching GetArgument call in Init can
		/// resolve it.
		/// </summary>
		public cIntents() : base(FeatureLicense.Time)
		{
			RequireFeatureComponent<Search, cSearchForm>();
			RequireFeatureComponent<SearchAccessor, cSearchAccessor>();
			RequireFeatureComponent<IntentManager, cIntentManager>();
			RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Gant.Components.cGant>();
		}
		
		protected override void Init (out cIntents data)
		{
			data = this;
			
			IntentManager im = GetArgument<IntentManager>();
			Search search = GetArgument<Search>();
			SearchAccessor sa = GetArgument<SearchAccessor>();
			
			// Focus and key handlers receive the Search form itself; the clear and current-date
			// handlers below receive the SearchAccessor instead.
			im.Register(new SearchFormBringFocus(search));
			im.Register(new SearchFormTabKeyPressed(search));
			im.Register(new SearchFormAltLeftKeyPressed(search));
			im.Register(new SearchFormAltRightKeyPressed(search));
			im.Register(new SearchFormClear(sa));
			im.Register(new SelectCurrentDate(sa));
			
			// Fetched before the key events are subscribed, because the handlers read gantt as
			// soon as a key fires.
			gantt = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
            AutoCompleteTextBox x = search.SoundexInputBox;
            x.DownKeyPressed += new EventHandler(searchInput_DownKeyPressed);
            x.UpKeyPressed += new EventHandler(searchInput_UpKeyPressed);
		}

        private void searchInput_UpKeyPressed(object sender, EventArgs e)
        {
            gantt.Grid.TryScrollUp();
        }

        private void searchInput_DownKeyPressed(object sender, EventArgs e)
        {
            gantt.Grid.TryScrollDown();
        }




        #region IntentHandlers
        /// <summary>
        /// Description and Identifier are explicit interface implementations, so they can be
        /// reached only through IIntentItem.
        /// </summary>
        public class SearchFormBringFocus : IIntentHandler, IIntentItem
        {
            string IIntentItem.Description
            {
                get { return "Bring focus to Search form"; }
            }
            string IIntentItem.Identifier
            {
                get { return "searchformbringfocus"; }
            }

            private Search form;
            /// <summary>
            /// MinValue makes the first call pass the one-second check, because the gap to
            /// DateTime.Now is huge.
            /// </summary>
            private DateTime lastFocus = DateTime.MinValue;

            public SearchFormBringFocus(Search form)
            {
                this.form = form;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                // Debounce: a second trigger 400 ms after an accepted one is ignored, while one
                // 1200 ms later is handled.
                if ((DateTime.Now - lastFocus).TotalMilliseconds > 1000)
                {
                    // lastFocus is updated only when these MDI conditions hold, so a rejected
                    // attempt does not start a new one-second window.
                    if (MdiForm.HasActiveForm && 
                        MdiForm.ActiveMdiForm.AllowKeyboardRedirect &&
                        MdiForm.ActiveMdiForm.UseShortCuts)
                    {
                        lastFocus = DateTime.Now;
                        Invoke.ActivateIfParentActive(form);
                    }
                }
            }
        }

        /// <summary>
        /// Handled requests run BeginClickAllSection(true) on the accessor, with the same
        /// one-second debounce as SearchFormBringFocus.
        /// </summary>
        public class SearchFormClear : IIntentHandler, IIntentItem
        {
            private SearchAccessor searchaccessor;

            private string desc =    "Reset search and select 'Show all' in group view";
            private string identifier = "searchformclear";
            private DateTime lasthandle = DateTime.MinValue;
            string IIntentItem.Description { get { return desc; } }
            string IIntentItem.Identifier { get { return identifier; } }

            public SearchFormClear(SearchAccessor searchaccessor)
            {
                this.searchaccessor = searchaccessor;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                if ((DateTime.Now - lasthandle).TotalMilliseconds > 1000)
                {
                    // The timestamp is stored before the accessor call, so repeats within 1000 ms
                    // are dropped even while that call is still running.
                    lasthandle = DateTime.Now;
                    searchaccessor.BeginClickAllSection(true);
                }
            }
        }

        /// <summary>
        /// Calls SelectCurrentDate(true) on the accessor, debounced by one second through
        /// lasthandle.
        /// </summary>
        public class SelectCurrentDate : IIntentHandler, IIntentItem
        {
            private SearchAccessor searchaccessor;

            private string desc = "Select today's date in calendar at new phone call";
            private string identifier = "selectcurrentdate";
            private DateTime lasthandle = DateTime.MinValue;
            string IIntentItem.Description { get { return desc; } }
            string IIntentItem.Identifier { get { return identifier; } }

            public SelectCurrentDate(SearchAccessor searchaccessor)
            {
                this.searchaccessor = searchaccessor;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                if ((DateTime.Now - lasthandle).TotalMilliseconds > 1000)
                {
                    lasthandle = DateTime.Now;
                    searchaccessor.SelectCurrentDate(true);
                }
            }
        }

        /// <summary>
        /// Tab-key intent. The base class routes the key event, and this class only decides whether
        /// the key matches.
        /// </summary>
        public class SearchFormTabKeyPressed : MdiFormKeyPressed<Search>
        {
            public override string Description
            {
                get { return desc; }
            }
            public override string Identifier
            {
                get { return identifier; }
            }
            private string desc = "Tab key pressed in Search form";
            private string identifier = "searchformtabkeypressed";

            public SearchFormTabKeyPressed(Search form) : base(form) { }

            protected override bool Validate(KeyEventArgs e)
            {
                // KeyCode excludes modifier flags, so Shift+Tab or Ctrl+Tab also match here.
                return (e.KeyCode == Keys.Tab);
            }
        }

        public class SearchFormDownKeyPressed : MdiFormKeyPressed<Search>
        {
            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Down key pressed in Search form";
            private string identifier = "searchformdownkeypressed";

            public SearchFormDownKeyPressed(Search form) : base(form) { }

            protected override bool Validate(KeyEventArgs e)
            {
                // While the autocomplete list is open the Down key is not matched and is left to
                // the list.
                return !Form.SoundexInputBox.AutoCompleteOpen &&
                 e.KeyCode == Keys.Down;
            }
        }

        public class SearchFormUpKeyPressed : MdiFormKeyPressed<Search>
        {
            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Up key pressed in Search form";
            private string identifier = "searchformupkeypressed";

            public SearchFormUpKeyPressed(Search form) : base(form) { }

            protected override bool Validate(KeyEventArgs e)
            {
                return !Form.SoundexInputBox.AutoCompleteOpen &&
                    e.KeyCode == Keys.Up;
            }
        }

        public class SearchFormAltRightKeyPressed : MdiFormKeyPressed<Search>
        {
            public override string Description
            {
                get { return desc; }
            }
            public override string Identifier
            {
                get { return identifier; }
            }
            private string desc = "Alt+Right key pressed in Search form";
            private string identifier = "searchformaltrightkeypressed";

            public SearchFormAltRightKeyPressed(Search form) : base(form) { }

            protected override bool Validate(KeyEventArgs e)
            {
                // Alt is read from Control.ModifierKeys, the live keyboard state when Validate
                // runs, rather than from the event's own modifier flags.
                return !Form.SoundexInputBox.AutoCompleteOpen &&
                    (Control.ModifierKeys & Keys.Alt) != 0 &&
                    e.KeyCode == Keys.Right;
            }
        }

        public class SearchFormAltLeftKeyPressed : MdiFormKeyPressed<Search>
        {
            public override string Description
            {
                get { return desc; }
            }
            public override string Identifier
            {
                get { return identifier; }
            }
            private string desc = "Alt+Left key pressed in Search form";
            private string identifier = "searchformaltleftkeypressed";

            public SearchFormAltLeftKeyPressed(Search form) : base(form) { }

            protected override bool Validate(KeyEventArgs e)
            {
                return !Form.SoundexInputBox.AutoCompleteOpen &&
                    (Control.ModifierKeys & Keys.Alt) != 0 &&
                    e.KeyCode == Keys.Left;
            }
        }
        #endregion
    }
}
