/*
 * Keeps the user grid's ReselectFirstAllways flag in step with the search box. Init turns the flag
 * off, and each change to the soundex input sets it to true when the box holds text and to false
 * when it is empty.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Search.Components
{
    internal class cSearchFieldState : FeatureComponent<cSearchFieldState>
    {
		private Search search;
		private Lib.Windows.Forms.Grid<Brivevan.Cs.Mod.User.User> grid;
		
        public cSearchFieldState() : base(FeatureLicense.Time)
        {
			RequireFeatureComponent<Search, cSearchForm>();
			RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Gant.Components.cGant>();
        }

        protected override void Init(out cSearchFieldState data)
        {
			data = this;
			
			search = GetArgument<Search>();
			
			grid = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>().Grid;
			
			search.SoundexInputChanged +=
				new EventHandler(search_SoundexInputChanged);
				
			grid.ReselectFirstAllways = false;
		}

		/// <summary>
		/// String.IsNullOrEmpty means both null and empty text give false.
		/// </summary>
		private void search_SoundexInputChanged(object sender, EventArgs e)
		{
			grid.ReselectFirstAllways = 
				!String.IsNullOrEmpty(search.SoundexInputBox.Text.ToString());
		}
	}
}
