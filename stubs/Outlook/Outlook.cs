// Stand-in for the Outlook object model (Microsoft.Office.Interop.Outlook), which ships with
// Outlook and is not served by a registry. It declares only the members that 026's
// OutlookMailClient calls, next to the embedded interop types 026 already holds
// (026_Brivevan/src/Microsoft/Office/Interop/Outlook). There is no Outlook here: the COM class
// behind OutlookMailClient.App cannot be created, so each call fails as on a machine without
// Outlook and the client reports its own error. Compiled into Brivevan.Cs.Lib.Net.Mail.dll.
namespace Microsoft.Office.Interop.Outlook
{
    public interface Application
    {
        NameSpace GetNamespace(string Type);

        // Untyped item, as with embedded interop types: the caller assigns it to MailItem.
        dynamic CreateItem(OlItemType ItemType);
    }

    public interface NameSpace : _NameSpace
    {
    }

    public interface Items : _Items
    {
    }

    public interface AppointmentItem : _AppointmentItem
    {
    }

    public interface MailItem : _MailItem
    {
    }

    public interface Attachment
    {
    }

    public enum OlDefaultFolders
    {
        olFolderCalendar
    }
}
