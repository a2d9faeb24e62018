/*
 * Lists Outlook meeting states used through _AppointmentItem.MeetingStatus; olNonMeeting (0) marks
 * a plain appointment and olMeeting (1) a meeting.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlMeetingStatus")]
    public enum OlMeetingStatus
    {
        olMeeting = 1,
        olMeetingCanceled = 5,
        olMeetingReceived = 3,
        olMeetingReceivedAndCanceled = 7,
        olNonMeeting = 0
    }
}
