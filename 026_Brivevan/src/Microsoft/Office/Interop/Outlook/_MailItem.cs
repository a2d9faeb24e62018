/*
 * A COM view of an Outlook mail item: the caller fills To, CC, Subject and Body, may add files
 * through Attachments, and then either calls Display to show the draft or calls Send to dispatch
 * it.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("00063034-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface _MailItem
    {
        /// <summary>
        /// A read-only collection; files are added through it rather than by assigning a new
        /// Attachments object.
        /// </summary>
        [DispId(0xf815)]
        Attachments Attachments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf815)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x9100)]
        string Body { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9100)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9100)] set; }

        [DispId(0x37)]
        string Subject { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf0a6)]
        void Display([In, Optional, MarshalAs(UnmanagedType.Struct)] object Modal);

        /// <summary>
        /// CC and To each take recipients as a single string rather than a list, so several
        /// addresses must be joined into one value, for example with semicolons.
        /// </summary>
        [DispId(0xe03)]
        string CC { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe03)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe03)] set; }

        /// <summary>
        /// Uses the same DispId, 0xe04, as _AppointmentItem.RequiredAttendees.
        /// </summary>
        [DispId(0xe04)]
        string To { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe04)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe04)] set; }

        /// <summary>
        /// Sends the item without showing a window, so every field must already be set when this is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf075)]
        void Send();
    }
}
