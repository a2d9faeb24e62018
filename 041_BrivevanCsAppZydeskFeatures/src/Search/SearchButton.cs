/*
 * Shows the search icon on a button whose foreground color and background bitmap follow its
 * Enabled state: black with the enabled background, or gray with the disabled one. The constructor
 * applies the enabled look, and each EnabledChanged event reapplies the matching look through
 * SetValues.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Search {
	using System;
	using System.Drawing;
	using Brivevan.Cs.Lib.Windows.Forms;
    using Brivevan.Cs.App.Zydesk.Properties;

    internal class SearchButton : ImageButton
    {
        #region "Background Images"
        private Bitmap disabledbackground;
        private Bitmap enabledbackground;
        #endregion

        #region "Button Images"
        private Bitmap enabledimage;
        private Bitmap disabledimage;
        #endregion
        public SearchButton()
            : base()
        {
            base.ImageLocationX = 0;

            enabledbackground = Resources.button_enabled_black;
            disabledbackground = Resources.button_disabled;
			
            // Both states use the same icon bitmap; only the color and background differ.
            disabledimage = Resources.search_enabled;
            enabledimage = Resources.search_enabled;

            Set(Color.Black, this.enabledimage, this.enabledbackground);
            this.ForeColor = Color.Transparent;

            this.EnabledChanged += this.SearchButton_EnabledChanged;

        }

        void SearchButton_EnabledChanged(object sender, EventArgs e)
        {
            this.SetValues();
        }

        private void SetValues()
        {
            if (this.Enabled)
                this.Set(Color.Black, this.enabledimage, this.enabledbackground);
            else
                this.Set(Color.Gray, this.disabledimage, this.disabledbackground);
        }
    }
}
