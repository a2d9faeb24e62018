/* Stand-in for the Windows DirectSound library dsound.dll, for the device listing that NAudio's
 * DirectSoundOut.Devices makes for 024 NAudioManager. It answers as a machine with no sound output
 * device: the enumeration succeeds and reports no device. */
#define DS_OK 0

int DirectSoundEnumerateA(void *callback, void *context)
{
    (void)callback; (void)context;
    return DS_OK;
}
