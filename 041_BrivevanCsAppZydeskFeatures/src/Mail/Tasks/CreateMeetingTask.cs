/*
 * Background task that calls NewMeetingSelectionWork directly, creating one meeting for all
 * distinct selected users without the extra thread that the button path through
 * NewMeetingSelection starts.
 */
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Tasks {
	class CreateMeetingTask : BackgroundTask {
        Functions mailFunctions;

        public CreateMeetingTask(Functions mailFunctions, string description) 
            : base("Create Meeting", description) {

            showprogress    = true;
            showwarning     = true;
            timesestimate   = 10000;    // 10 second
            maxtime         = 60000;    // 1 minute

            this.mailFunctions = mailFunctions;
        }

        public override void RunTask() {
            mailFunctions.NewMeetingSelectionWork();
        }
    }
}
