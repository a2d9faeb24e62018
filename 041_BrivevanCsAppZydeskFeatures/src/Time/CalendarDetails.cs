/*
 * Shows one CalendarUser's details in a docked MDI child window. The constructor wraps the given
 * IDetails transformer in a DetailsDisplay docked into panel1 and takes the window title from the
 * language config. ShowData passes each record to that display, DisplayFont sets its font, and a
 * BackColor handler keeps the panel and display colour matched to the form.
 */
using System;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public partial class CalendarDetails : MdiChildForm
    {
        private IDetails<CalendarUser> dataTransformer;
        private DetailsDisplay<CalendarUser> detailsDisplay;

        public Font DisplayFont { set { detailsDisplay.Font = value; } }

        public CalendarDetails(IDetails<CalendarUser> dataTransformer, LanguageConfig langconfig)
            : base("CalendarDetails")
        {
            InitializeComponent();
            this.dataTransformer = dataTransformer;

            detailsDisplay = new DetailsDisplay<CalendarUser>(dataTransformer);
            detailsDisplay.DockToControl(panel1);

            Name = "CalendarDetails";
            Text = langconfig.EntryString(LanguageIdentifiers.time_details);

            // Each later change of the form's BackColor is copied onto panel1 and the docked
            // display so they keep matching the form.
            this.BackColorChanged += new EventHandler(CalendarDetails_BackColorChanged);
        }

        void CalendarDetails_BackColorChanged(object sender, EventArgs e)
        {
            panel1.BackColor = BackColor;
            detailsDisplay.BackColor = BackColor;
        }

        /// <summary>
        /// Nothing is kept on the form; the display renders whatever record it is given last,
        /// through the transformer passed to the constructor.
        /// </summary>
        public void ShowData(CalendarUser data)
        {
            detailsDisplay.ShowData(data); 
        }
    }
}
