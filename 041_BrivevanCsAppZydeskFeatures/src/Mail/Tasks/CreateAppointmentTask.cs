/*
 * Background task that creates an appointment by calling NewAppointment directly, so no extra
 * thread is started; the time fields are in milliseconds and failures are handled inside
 * NewAppointment.
 */
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Tasks {
	class CreateAppointmentTask : BackgroundTask {
        Functions mailFunctions;

        public CreateAppointmentTask(Functions mailFunctions, string description) 
            : base ("Create Appointment", description) {

            showprogress    = true;
            showwarning     = true;
            timesestimate   = 10000;    // 10 second
            maxtime         = 60000;    // 1 minute

            this.mailFunctions = mailFunctions;
        }

        public override void RunTask() {
            mailFunctions.NewAppointment();
        }
    }
}
