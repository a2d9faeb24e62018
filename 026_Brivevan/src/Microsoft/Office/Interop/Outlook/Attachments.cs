/*
 * Declares a local copy of the Outlook Attachments COM interface, matched to the real one by its
 * GUID through TypeIdentifier and ComImport. Only Add is declared; its optional arguments may be
 * left out, and DefaultMember marks Item as the default member.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Outlook
{
    [TypeIdentifier, Guid("0006303C-0000-0000-C000-000000000046")]
    [ComImport]
    [DefaultMember("Item")]
    public interface Attachments : IEnumerable
    {
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment Add([In, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object DisplayName);
    }
}
