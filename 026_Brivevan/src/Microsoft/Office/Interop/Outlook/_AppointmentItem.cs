/*
 * A COM view of an Outlook appointment, reached by casting the object that _Items.Add returns;
 * each member is identified to Outlook by its DispId, so those numbers decide which Outlook member
 * is called, whatever the C# name.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00063033-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _AppointmentItem
    {
        /// <summary>
        /// Opens the item in an Outlook window; if Modal is left out, a missing value is passed to
        /// COM, and Outlook uses its default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf0a6)]
        void Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);
        
        [DispId(0x820e)]
        DateTime End { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x820e)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x820e)] set; }

        [DispId(0x8217)]
        OlMeetingStatus MeetingStatus { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8217)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8217)] set; }

        /// <summary>
        /// The attendees travel as one BSTR string rather than a list; this property shares DispId
        /// 0xe04 with _MailItem.To.
        /// </summary>
        [DispId(0xe04)]
        string RequiredAttendees { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe04)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe04)] set; }

        [DispId(0x820d)]
        DateTime Start { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x820d)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x820d)] set; }

        /// <summary>
        /// Only a getter is declared, so the id can be read once the item exists but cannot be
        /// assigned from here.
        /// </summary>
        [DispId(0xfbfd)]
        string GlobalAppointmentID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xfbfd)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
