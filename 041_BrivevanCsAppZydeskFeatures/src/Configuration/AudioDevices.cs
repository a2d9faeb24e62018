/*
 * Builds the audio device settings page and keeps it in step with the devices that are present. A
 * ring-sound combo box is filled from the NAudioManager device list. When the internal phone is in
 * use, capture and playback combo boxes are filled from the PJSIP device lists, and a refresh
 * button is added. The class is its own config entry handler: capture and playback names go to and
 * come from MiscData, and every other ID is passed on to the controller's string handler. The
 * lists are rebuilt on the controller's Load and VisibleEvent and on refresh; an empty capture
 * list schedules a one-shot timer retry. On Apply the ring device is saved and both change events
 * are raised.
 */
using Sipek.Common.CallControl;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using System.Timers;
using Brivevan.Cs.Lib.NAudioManager;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
  /// <summary>
  /// The terminals are built with `this` as their handler, so their Load and Save calls go to the
  /// explicit IConfigEntryHandler methods at the end of the class.
  /// </summary>
  public class AudioDevices : IConfigEntryHandler<String, ConfigIDs>
  {
    
    /// <summary>
    /// Created in the constructor, so it is never null afterwards; its items are the descriptions
    /// gathered in devicedescriptions.
    /// </summary>
    private readonly FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs> sounddevice_ringsound;
    
    
    
    LanguageConfig langconf;

    
    /// <summary>
    /// Carries the PJSIP playback and capture device names chosen in the form; it is raised from
    /// conf_Apply only when the internal phone is used.
    /// </summary>
    public event AudioDeviceChangedHandler AudioDeviceChanged;    
    public delegate void AudioDeviceChangedHandler(string pjsipPlaybackDevice, string pjsipCaptureDevice);

    /// <summary>
    /// Both combos stay null unless IsUsingInternalPhone is true, and every use of them below sits
    /// behind that same flag.
    /// </summary>
    private FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs> capture_device = null;
    private FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs> playback_device = null;
    /// <summary>
    /// Raised on every Apply, whether or not the ring device actually changed.
    /// </summary>
    public event EventHandler SoundDeviceRingingChanged;

    ConfiguratorController<ConfigEndpoint, ConfigIDs> conf;
    MiscData miscdata;
    private NAudioManager audioManager;
    /// <summary>
    /// Rebuilt by UpdateRingSoundDevices and read by SaveRingSoundDevice, which falls back to its
    /// first entry when no ring device is stored.
    /// </summary>
    List<string> devicedescriptions = new List<string>();
    /// <summary>
    /// Exists only in internal-phone mode; UpdateAudioDeviceList starts it only under that mode.
    /// </summary>
    System.Timers.Timer updateDevicesTimer;
    /// <summary>
    /// The context captured when a retry is scheduled; when it is null, the timer callback runs the
    /// update directly on the timer's thread.
    /// </summary>
    System.Threading.SynchronizationContext uiContext;
    /// <summary>
    /// Delay before a retry when PJSIP reports no capture devices, and also the value shown in the
    /// warning log.
    /// </summary>
    int deviceswaitms = 1000;
    bool isUsingInternalPhone = false;


    public AudioDevices(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf, 
      LicenseModuleMapProvider modulemap, MiscData miscdata, SQLPhoneSettings sqlphonesetting,
      NAudioManager audioManager)
    {
      this.conf = conf;
      this.miscdata = miscdata;
      this.langconf = langconf;
      // Read once at construction; later changes to the phone setting do not add or remove the
      // PJSIP terminals.
      this.IsUsingInternalPhone = sqlphonesetting.SIPPhone.isUsingInternalPhone;
      sounddevice_ringsound = new FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>(ConfigEndpoint.switch_audio_devices, ConfigIDs.switch_ringtone_sounddevice_ringing, this);
      sounddevice_ringsound.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_ringtone_sounddevice);
      sounddevice_ringsound.HasDefaultSettings = false;
      sounddevice_ringsound.SetWidth(250);

      this.audioManager = audioManager;
      // Must run after audioManager is assigned, because it calls GetDevices. It must also run
      // before SaveRingSoundDevice, whose fallback reads the device list built here.
      UpdateRingSoundDevices();
    

      conf.RegisterTerminal(ConfigEndpoint.switch_audio_devices, sounddevice_ringsound);
      // On first use, when no ring device is stored, this picks the first listed device and
      // persists it straight away.
      SaveRingSoundDevice();


      if (IsUsingInternalPhone == true)
      {

        capture_device = new FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>(ConfigEndpoint.switch_audio_devices, ConfigIDs.device_capture_device_name, this);
        capture_device.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_capture_device, "Microphone");
        conf.RegisterTerminal(ConfigEndpoint.switch_audio_devices, capture_device);
        capture_device.HasDefaultSettings = false;
        capture_device.SetWidth(250);

        playback_device = new FormTerminals<ConfigEndpoint>.ComboBox.String<ConfigIDs>(ConfigEndpoint.switch_audio_devices, ConfigIDs.device_playback_device_name, this);
        playback_device.Desc = langconf.EntryString(LanguageIdentifiers.settings_switch_playback_device, "Speaker");
        conf.RegisterTerminal(ConfigEndpoint.switch_audio_devices, playback_device);
        playback_device.HasDefaultSettings = false;
        playback_device.SetWidth(250);



        // A plain button is wrapped in an EmptyControl terminal so it appears on the same settings
        // page without holding a config value.
        System.Windows.Forms.Button b = new System.Windows.Forms.Button();
        b.Text = langconf.EntryString(LanguageIdentifiers.settings_switch_refresh_device_list, "Refresh Settings");
        b.Click += refreshButton_Click;
        conf.RegisterTerminal(ConfigEndpoint.switch_audio_devices,
                                      new FormTerminals<ConfigEndpoint>.EmptyControl<System.Windows.Forms.Button>(ConfigEndpoint.switch_audio_devices, b));

        
        updateDevicesTimer = new System.Timers.Timer(deviceswaitms);
        // One-shot timer: each elapsed tick runs UpdateAudioDeviceList once, and that method
        // starts the timer again only while the capture list is still empty. Retries therefore
        // repeat every deviceswaitms until devices appear.
        updateDevicesTimer.AutoReset = false;
        updateDevicesTimer.Elapsed += UpdateDevicesTimer_Elapsed;



      }
 
      // Subscribed in both modes; the PJSIP part of each handler checks IsUsingInternalPhone
      // itself.
      conf.Load += conf_Load;
      conf.Apply += conf_Apply;
      conf.VisibleEvent += conf_VisibleEvent;
    }
    #region Private Properties
    #region IsUsingInternalPhone
    private bool IsUsingInternalPhone
    {
      get
      {
        return this.isUsingInternalPhone;
      }
      set
      {
        this.isUsingInternalPhone = value;
      }
    }
    #endregion

    #endregion
    #region Events

    private void UpdateDevicesTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      // Copied to a local so the null check and the Post both use the same value.
      System.Threading.SynchronizationContext ctx = uiContext;
      if (ctx != null)
        ctx.Post(_ => UpdateAudioDeviceList(), null);
      else
        UpdateAudioDeviceList();
    }

    private void UpdateRingSoundDevices()
    {

      Log.LogOkLowLevel(logId, $"UpdateRingSoundDevices: Starting to update available devices with current value: {sounddevice_ringsound?.Value}");

      // The current selection is saved before the list is cleared and replaced. For example, if it
      // was "Speakers" and "Speakers" is still listed, it is selected again; if it is gone,
      // setDefault stays false and Value is not reassigned.
      string curval = sounddevice_ringsound?.Value;
      bool setDefault = false;
      devicedescriptions.Clear();


      Log.LogOkLowLevel(logId, $"UpdateRingSoundDevices: Checking available devices");

      foreach (DeviceInformation device in this.audioManager.GetDevices())
      {
        // Devices whose DriverGuid is Guid.Empty are left out of the choices, and they cannot
        // count as the current selection either.
        if (!device.DriverGuid.Equals(Guid.Empty))
        {
          devicedescriptions.Add(device.Description);
          if (!String.IsNullOrEmpty(curval) && device.Description == curval)
          {
            setDefault = true;
          }
        }
      }

      Log.LogOkLowLevel(logId, $"UpdateRingSoundDevices: Added: {devicedescriptions.Count} items as available options and default was found: {setDefault}");

      sounddevice_ringsound.SetItems(devicedescriptions);
      if (setDefault == true)
        sounddevice_ringsound.Value = curval;

      Log.LogOkLowLevel(logId, $"UpdateRingSoundDevices: Finished updating available devices with current value: {sounddevice_ringsound?.Value}");
    }


    /// <summary>
    /// If no ring device is selected, the first listed device is chosen and saved; with an empty
    /// list only a warning is logged. Otherwise the current value is saved as it is.
    /// </summary>
    private void SaveRingSoundDevice()
    {
      if (String.IsNullOrEmpty(sounddevice_ringsound.Value) == true)
      {
        if (devicedescriptions.Count > 0)
        {
          sounddevice_ringsound.Value = devicedescriptions[0];
          conf.Configurator.Save(sounddevice_ringsound);
          Log.LogOkLowLevel(logId, "SaveRingSoundDevice: " + sounddevice_ringsound.Value);
        }
        else
        {
          Log.LogWarningLowLevel(logId, "SaveRingSoundDevice. No devices in ring sound list!");
        }
      }
      else
      {
        conf.Configurator.Save(sounddevice_ringsound);
        Log.LogOkLowLevel(logId, "SaveRingSoundDevice: " + sounddevice_ringsound.Value);
      }
    }
    /// <summary>
    /// Returns the combo's current value, which may not have been saved yet.
    /// </summary>
    public string SoundDeviceRinging
    {
      get
      {
        return this.sounddevice_ringsound.Value;
      }
    }
    #endregion


    /// <summary>
    /// Each time the page is shown, the device lists are refreshed so that devices plugged in
    /// meanwhile appear.
    /// </summary>
    private void conf_VisibleEvent(object sender, EventArgs e)
    {
      UpdateRingSoundDevices();
      UpdateAudioDeviceList();
    }

    private void refreshButton_Click(object sender, EventArgs e)
    {
      UpdateRingSoundDevices();

      UpdateAudioDeviceList();
    }



    /// <summary>
    /// The selected values are taken from MiscData through getSelectedDevice, not from the combos'
    /// previous selection. The playback list is refreshed only when at least one capture device is
    /// found.
    /// </summary>
    private void UpdateAudioDeviceList()
    {

      if (this.IsUsingInternalPhone == true)
      {


        CdeviceManager cdMan = CdeviceManager.Instance;
        cdMan.PjsipAudio.RefreshAudioDeviceList();
        List<String> capture_list = new List<string>();
        string deviceName = "";

        capture_list.Clear();
        cdMan.PjsipAudio.GetCaptureDeviceList(out capture_list);

        if (capture_list.Count > 0)
        {
          capture_device.SetItems(capture_list);
          getSelectedDevice(ConfigIDs.device_capture_device_name, out deviceName);
          capture_device.Value = deviceName;
          Log.LogOkLowLevel(logId, "UpdateAudioDeviceList: captureDeviceName = " + deviceName);


          List<string> playback_list = new List<string>();

          playback_list.Clear();
          cdMan.PjsipAudio.GetPlaybackDeviceList(out playback_list);
          playback_device.SetItems(playback_list);
          getSelectedDevice(ConfigIDs.device_playback_device_name, out deviceName);
          playback_device.Value = deviceName;
          Log.LogOkLowLevel(logId, "UpdateAudioDeviceList: playbackDevicename = " + deviceName);
        }
        else
        {
          Log.LogWarningLowLevel(logId, $"UpdateAudioDeviceList. No devices detected yet. Trying again in {deviceswaitms} ms");

          // Stores the context of the calling thread for the timer callback. When the callback
          // posts back to that context, later retries keep the same one.
          uiContext = System.Threading.SynchronizationContext.Current;
          updateDevicesTimer.Start();

        }
      }
    }

    private void conf_Load(object sender, EventArgs e)
    {
      UpdateRingSoundDevices();

      UpdateAudioDeviceList();     
    }
    #region private constants
    private static String logId = "AudioDevices";
    #endregion
    /// <summary>
    /// Asks PJSIP for the current playback and capture indexes and looks up each device's name. The
    /// names are written to MiscData only when every call returned 0 and both indexes are
    /// non-negative. The return value is the status codes OR'ed together, where 0 means all calls
    /// succeeded.
    /// </summary>
    public int SaveCurPjsipDevice()
    {
      string captureDeviceName = "";
      string playbackDeviceName = "";

      CdeviceManager cdMan = CdeviceManager.Instance;
      int captureDeviceIx = 0;
      int playbackDeviceIx = 0;
      int statusCode = 0;

      statusCode = cdMan.PjsipAudio.GetSoundDevices(out playbackDeviceIx, out captureDeviceIx);
      string DeviceDrv = "";
      int inputChWanted = 0;

      // Same as: status is 0, playbackDeviceIx >= 0 and captureDeviceIx >= 0.
      if (!(statusCode != 0) && !(playbackDeviceIx < 0) && !(captureDeviceIx < 0))
      {
        statusCode |= cdMan.PjsipAudio.GetDeviceInfo(playbackDeviceIx, out DeviceDrv, out captureDeviceName, out inputChWanted);
        statusCode |= cdMan.PjsipAudio.GetDeviceInfo(captureDeviceIx, out DeviceDrv, out playbackDeviceName, out inputChWanted);
        if (statusCode == 0)
        {
          miscdata.Device_Capture_Device_Name = playbackDeviceName;
          miscdata.Device_Playback_Device_Name = captureDeviceName;
        }
      }
      Log.LogOkLowLevel(logId, $"SaveCurPjsipDevice: playbackIx = {playbackDeviceIx}, captureIx = {captureDeviceIx}, status = {statusCode}");

      return statusCode;
    }
    /// <summary>
    /// Reads the stored name from MiscData, not the combo's value, so unapplied form edits are not
    /// visible here.
    /// </summary>
    public string CaptureDevice
    {
      get
      {
        string value;

        getSelectedDevice(ConfigIDs.device_capture_device_name, out value);
        return value;

      }
    }
    public string PlaybackDevice
    {
      get
      {
        string value;

        getSelectedDevice(ConfigIDs.device_playback_device_name, out value);
        return value;

      }
    }
    /// <summary>
    /// Turns both device names into PJSIP indexes and hands them to the device manager only when
    /// both lookups return 0. The result is the OR of all the statuses.
    /// </summary>
    int SetSoundDevices(string playbackDevicename, string captureDeviceName)
    {
      int statusCode = 0;
      CdeviceManager cdMan = CdeviceManager.Instance;
      int playbackDeviceIx = 0;
      int captureDeviceIx = 0;
      statusCode |= cdMan.PjsipAudio.GetDeviceIndex(captureDeviceName, out captureDeviceIx);
      statusCode |= cdMan.PjsipAudio.GetDeviceIndex(playbackDevicename, out playbackDeviceIx);
      if (statusCode == 0)
      {
        statusCode |= cdMan.SetSoundDevices(playbackDeviceIx, captureDeviceIx);
      }

      Log.LogOkLowLevel(logId, $"SetSoundDevices: playbackDevicename = {playbackDevicename}, captureDeviceName = {captureDeviceName}, playbackIx = {playbackDeviceIx}, captureIx = {captureDeviceIx}");
      return statusCode;
    }

    /// <summary>
    /// Passes the comparison straight to PJSIP and logs the inputs together with the result.
    /// </summary>
    public bool IsSameDevice(string pjsipDevName, string drvDeviceName)
    {
      CdeviceManager cdMan = CdeviceManager.Instance;

      bool result = cdMan.PjsipAudio.IsSameDevice(pjsipDevName, drvDeviceName);

      Log.LogOkLowLevel(logId, $"IsSameDevice: pjsipDevName = {pjsipDevName}, drvDeviceName = {drvDeviceName}, isSameDevice = {result}");


      return result;
    }
    /// <summary>
    /// The ring device is saved before SoundDeviceRingingChanged fires, so listeners reading
    /// SoundDeviceRinging see the saved value.
    /// </summary>
    private void conf_Apply(object sender, EventArgs e)
    {
      SaveRingSoundDevice();
      OnSoundDeviceRingingChanged();


      if (this.IsUsingInternalPhone == true)
      {
        // The status from SetSoundDevices is not checked; AudioDeviceChanged is raised with the
        // form values even when the device switch failed.
        SetSoundDevices(playback_device.Value, capture_device.Value);

        OnAudioDeviceChanged(playback_device.Value, capture_device.Value);
      }
    }
    private void OnAudioDeviceChanged(string playbackDevice, string captureDevice)
    {
      if (this.AudioDeviceChanged != null)
        AudioDeviceChanged(playbackDevice, captureDevice);
    }
    private void OnSoundDeviceRingingChanged()
    {
      if (this.SoundDeviceRingingChanged != null)
        this.SoundDeviceRingingChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Only the capture and playback IDs map to MiscData; any other ID, including the ring-sound
    /// ID, yields String.Empty.
    /// </summary>
    private void getSelectedDevice(ConfigIDs configId, out string value)
    {
      switch (configId)
      {
        case ConfigIDs.device_capture_device_name:
          value = miscdata.Device_Capture_Device_Name;
          break;

        case ConfigIDs.device_playback_device_name:
          value = miscdata.Device_Playback_Device_Name;
          break;

        default:
          value = String.Empty;
          break;
      }
    }
    #region public methods

    /// <summary>
    /// A non-empty MiscData value wins and returns true. An empty value, which the ring-sound ID
    /// always gets, falls through to the controller's string handler, and that handler's result is
    /// returned.
    /// </summary>
    bool IConfigEntryHandler<string, ConfigIDs>.Load(string ownerId, int authlevel, ConfigIDs configId, out string value)
    {
      getSelectedDevice(configId, out value);
      if (String.IsNullOrEmpty(value))
      {
        return conf.StringConfigEntryHandler.Load(ownerId, authlevel, configId, out value);
      }
      return true;
    }
    #endregion
    #region save
    /// <summary>
    /// Capture and playback names are written only to MiscData. Every other ID, the ring-sound
    /// device among them, is saved through the controller's string handler.
    /// </summary>
    void IConfigEntryHandler<string, ConfigIDs>.Save(string ownerId, int authlevel, ConfigIDs configId, string value, bool authLevelChanged)
    {
      switch (configId)
      {
        case ConfigIDs.device_capture_device_name:
          miscdata.Device_Capture_Device_Name = value;
          break;

        case ConfigIDs.device_playback_device_name:
          miscdata.Device_Playback_Device_Name = value;
          break;

        default:
          conf.StringConfigEntryHandler.Save(ownerId, authlevel, configId, value, authLevelChanged);
          break;
      }
    }

    /// <summary>
    /// Empty: this handler keeps no cache that would need clearing.
    /// </summary>
    public void InvalidateConfig(string ownerId, int authlevel)
    {
    }
    #endregion
  }
}
