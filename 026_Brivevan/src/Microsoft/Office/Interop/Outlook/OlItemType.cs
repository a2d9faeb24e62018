/*
 * Lists Outlook item kinds and is equated with Outlook's own type through TypeIdentifier; the
 * values go to Outlook, for example into _Items.Add, so they must not change.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlItemType")]
    public enum OlItemType
    {
        olAppointmentItem = 1,
        olContactItem = 2,
        olJournalItem = 4,
        olMailItem = 0,
        olMobileItemMMS = 12,
        olMobileItemSMS = 11,
        olNoteItem = 5,
        olPostItem = 6,
        olTaskItem = 3,
        olDistributionListItem = 7,
    }
}
