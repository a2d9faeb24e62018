/*
 * An Outlook item collection reduced to Add: passing an OlItemType value returns a new item as a
 * plain IDispatch object, which can be cast to _MailItem or _AppointmentItem.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("00063041-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("Item"), ComImport]
    public interface _Items : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5f)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
    }
}
