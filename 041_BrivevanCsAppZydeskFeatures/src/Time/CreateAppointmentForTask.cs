/*
 * Three background tasks that each forward to one call on the mail feature's Functions: creating
 * an appointment, a new entry or a meeting. All three show progress and set the same estimate of
 * 10000 and limit of 60000 on the base class. Each task only stores the Functions instance and
 * calls it from RunTask.
 */
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Mail;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    internal class CreateAppointmentForTask : BackgroundTask
    {
        private Functions mailFunctions;

        public CreateAppointmentForTask(Functions mailFunctions, string description)
            : base("Create Appointment For", description)
        {
            this.showprogress = true;
            this.timesestimate = 10000;
            this.maxtime = 60000;

            this.mailFunctions = mailFunctions;
        }

        public override void RunTask()
        {
            mailFunctions.CreateAppointmentFor();
        }
    }

    internal class CreateEntryTask : BackgroundTask
    {
        private Functions mailFunctions;

        public CreateEntryTask(Functions mailFunctions, string description)
            : base("Create Entry", description)
        {
            this.showprogress = true;
            this.timesestimate = 10000;
            this.maxtime = 60000;

            this.mailFunctions = mailFunctions;
        }

        public override void RunTask()
        {
            mailFunctions.NewEntryFor();
        }
    }

    internal class CreateMeetingForTask : BackgroundTask
    {
        private Functions mailFunctions;

        /// <summary>
        /// This passes the same name to the base constructor as the appointment task, so the two
        /// tasks cannot be told apart by that name.
        /// </summary>
        public CreateMeetingForTask(Functions mailFunctions, string description)
            : base("Create Appointment For", description)
        {
            this.showprogress = true;
            this.timesestimate = 10000;
            this.maxtime = 60000;

            this.mailFunctions = mailFunctions;
        }

        public override void RunTask()
        {
            mailFunctions.CreateMeetingFor();
        }
    }
}
