/*
 * Keeps the time customization dialog in step, in both directions, with the toolbar's
 * display-hours button and option items. Init seeds the dialog from the button's hour range and
 * the toolstrip items, then subscribes to changes on both sides. Apply writes the dialog's hours
 * and checkbox states back to the button and items. Cancel, a range change on the button or a
 * changed item reloads the dialog from them. The applying flag turns any reload during Apply into
 * a no-op, so values not yet written are not overwritten with the old state.
 */
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    internal class cTimeCustomization: FeatureComponent<TimeCustomization>
    {
        private DisplayhoursToolDropDownButton displaybutton;
        private cToolStripItems toolstripItems;
        /// <summary>
        /// True only while data_Apply is writing; LoadValues checks it.
        /// </summary>
        private bool applying = false;

        public cTimeCustomization() : base( new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireFeatureComponent<IGant<Mod.User.User>, cGant>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<cToolStripItems, cToolStripItems>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }



        protected override void Init(out TimeCustomization data)
        {
            var theGant      = GetArgument<IGant<Mod.User.User>>() as Gant.Gant;
            var mainForm     = GetArgument<IZydeskForm>();
            this.toolstripItems = GetArgument<cToolStripItems>();
            var langConfig   = GetArgument<LanguageConfig>();

            // The button comes from the shared toolstrip items component, so the dialog and the
            // toolbar act on the same object.
            displaybutton    = toolstripItems.Displaybutton;

            data = new TimeCustomization(langConfig);

            data.SetItems(toolstripItems.Items);
            data.FromVal = displaybutton.DisplayFromHour;
            data.ToVal = displaybutton.DisplayToHour;
            data.SetItems( toolstripItems.Items );


            // A newly registered option item refreshes the dialog's item list so that its
            // checkboxes cover the new item.
            toolstripItems.OptionsItemRegistered += new EventHandler(toolstripItems_OptionsItemRegistered);
            displaybutton.DisplayRangeChanged += new EventHandler(displaybutton_DisplayRangeChanged);

            // The main form becomes the dialog's owner; the as cast gives null if the main form is
            // not a Windows Forms Form.
            data.Owner = mainForm as Form;

            data.Apply += new EventHandler( data_Apply );
            data.Cancel += new EventHandler( data_Cancel );
            toolstripItems.ItemChanged += new EventHandler(toolstripItems_ItemChanged);



        }

        void toolstripItems_ItemChanged(object sender, EventArgs e)
        {
            this.LoadValues();
        }

        void toolstripItems_OptionsItemRegistered(object sender, EventArgs e)
        {
            TData.SetItems( toolstripItems.Items );
        }



        void data_Cancel(object sender, EventArgs e)
        {
            this.LoadValues();
        }

        /// <summary>
        /// Checkboxes are paired with toolstrip items by position, the i-th item setting the i-th
        /// checkbox. Both must be in the same order, and the dialog needs at least as many
        /// checkboxes as items.
        /// </summary>
        private void LoadValues()
        {
            if (!applying)
            {
                TData.FromVal = displaybutton.DisplayFromHour;
                TData.ToVal = displaybutton.DisplayToHour;
                int i = 0;
                foreach (var item in toolstripItems.Items)
                {
                    TData.Checkboxes[i++].Checked = item.Checked;
                }
            }
        }
        /// <summary>
        /// Writes the hours first, then each item's Checked state, using the same position pairing
        /// as LoadValues.
        /// </summary>
        private void data_Apply(object sender, EventArgs e)
        {
            applying = true;
            displaybutton.DisplayFromHour = TData.FromVal;
            displaybutton.DisplayToHour = TData.ToVal;
            int i = 0;
            foreach (var item in toolstripItems.Items)
            {
                item.Checked = TData.Checkboxes[i].Checked;
                i++;
            }
            applying = false;
        }

        void displaybutton_DisplayRangeChanged(object sender, EventArgs e)
        {
            this.LoadValues();
        }
    }
}
