/*
 * Declares the COM-imported interface that .NET code uses to drive a native helper object, with no
 * managed method bodies: every call goes through runtime COM interop under a fixed DispId. Text
 * crosses the boundary as BSTRs and loosely typed values as VARIANTs held in object. Most methods
 * take a single partner id string, while the n-way methods take their participant list as one
 * VARIANT passed by reference. Results come back in three ways: as a return value, through out
 * VARIANTs, or through a ref BSTR.
 */
namespace STHelperLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the native interface's IID, or casting the COM object to this interface
    /// fails. With no InterfaceType attribute the interface is treated as dual, so member order
    /// must follow the native vtable; moving or inserting a method would call the wrong native
    /// slot.
    /// </summary>
    [ComImport, Guid("DBD264B9-AAA4-4E62-82B1-AF98E556F723"), TypeLibType(4288)]
    public interface ISametimeHelper
    {
        /// <summary>
        /// The id list travels as one VARIANT by reference, so a whole set of ids fits in a single
        /// argument; the other NWay methods use the same shape.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NWayInstantShare([In, MarshalAs(UnmanagedType.BStr)] string title, [In, MarshalAs(UnmanagedType.Struct)] ref object pIdArray);
        /// <summary>
        /// The result is a VARIANT boxed in object, so callers must check its runtime type before
        /// using it.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SametimeLogin([In, MarshalAs(UnmanagedType.BStr)] string username, [In, MarshalAs(UnmanagedType.BStr)] string password);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SametimeLogout();
        /// <summary>
        /// Both arguments are optional VARIANTs, so callers may omit them. Unlike SametimeLogin,
        /// they are typed object rather than string.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartSametime([Optional, MarshalAs(UnmanagedType.Struct)] object username, [Optional, MarshalAs(UnmanagedType.Struct)] object password);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Chat([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        /// <summary>
        /// Keys travel as a VARIANT by reference, unlike DirectoryResolve, which takes one BSTR
        /// key.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LiveNameResolve([In, MarshalAs(UnmanagedType.Struct)] ref object keys);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetWatch([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveWatch([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DirectoryResolve([In, MarshalAs(UnmanagedType.BStr)] string key);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RefreshWatch([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VoiceChat([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Phone([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdateLocalUserStatus([In] int statusCode);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsSametimeRunning();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QuickFind([In, MarshalAs(UnmanagedType.BStr)] string preferredAction);
        /// <summary>
        /// The id comes back through a ref BSTR rather than a return value, so the caller passes a
        /// string variable that the call may overwrite.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLocalUserID([MarshalAs(UnmanagedType.BStr)] ref string userId);
        /// <summary>
        /// Groups arrive as an out VARIANT, so callers get an untyped object that they must inspect
        /// or cast. GetContacts below returns its contacts the same way.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSametimeGroups([In, MarshalAs(UnmanagedType.BStr)] string groupType, [Out, MarshalAs(UnmanagedType.Struct)] out object groups);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetContacts([In, MarshalAs(UnmanagedType.BStr)] string groupName, [Out, MarshalAs(UnmanagedType.Struct)] out object contacts);
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddNewContact([In, MarshalAs(UnmanagedType.BStr)] string displayName, [In, MarshalAs(UnmanagedType.BStr)] string id);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SendNewContacts([In, MarshalAs(UnmanagedType.BStr)] string targetGroup);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OpenContactList();
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateSametimeGroup([In, MarshalAs(UnmanagedType.BStr)] string groupName);
        /// <summary>
        /// Only NWayChat and NWayInstantShare pair the id list with a title string; the other n-way
        /// calls take the list alone.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NWayChat([In, MarshalAs(UnmanagedType.BStr)] string topic, [In, MarshalAs(UnmanagedType.Struct)] ref object pIdArray);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NWayVoiceChat([In, MarshalAs(UnmanagedType.Struct)] ref object pIdArray);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NWayPhone([In, MarshalAs(UnmanagedType.Struct)] ref object pIdArray);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VideoChat([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NWayVideoChat([In, MarshalAs(UnmanagedType.Struct)] ref object pIdArray);
        /// <summary>
        /// userId is an optional VARIANT, so the call can be made with a window title only.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InstantShare([In, MarshalAs(UnmanagedType.BStr)] string windowTitle, [Optional, MarshalAs(UnmanagedType.Struct)] object userId);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InstantMeeting([In, MarshalAs(UnmanagedType.BStr)] string partnerId);
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NWayInstantMeeting([In, MarshalAs(UnmanagedType.Struct)] ref object pIdArray);
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FindContact([In, MarshalAs(UnmanagedType.BStr)] string username);
    }
}
