/*
 * Local copy of the Outlook folder COM interface, matched by GUID, exposing only the Items
 * collection and Display.
 */
using System;
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Outlook
{
    [Guid("00063006-0000-0000-C000-000000000046"), TypeIdentifier]
    [ComImport]
    public interface MAPIFolder
    {
        [DispId(12544)]
        Items Items
        {
            [DispId(12544)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(12548)]
        void Display();
    }
}
