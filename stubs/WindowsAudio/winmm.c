/* Stand-in for the Windows multimedia library winmm.dll, for the wave-out calls that NAudio's
 * WaveOut makes for 024 NAudioManager. It answers as a machine with no sound output device: the
 * device count is 0 and no device can be queried or opened. */
#define MMSYSERR_BADDEVICEID 2

int waveOutGetNumDevs(void) { return 0; }

int waveOutGetDevCaps(void *deviceId, void *caps, int size)
{
    (void)deviceId; (void)caps; (void)size;
    return MMSYSERR_BADDEVICEID;
}

int waveOutOpen(void **handle, void *deviceId, const void *format, void *callback, void *instance, int flags)
{
    (void)deviceId; (void)format; (void)callback; (void)instance; (void)flags;
    *handle = 0;
    return MMSYSERR_BADDEVICEID;
}

/* WaveOut's dispose closes its handle, opened or not; with no device none is open. */
int waveOutClose(void *handle)
{
    (void)handle;
    return 5; /* MMSYSERR_INVALHANDLE */
}
