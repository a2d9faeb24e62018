/* Stand-in for the SIP account and call calls of the native pjsipDll.dll, used by
 * Brivevan.Cs.Mod.SipekSoftphone's Operator (023). pjsip is an engine that is not rebuilt here:
 * this stand-in has no SIP transport. The stack starts and stops and an account can be added,
 * but its REGISTER never gets an answer, so no registration result is ever reported; no call
 * can be placed (STATUS_NO_TRANSPORT) and no call exists, so every call request fails with
 * STATUS_NO_CALL. */

#define STATUS_OK 0
#define STATUS_NOT_STARTED 70001
#define STATUS_NO_TRANSPORT 70002
#define STATUS_NO_CALL 70003

typedef void (*reg_state_cb)(int accId, int code);
typedef void (*call_state_cb)(int callId, int invState);
typedef void (*incoming_call_cb)(int callId, const char *number, const char *name);

static int started = 0;
static int accounts = 0;

int dll_init(int rtpPort) { (void)rtpPort; started = 1; return STATUS_OK; }
int dll_shutdown(void) { started = 0; accounts = 0; return STATUS_OK; }

/* The callbacks are kept by a real stack; without transport none of them is ever called. */
void dll_onRegState(reg_state_cb cb) { (void)cb; }
void dll_onCallState(call_state_cb cb) { (void)cb; }
void dll_onCallIncoming(incoming_call_cb cb) { (void)cb; }

int dll_registerAccount(const char *uri, const char *registrar, const char *proxy,
                        const char *user, const char *password, int transport)
{
    (void)uri; (void)registrar; (void)proxy; (void)user; (void)password; (void)transport;
    if (!started)
        return -STATUS_NOT_STARTED;
    return accounts++;
}

int dll_removeAccounts(void) { accounts = 0; return STATUS_OK; }

int dll_makeCall(int accId, const char *uri, int *callId)
{
    (void)uri;
    *callId = -1;
    if (!started || accId < 0 || accId >= accounts)
        return STATUS_NOT_STARTED;
    return STATUS_NO_TRANSPORT;
}

int dll_answerCall(int callId, int code) { (void)callId; (void)code; return STATUS_NO_CALL; }
int dll_releaseCall(int callId) { (void)callId; return STATUS_NO_CALL; }
int dll_holdCall(int callId) { (void)callId; return STATUS_NO_CALL; }
int dll_retrieveCall(int callId) { (void)callId; return STATUS_NO_CALL; }
int dll_xferCall(int callId, const char *uri) { (void)callId; (void)uri; return STATUS_NO_CALL; }
int dll_xferCallWithReplaces(int callId, int dstCallId) { (void)callId; (void)dstCallId; return STATUS_NO_CALL; }
int dll_dialDtmf(int callId, const char *digits) { (void)callId; (void)digits; return STATUS_NO_CALL; }
int dll_recordCall(int callId, const char *file) { (void)callId; (void)file; return STATUS_NO_CALL; }
