/*
 * The Outlook session object: Logon opens a session, CurrentUser and CreateRecipient return
 * Recipient objects, and GetSharedDefaultFolder takes such a recipient and returns another user's
 * default folder of a given kind.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00063002-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _NameSpace
    {
        [DispId(0x2101)]
        Recipient CurrentUser { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2101)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Builds a recipient from a name or address string; the result exposes Address for
        /// reading.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x210a)] [return: MarshalAs(UnmanagedType.Interface)]
        Recipient CreateRecipient([In, MarshalAs(UnmanagedType.BStr)] string RecipientName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x210c)] [return: MarshalAs(UnmanagedType.Interface)]
        MAPIFolder GetSharedDefaultFolder([In, MarshalAs(UnmanagedType.Interface)] Recipient Recipient, [In] OlDefaultFolders FolderType);
        /// <summary>
        /// All four parameters are optional; any that are omitted go to COM as missing values, so
        /// Outlook falls back to its defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2105)]
        void Logon([In, Optional, MarshalAs(UnmanagedType.Struct)] object Profile, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowDialog, [In, Optional, MarshalAs(UnmanagedType.Struct)] object NewSession);
    }
}
