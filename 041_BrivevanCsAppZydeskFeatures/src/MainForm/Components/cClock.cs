/*
 * Shows the week number, date and time in a status bar label and refreshes it once per second from
 * a thread-pool timer. Init reads the form and language config arguments, registers the label,
 * starts the timer and hooks the form's FormClosed event. A clockObject is shared by the UI thread
 * and the timer callback. The close handler clears its StopTimer flag, and the next tick updates
 * the label once more and then disposes the timer through the stored reference.
 */
using System;
using System.Windows.Forms;

using System.Threading;



using Brivevan.Cs.Lib.Windows.Forms;


using Brivevan.Cs.App.Zydesk.Controller;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm.Components
{
    /// <summary>
    /// This component creates a simple clock on the statusbar
    /// </summary>
    
    
    class cClock : FeatureComponent<cClock>
    {
        private IZydeskForm form;

        private clockObject clockobj = null;

        private string languagetokenweek;

        public cClock() : base()
        {
            // The form and language config read through GetArgument in Init are the two types
            // required here.
            RequireFeatureComponent<IZydeskForm,cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
        }

        protected override void Init(out cClock data)
        {
            form = GetArgument<IZydeskForm>();

            LanguageConfig lang = GetArgument<LanguageConfig>();
            // The week prefix is read once, so the timer callback does not query the language
            // config on every tick.
            languagetokenweek = lang.EntryString(LanguageIdentifiers.clock_week, "Week");

            clockobj = new clockObject();

            LabelWrapper status = form.RegisterStatusLabel(this);

            TimerCallback timercallback = new TimerCallback(TimerTask);
            // A due time of 1000 ms and a period of 1000 ms mean the first tick comes after one
            // second and then one tick each second. clockobj arrives in TimerTask as clockstate.
            System.Threading.Timer t = new System.Threading.Timer(timercallback, clockobj, 1000, 1000); //1000=1s

            // In spite of its name, true here keeps the timer running. TimerTask disposes the
            // timer only once the flag is false.
            clockobj.StopTimer = true;
            clockobj.TimerReference = t;

            // Stop timer when form closing
            ((ZydeskForm)form).FormClosed += new FormClosedEventHandler(cClock_FormClosed);

            data = this;
        }

        //stop timer
        void cClock_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the flag makes the next tick the last one.
            clockobj.StopTimer = false;
        }

        private class clockObject
        {
            public bool StopTimer;

            public System.Threading.Timer TimerReference;

        }

        private void TimerTask(Object clockstate)
        {
            clockObject clock = (clockObject)clockstate;

            DateTime now = System.DateTime.Now;

            System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentCulture;

            // Uses the current culture's week rule and first weekday. For example, under
            // CalendarWeekRule.FirstDay, January 1 is always in week 1.
            int week = cultureInfo.Calendar.GetWeekOfYear(now, cultureInfo.DateTimeFormat.CalendarWeekRule, cultureInfo.DateTimeFormat.FirstDayOfWeek);

            // Text is the prefix, the week, then the culture's short date and long time, each part
            // after the first separated by two spaces.
            form.GetStatusLabel(this).Text = String.Format("{0} {1}  {2}  {3}", languagetokenweek, week, now.ToShortDateString(), now.ToLongTimeString());

            // This check comes after the label update, so the tick that finds the flag cleared
            // still writes the text once before the timer is disposed.
            if (!clock.StopTimer) clock.TimerReference.Dispose(); //stop the timer
        }
    }

}
