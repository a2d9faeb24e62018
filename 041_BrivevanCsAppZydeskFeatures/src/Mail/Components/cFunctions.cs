/*
 * Builds the shared Functions object for the mail feature under the Time license. The constructor
 * declares the mail client, Gant and calendar components it depends on. Init fetches those three
 * instances and passes them to the Functions constructor.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Components
{
    class cFunctions : FeatureComponent<Functions>
    {
        public cFunctions() : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<MailClient, cMailClient>();
            RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Gant.Components.cGant>();
            RequireFeatureComponent<Calendar.Calendar, Calendar.Components.cCalendar>();
        }

        protected override void Init(out Functions data)
        {
            var mailClient = GetArgument<MailClient>();
            var gant = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
            var calendar = GetArgument<Calendar.Calendar>();

            data = new Functions(mailClient, gant, calendar);         
        }
    }
}
