/*
 * An Outlook recipient that exposes only its address, as returned by _NameSpace.CurrentUser and
 * CreateRecipient.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("00063045-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Recipient
    {
        /// <summary>
        /// Read-only; the BSTR is marshalled to a managed string.
        /// </summary>
        [DispId(0x3003)]
        string Address { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3003)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
