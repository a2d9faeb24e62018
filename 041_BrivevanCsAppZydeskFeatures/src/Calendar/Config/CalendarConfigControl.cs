/*
 * User control with a label and a numeric field for the days selection; the constructor lays it
 * out, starts the field at 5 within its 1–99 range and localizes the label.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Config
{
    public partial class CalendarConfigControl : UserControl
    {
        public CalendarConfigControl(LanguageConfig langconf)
        {
            InitializeComponent();
            daysNumeric.Value = 5;
            Localize(langconf);
        }

        private void Localize(LanguageConfig langconf)
        {
            // The label takes its localized text from the days selection entry.
            days.Text = langconf.EntryString(LanguageIdentifiers.user_settings_calendar_days_selection);
        }
    }
}
