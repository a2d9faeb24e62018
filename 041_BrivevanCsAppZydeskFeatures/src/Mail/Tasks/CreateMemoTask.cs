/*
 * Background task that calls NewMemoSelection, creating one memo addressed to all distinct
 * selected users; its time settings match the appointment and meeting tasks.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Mail.Tasks {
	class CreateMemoTask : Lib.Data.BackgroundTask {
        Functions mailFunctions;

        public CreateMemoTask(Functions mailFunctions, string description) 
            : base("Create Memo", description) {

            showprogress    = true;
            showwarning     = true;
            timesestimate   = 10000;    // 10 second
            maxtime         = 60000;    // 1 minute

            this.mailFunctions = mailFunctions;
        }

        public override void RunTask() {
            mailFunctions.NewMemoSelection();
        }
    }
}
