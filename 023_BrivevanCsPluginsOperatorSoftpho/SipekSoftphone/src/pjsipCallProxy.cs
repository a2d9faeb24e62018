/*
 * Declares the native entry points that start and stop the SIP stack, register accounts, handle
 * calls, and hook up the three callbacks through which the stack reports registration codes, call
 * states and incoming calls. Every import and callback uses the cdecl convention. Operator.Open
 * hands the callbacks over with the dll_on* calls only after dll_init has succeeded.
 */
using System.Runtime.InteropServices;

namespace Brivevan.Cs.Mod.SipekSoftphone
{
    /// <summary>
    /// P/Invoke of the SIP account and call calls of pjsipDll.dll (the audio device calls are in
    /// SipekSdk's pjsipDeviceProxy). Every call returns the native status, 0 for success.
    /// </summary>
    internal static class pjsipCallProxy
    {
        /// <summary>
        /// The DLL is loaded by file name on the first call, so it must be found on the process's
        /// search path.
        /// </summary>
        private const string PJSIP_DLL = "pjsipDll.dll";

        /// <summary>
        /// Native code calls these through function pointers, so a managed delegate must stay
        /// referenced while it is registered, as Operator's static fields keep it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void RegStateCallback(int accId, int code);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallStateCallback(int callId, int invState);
        /// <summary>
        /// Under default marshalling both strings arrive as native ANSI strings and are copied into
        /// managed strings for the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void IncomingCallCallback(int callId, string number, string name);

        /// <summary>
        /// Operator passes Rtp_port here; any nonzero return is a failed start.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_init(int rtpPort);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_shutdown();
        /// <summary>
        /// Each dll_on* call hands one delegate to the stack, which calls it from then on.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void dll_onRegState(RegStateCallback cb);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void dll_onCallState(CallStateCallback cb);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void dll_onCallIncoming(IncomingCallCallback cb);
        /// <summary>Returns the account id, or a negative status.</summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_registerAccount(string uri, string registrar, string proxy, string user, string password, int transport);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_removeAccounts();
        /// <summary>
        /// callId is meaningful only when the return is 0.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_makeCall(int accId, string uri, out int callId);
        /// <summary>
        /// code is the SIP response sent to the caller; Operator answers with 200.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_answerCall(int callId, int code);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_releaseCall(int callId);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_holdCall(int callId);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_retrieveCall(int callId);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_xferCall(int callId, string uri);
        /// <summary>
        /// Operator passes the held call as callId and the active call as dstCallId.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_xferCallWithReplaces(int callId, int dstCallId);
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_dialDtmf(int callId, string digits);
        /// <summary>
        /// Operator calls this from the worker once a call is confirmed and AutoRec is set.
        /// </summary>
        [DllImport(PJSIP_DLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int dll_recordCall(int callId, string file);

        /// <summary>The native invite session states reported by the call state callback.</summary>
        public const int INV_CALLING = 1, INV_INCOMING = 2, INV_EARLY = 3, INV_CONNECTING = 4, INV_CONFIRMED = 5, INV_DISCONNECTED = 6;
    }
}
