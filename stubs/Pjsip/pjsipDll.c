/* Stand-in for the native pjsipDll.dll (pjsip audio device calls used by 004 SipekSdk's
 * pjsipDeviceProxy). It answers as a machine with no sound device: the audio subsystem starts
 * and stops, the device count is 0, every device lookup fails, and the selected pair stays at
 * the defaults (playback -2, capture -1) unless a set call names those defaults. */

#define STATUS_OK 0
#define STATUS_NO_DEVICE 1

static int playback_ix = -2;
static int capture_ix = -1;

int dll_pjmediaAudSubsysInit(void) { return STATUS_OK; }
int dll_pjmediaAudSubsysShutdown(void) { return STATUS_OK; }
int dll_getPjmediaAudDevCount(void) { return 0; }
int dll_pjmediaAudDevRefresh(void) { return STATUS_OK; }

int dll_getPjmediaAudDevInfo(int devIdx, int length, char *drvName, char *devName, int *devCap)
{
    (void)devIdx; (void)length;
    drvName[0] = devName[0] = '\0';
    *devCap = 0;
    return STATUS_NO_DEVICE;
}

int dll_getDefaultCapturedeviceDevInfo(int length, char *drvName, char *devName)
{
    (void)length;
    drvName[0] = devName[0] = '\0';
    return STATUS_NO_DEVICE;
}

int dll_getDefaultPlaybackdeviceDevInfo(int length, char *drvName, char *devName)
{
    (void)length;
    drvName[0] = devName[0] = '\0';
    return STATUS_NO_DEVICE;
}

int dll_getPjmediaAudDevIndex(const char *drvName, const char *devName, int *devIx)
{
    (void)drvName; (void)devName;
    *devIx = -1;
    return STATUS_NO_DEVICE;
}

/* Only the default ids (-2 playback, -1 capture) exist without devices. */
int dll_setSoundDevice(int playbackIx, int captureIx)
{
    if ((playbackIx != -2 && playbackIx != -1) || captureIx != -1)
        return STATUS_NO_DEVICE;
    playback_ix = playbackIx;
    capture_ix = captureIx;
    return STATUS_OK;
}

int dll_getSoundDevice(int *playbackIx, int *captureIx)
{
    *playbackIx = playback_ix;
    *captureIx = capture_ix;
    return STATUS_OK;
}
