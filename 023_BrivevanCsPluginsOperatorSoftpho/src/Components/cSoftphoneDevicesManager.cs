/*
 * Connects the user's devices to the softphone. It fills a devices menu in the main form's user
 * menu, keeps one selected device locked for use, and turns softphone call events and device
 * button presses into device commands or softphone actions. Softphone handlers and adaptor
 * callbacks only enqueue DeviceEvent objects. A single thread started in Init drains that queue
 * while holding a lock on the queue and passes each event to DevicesStateMachine. Command handling
 * keeps a short list of call slot numbers (1 and 2), and its first entry is the slot each device
 * command targets. On application close the thread drains the queue and stops, then
 * TData.ReleaseAllDevices is called.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Devices;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Plugins;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Operator;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components {
  /// <summary>
  /// The component's published data is the DevicesAdaptor created in Init. Init returns it even if
  /// setup fails partway.
  /// </summary>
  public class cSoftphoneDevicesManager : FeatureComponent<DevicesAdaptor> {
    private const string logId = "SoftphoneDevicesManager";
    private LanguageConfig _langConf = null;
    private IZydeskForm _mainForm = null;
    private ExtendedToolStripMenuItem _devicesMenuGroup = null;
    private DevicesAdaptor _devicesAdaptor = null;
    private IDeviceDriver _deviceInUse = null;
    /// <summary>
    /// Holds the two headset settings that the equipped and location handlers check before acting.
    /// </summary>
    private AudioConfig audioconfig=null;
    /// <summary>
    /// Queue of pending device events. The queue object is also the lock and signal object for
    /// every ZyMonitor call in this class.
    /// </summary>
    private Queue<DeviceEvent> _devicesEventsQueue = new Queue<DeviceEvent>();
    /// <summary>
    /// Set to false only in the application close handler, while holding the queue lock. The
    /// dequeue loop then does one last drain and exits.
    /// </summary>
    bool run = true;

    cSoftphoneCenter csoftphoneCenter = null;

    /// <summary>
    /// Call slot numbers, holding at most 1 and 2. Index 0 is the slot passed to the adaptor, and
    /// Reverse calls rotate it. Example: [1] during a first call becomes [2,1] when a second call
    /// starts ringing.
    /// </summary>
    ArrayList callId = new ArrayList(2);
    /// <summary>
    /// Declares the components this one depends on. Init fetches the form, language, audio config,
    /// softphone center and controller through GetArgument.
    /// </summary>
    public cSoftphoneDevicesManager()
      : base() {
      RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
      RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireFeatureComponent<AudioConfig, cAudioConfig>();
      RequirePreComponent<Brivevan.Cs.App.Zydesk.Controller.Controller, cController>();
      RequireFeatureComponent<cSoftphoneCenter, cSoftphoneCenter>();
    }
    #region FeatureComponent implementatrion
    /// <summary>
    /// Builds the devices menu, subscribes to the softphone center and the adaptor, and starts the
    /// dequeue thread. Any exception is logged and ends setup early, so for example the thread
    /// never starts if an argument lookup throws.
    /// </summary>
    protected override void Init(out DevicesAdaptor data) {
      List<IExtendedToolStripItem> list = new List<IExtendedToolStripItem>();
      _devicesAdaptor = new DevicesAdaptor();

      try {
        // Recuperation des parametres
        _langConf = GetArgument<LanguageConfig>();
        _mainForm = GetArgument<IZydeskForm>();

        // Menu des devices
        _devicesMenuGroup = new ExtendedToolStripMenuItem("actions_devices_list", _langConf.EntryString(LanguageIdentifiers.cmnu_Devices));

        // Souligne le selectionne (devices)
        list.Add(new ExtendedToolStripSeparator("actions_devices_list_separator", "Devices list separator"));

        // Ajoute le menu de devices
        list.Add(_devicesMenuGroup);

        // Menus
        _mainForm.RegisterToolStripMenuItems(MenuStripPath.UserMenu, list, MenuStripItemPosition.TOP);

        // Menu des devices
        _devicesMenuGroup.DropDown.Items.Add(new ExtendedToolStripMenuItem("actions_devices_list_nodevice", _langConf.EntryString(LanguageIdentifiers.cmnu_NoDevices, "No device found")));

        audioconfig=GetArgument<AudioConfig>();
        csoftphoneCenter = GetArgument<cSoftphoneCenter>();

        // Each softphone event below only enqueues a command for the device in use. The queue
        // thread carries it out later.
        csoftphoneCenter.incommingcallNotificationBegin += new EventHandler(csoftphoneCenter_incommingcallNotificationBegin);
        csoftphoneCenter.incommingcallNotificationEnd += new EventHandler(csoftphoneCenter_incommingcallNotificationEnd); ;

        csoftphoneCenter.deviceOnHold += new EventHandler(csoftphoneCenter_deviceOnHold);
        csoftphoneCenter.deviceResume += new EventHandler(csoftphoneCenter_deviceResume);
        csoftphoneCenter.deviceTalking += new EventHandler(csoftphoneCenter_deviceTalking);
        csoftphoneCenter.callInformationChanged += new EventHandler(csoftphoneCenter_callInformationChanged);

        // The thread is not marked as background, so it keeps the process alive until the close
        // handler clears run.
        Thread _DevicesEventDeQueueThread = new Thread(DevicesEventDeQueue);
        _DevicesEventDeQueueThread.Name = "DevicesEventDeQueue";
        _DevicesEventDeQueueThread.Start();

        // Attache les gestionnaires d'evenement.
        this.GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationClose += cSoftphoneDevicesManager_ApplicationClose;
        // List changes rebuild the menu directly. Button and status callbacks go through the
        // queue.
        _devicesAdaptor.DevicesListChanged += new EventHandler(OnDevicesAdaptorDevicesListChanged);
        _devicesAdaptor.DeviceStatusUpdated += new DeviceStatusEventHandler(OnDevicesAdaptorDeviceStatusUpdated);
        _devicesAdaptor.DeviceButtonPressed += new DeviceButtonEventHandler(OnDevicesAdaptorDeviceButtonPressed);
        _devicesAdaptor.DeviceErrorOccured += new DeviceErrorEventHandler(OnDevicesAdaptorDeviceErrorOccured);
        _devicesAdaptor.HeadsetLocationChanged += _deviceInUse_HeadsetLocationChanged;
        _devicesAdaptor.HeadsetEquippedChanged += _deviceInUse_HeadsetEquippedChanged;

        Log.LogOkLowLevel(logId, "cSoftphoneDevicesManager initialized");
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "cSoftphoneDevicesManager initialization Error", ex);
      }

      // Assigned outside the try so the out parameter is always set, even when setup failed.
      data = _devicesAdaptor;
    }

    /// <summary>
    /// When the hold-on-unequip setting is on, taking the headset off holds the call and putting it
    /// back on resumes it. Nothing happens when the setting is off.
    /// </summary>
    private void _deviceInUse_HeadsetEquippedChanged(bool equipped)
    {
        if (audioconfig.IAudioConfig.PlantronicsHeadsetUnequippedHold == true && equipped == false)
        {
            csoftphoneCenter.DeviceHold();
        }
        if (audioconfig.IAudioConfig.PlantronicsHeadsetUnequippedHold == true && equipped == true)
        {
            csoftphoneCenter.DeviceResume();
        }
    }

    /// <summary>
    /// When the proximity-locking setting is on, the headset reporting that it is not near locks
    /// the Windows session. Reports that it is near are ignored.
    /// </summary>
    private void _deviceInUse_HeadsetLocationChanged(bool near)
    {
        if (audioconfig.IAudioConfig.PlantronicsHeadsetProximityLocking == true && near == false)
        {
            try
            {
                // Runs rundll32 to call LockWorkStation. A failure to start the process is logged
                // and not rethrown.
                System.Diagnostics.Process.Start("Rundll32.exe", "User32.dll,LockWorkStation");
            }
            catch 
            {
                Log.LogErrorMiddleLevel(logId,"_deviceInUse_HeadsetLocationChanged failed to lock the computer from headset proximity");
            }
        }
    }

    /// <summary>
    /// Sets run to false and pulses while holding the lock, so a waiting dequeue thread wakes,
    /// drains what is left and exits.
    /// </summary>
    void cSoftphoneDevicesManager_ApplicationClose(object sender, EventArgs e) {
      Log.LogOkTopLevel("CloseItem", "cSoftphoneDevicesManager_ApplicationClose: ReleaseAllDevices");
      ZyMonitor.Enter(_devicesEventsQueue);
      run = false;
      ZyMonitor.PulseAll(_devicesEventsQueue);
      ZyMonitor.Exit(_devicesEventsQueue);
      // Devices are released right after signalling. Nothing waits for the dequeue thread to
      // finish.
      TData.ReleaseAllDevices();
    }

    #endregion
    #region devices gestion
    /// <summary>
    /// Producer side, called from softphone, headset-button and status callbacks on any thread.
    /// </summary>
    private void DevicesEventEnqueue(DeviceEvent pEvent) {
      ZyMonitor.Enter(_devicesEventsQueue);
      // Events with no device are dropped. This happens whenever no device is selected, because
      // the softphone handlers pass _deviceInUse. The pulse is still sent.
      if (pEvent.Device != null) {
        _devicesEventsQueue.Enqueue(pEvent);
        Log.LogOkLowLevel(logId, $"DevicesEventEnqueue: {pEvent.Event.ToString()}");
      }
      ZyMonitor.PulseAll(_devicesEventsQueue);
      ZyMonitor.Exit(_devicesEventsQueue);
    }

    /// <summary>
    /// Body of the dequeue thread. It drains the queue, then waits for a pulse from
    /// DevicesEventEnqueue or the close handler, and repeats until run is false.
    /// </summary>
    private void DevicesEventDeQueue() {
      ZyMonitor.Enter(_devicesEventsQueue);
      while (run) {
        HandleQueue();
        ZyMonitor.Wait(_devicesEventsQueue);
      }
      // Last drain, so events enqueued before close are still handled.
      HandleQueue();
      ZyMonitor.Exit(_devicesEventsQueue);
    }

    /// <summary>
    /// Runs with the queue lock held, so producers block until every queued event, including ones
    /// added during the drain loop, has been handled.
    /// </summary>
    private void HandleQueue() {
      while (_devicesEventsQueue.Count > 0) {
        DeviceEvent lDeviceEvent = _devicesEventsQueue.Dequeue();
        Log.LogOkLowLevel(logId, $"HandleQueue Dequeue: {lDeviceEvent.Event.ToString()}");
        DevicesStateMachine(lDeviceEvent);
      }
    }

    /// <summary>
    /// Maps headset buttons to softphone actions based on the device's current status. Hook answers
    /// a ringing device and ends a busy one. Hold holds a busy call and resumes a muted one. Other
    /// combinations do nothing.
    /// </summary>
    private void HandleButtonEvent(DeviceEvent pDeviceEvent, ButtonEventArgs _buttonEvent) {
      Log.LogOkLowLevel(logId, $"HandleButtonEvent: DeviceStatus = {pDeviceEvent.Device.Status}, buttonEvent = {_buttonEvent.DeviceButtonPressed}");
      switch (_buttonEvent.DeviceButtonPressed) {
        case DeviceButtonEnum.Hook: // Bouton 1 du casque
          switch (pDeviceEvent.Device.Status) {
            case DeviceStatusEnum.Ringing:
              csoftphoneCenter.DevicePick();
              break;
            case DeviceStatusEnum.Busy:
              csoftphoneCenter.DeviceEnd();
                            break;
          }
          break;
        case DeviceButtonEnum.Hold: // Bouton 2 du casque
          switch (pDeviceEvent.Device.Status) {
            case DeviceStatusEnum.Busy:
                csoftphoneCenter.DeviceHold();
                Log.LogOkLowLevel(logId, $"HandleButtonEvent: DeviceHold");
                break;
            case DeviceStatusEnum.Muted:
                csoftphoneCenter.DeviceResume();
                Log.LogOkLowLevel(logId, $"HandleButtonEvent: DeviceResume");
                break;
          }
          break;
      }
    }

    /// <summary>
    /// Carries out softphone-driven commands on the device, using callId[0] as the call slot. Each
    /// case below keeps callId in step with the ringing, busy, hold and idle sequence.
    /// </summary>
    private void HandleCommandEvent(DeviceEvent pDeviceEvent, CommandEventArgs _callEvent) {
      Log.LogOkLowLevel(logId, $"HandleCommandEvent: DeviceStatus = {pDeviceEvent.Device.Status}, DeviceCommand = {_callEvent.DeviceCommandRequired}");
      
      switch (_callEvent.DeviceCommandRequired) {
        // Takes the first free slot only if the device in use is not already ringing. Example:
        // empty gives [1], and ringing uses slot 1. During call 1 it gives [1,2], reversed to
        // [2,1], and ringing uses slot 2.
        case DeviceCommandEnum.StartRinging:
            if (callId.Contains(1) == false && _deviceInUse != null && (_deviceInUse.Status != DeviceStatusEnum.Ringing))
            {
                callId.Add(1);
            }
            else if (callId.Contains(2) == false && _deviceInUse != null && (_deviceInUse.Status != DeviceStatusEnum.Ringing))
            {
                callId.Add(2);
            }
            callId.Reverse();

            _devicesAdaptor.SetDisplayedInfoDevice(pDeviceEvent.Device, CallerInformationFormat());
            _devicesAdaptor.StartRingingDevice(
                pDeviceEvent.Device,
                (Int32)callId[0],
                CallerInformationFormat());


            break;

        // Stops ringing on slot 1 when no slot is recorded, otherwise on the current slot.
        case DeviceCommandEnum.StopRinging:
            if (callId.Count == 0)
            {
                _devicesAdaptor.StopRingingDevice(pDeviceEvent.Device, 1, false);
            }
            else
            {
                _devicesAdaptor.StopRingingDevice(pDeviceEvent.Device, (Int32)callId[0], false);
            }
            break;
        // Idles the current slot and drops it, then reverses the rest. Example: [2,1] idles slot 2
        // and leaves [1].
        case DeviceCommandEnum.SetIdle:
            if (callId.Count == 0)
            {
                _devicesAdaptor.SetIdleDevice(pDeviceEvent.Device, 1);
            }
            else
            {
                _devicesAdaptor.SetIdleDevice(pDeviceEvent.Device, (Int32)callId[0]);
                callId.RemoveAt(0);
                callId.Reverse();
            }
            break;

        case DeviceCommandEnum.SetBusy:
              // When the device reports Muted, meaning a held call, the missing slot is added and
              // brought to the front. If the list is still empty, slot 1 is used, so a call
              // answered after [1] was set up stays on slot 1.
              if (callId.Contains(1) == false && _deviceInUse.Status == DeviceStatusEnum.Muted)
              {
                  callId.Add(1);
                  callId.Reverse();
              }
              else if (callId.Contains(2) == false && _deviceInUse.Status == DeviceStatusEnum.Muted)
              {
                  callId.Add(2);
                  callId.Reverse();
              }

              if(callId.Count == 0)
              {
                  callId.Add(1);
              }

              _devicesAdaptor.StopRingingDevice(pDeviceEvent.Device, (Int32)callId[0], false);
              _devicesAdaptor.SetBusyDevice(pDeviceEvent.Device, (Int32)callId[0]);
              break;

        // Holds the current slot, then rotates it to the back. Example: [2,1] holds 2 and becomes
        // [1,2], so a later command targets slot 1.
        case DeviceCommandEnum.SetHold:
            _devicesAdaptor.HoldDevice(pDeviceEvent.Device, (Int32)callId[0]);
            callId.Reverse();
            break;

        case DeviceCommandEnum.SetResume:
            _devicesAdaptor.ResumeDevice(pDeviceEvent.Device, (Int32)callId[0]);
            break;
        case DeviceCommandEnum.ChangeCallInfo:
          _devicesAdaptor.SetDisplayedInfoDevice(pDeviceEvent.Device, CallerInformationFormat());
          break;

        default:
          break;
      }

    }

    /// <summary>
    /// Dispatches by event type. Status events reach here but match neither check, so they are only
    /// logged on dequeue. Catching exceptions here keeps the dequeue thread alive after a handler
    /// fails.
    /// </summary>
    private void DevicesStateMachine(DeviceEvent pDeviceEvent) {
      try {
        if (pDeviceEvent.Event is ButtonEventArgs) {
          Log.LogOkLowLevel(logId, $"DevicesStateMachine, HandleButtonEvent, event = {(ButtonEventArgs)pDeviceEvent.Event}");
          HandleButtonEvent(pDeviceEvent, (ButtonEventArgs)pDeviceEvent.Event);
        }
        if (pDeviceEvent.Event is CommandEventArgs) {
          Log.LogOkLowLevel(logId, $"DevicesStateMachine, HandleCommandEvent, event = {(CommandEventArgs)pDeviceEvent.Event}");
          HandleCommandEvent(pDeviceEvent, (CommandEventArgs)pDeviceEvent.Event);
        }
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "DevicesStateMachine Error", ex);
      }
    }

    /// <summary>
    /// Keeps at most one device locked as the device in use. Selecting a different ID unlocks the
    /// old device before looking up and locking the new one. If the lookup fails, _deviceInUse ends
    /// up null. Releasing acts only when the ID matches the current device. Other calls change
    /// nothing.
    /// </summary>
    private void DeviceInUseManage(Guid pDeviceId, bool pUse) {
      try {
        if (_deviceInUse == null) {
          // // Le device n'etait pas specifie
          if (pUse) {
            // On utilise _deviceInUse
            _deviceInUse = _devicesAdaptor.Devices.Find(delegate (IDeviceDriver _item) { return _item.ID.Equals(pDeviceId); });
            if (_deviceInUse != null) {
              _devicesAdaptor.LockDevice(_deviceInUse);
              Log.LogOkLowLevel(logId, $"DeviceInUseManage, _deviceInUse = {_deviceInUse.Name}: {_deviceInUse.Status.ToString("G")} {"(1)"}");
            }
            else {
              Log.LogWarningLowLevel(logId, $"DeviceInUseManage. _deviceInUse is null (device with DeviceId = {pDeviceId} not found! (1))");
            }
          }
        }
        else // _device!=null
          {
          // _deviceInUse specifie
          if (pUse) {
            // On utilise _deviceInUse
            if (!_deviceInUse.ID.Equals(pDeviceId)) {
              _devicesAdaptor.UnlockDevice(_deviceInUse);
              _deviceInUse = _devicesAdaptor.Devices.Find(delegate (IDeviceDriver _item) { return _item.ID.Equals(pDeviceId); });
              if (_deviceInUse != null) {
                _devicesAdaptor.LockDevice(_deviceInUse);
                Log.LogOkLowLevel(logId, $"DeviceInUseManage, _deviceInUse = {_deviceInUse.Name}: {_deviceInUse.Status.ToString("G")} {"(2)"}");
              }
              else {
                Log.LogWarningLowLevel(logId, $"DeviceInUseManage. _deviceInUse is null (device with DeviceId = {pDeviceId} not found! (2))");
              }
            }
          }
          else {
            // On arrete d'utiliser _deviceInUse
            if (_deviceInUse.ID.Equals(pDeviceId)) {
              _devicesAdaptor.UnlockDevice(_deviceInUse);
              _deviceInUse = null;
              Log.LogOkLowLevel(logId, $"DeviceInUseManage, No device found/selected");
            }
          }
        }
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "DeviceInUseManage Error", ex);
      }
    }
    #endregion

    /// <summary>
    /// Returns the softphone's call information. If that information is blank after trimming, it
    /// returns the localized incoming-call text instead. On an exception it returns whatever it had
    /// by then.
    /// </summary>
    private String CallerInformationFormat() {
      // Remplit la zone d'affichage du device
      String lResult = string.Empty;

      try {
        lResult = csoftphoneCenter.GetCallInformation();

        if (lResult.Trim().Length == 0)
          // Message standard quand je ne connais pas le nom de l'appelant
          lResult = _langConf.EntryString(LanguageIdentifiers.idEntrant, "Incoming call ...");
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "CallerInformationFormat Error", ex);
      }

      return lResult;
    }

    /// <summary>
    /// Queues the commands that bring the device in use back to idle. A ringing device is set busy
    /// first and then idle. A busy device is set idle directly. Other statuses, or no device, queue
    /// nothing.
    /// </summary>
    private void SetIdle() {
      try {
        if (_deviceInUse != null) {
          switch (_deviceInUse.Status) {
            case DeviceStatusEnum.Ringing:
              DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.SetBusy)));
              DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.SetIdle)));
              break;
            case DeviceStatusEnum.Busy:
                
                DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.SetIdle)));
               
                break;
          }
        }
      }
      catch (Exception ex) {
        Log.LogExceptionLowLevel(logId, "SetIdle: Failed", ex);
      }
    }

    #region evenements softphone
    /// <summary>
    /// A call notification that ends may have been hung up without being answered, so the device is
    /// idled before ringing is stopped.
    /// </summary>
    private void csoftphoneCenter_incommingcallNotificationEnd(object sender, EventArgs e) {
      try {
        SetIdle();//passer RINGING a IDLE pour les devices au cas ou l'appel aurait raccrocher sans etre decrocher
         

        DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.StopRinging)));
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "csoftphoneCenter_incommingcallNotificationEnd Error", ex);
      }
    }

    /// <summary>
    /// Queues StartRinging. CallerInformationFormat is read only when the queue thread handles it.
    /// </summary>
    private void csoftphoneCenter_incommingcallNotificationBegin(object sender, EventArgs e) {
      try {
        DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.StartRinging)));
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "csoftphoneCenter_incommingcallNotificationBegin Error", ex);
      }
    }

    /// <summary>
    /// The call was answered, so the device is switched to busy.
    /// </summary>
    private void csoftphoneCenter_deviceTalking(object sender, EventArgs e) {
      try {
        DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.SetBusy)));
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "csoftphoneCenter_deviceTalking Error", ex);
      }
    }

    /// <summary>
    /// Waits half a second on the raising thread before queuing the resume.
    /// </summary>
    private void csoftphoneCenter_deviceResume(object sender, EventArgs e) {
      try {
        System.Threading.Thread.Sleep(500);
        DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.SetResume)));
        Log.LogOkLowLevel(logId, $"csoftphoneCenter_deviceResume: SetResume");
            
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "csoftphoneCenter_deviceResume Error", ex);
      }
    }

    /// <summary>
    /// Waits half a second on the raising thread before queuing the hold.
    /// </summary>
    private void csoftphoneCenter_deviceOnHold(object sender, EventArgs e) {
      try {
        System.Threading.Thread.Sleep(500);
        DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.SetHold)));
        Log.LogOkLowLevel(logId, $"csoftphoneCenter_deviceOnHold: SetHold");
       
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "csoftphoneCenter_deviceOnHold Error", ex);
      }
    }

    /// <summary>
    /// Refreshes the device display with the latest caller text.
    /// </summary>
    private void csoftphoneCenter_callInformationChanged(object sender, EventArgs e) {
      try {
        DevicesEventEnqueue(new DeviceEvent(_deviceInUse, new CommandEventArgs(DeviceCommandEnum.ChangeCallInfo)));
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "csoftphoneCenter_callInformationChanged Error", ex);
      }
    }
    #endregion
    #region evenements IHM
    /// <summary>
    /// Sender is one of the device menu items, whose ItemID is the device GUID string set when the
    /// menu was built.
    /// </summary>
    private void OnMainFormDevicesMenuClicked(object sender, EventArgs e) {
      try {
        ExtendedToolStripMenuItem _eMenu = (ExtendedToolStripMenuItem)sender;

        // On change le check du menu (on fait le travail a la place de l'utilisateur)
        _eMenu.Checked = !_eMenu.Checked;

        // When an item becomes checked, every other item is unchecked and released. Only the one
        // matching the device in use actually unlocks. Then the clicked device is selected or,
        // when the click unchecked it, released.
        if (_eMenu.Checked) {
          // Deselectionner tous les autres menus
          foreach (ExtendedToolStripMenuItem item in _devicesMenuGroup.DropDown.Items) {
            if (!item.Equals(_eMenu)) {
              item.Checked = false; // Ne passe pas par le handler du menu popup des devices
              DeviceInUseManage(new Guid(item.ItemID), false);
            }
          }
        }

        // On utilise le device sur ce menu
        DeviceInUseManage(new Guid(_eMenu.ItemID), _eMenu.Checked);

        // Mise a jour des menus devices.
        _devicesMenuGroup.DropDown.Update();

        // Verification d'integrite
        if (_devicesMenuGroup.DropDown.Items.Count != _devicesAdaptor.Devices.Count) {
          // Rebuilds the menu if its item count no longer matches the adaptor's device list. The
          // rebuild also reselects a device in use.
          OnDevicesAdaptorDevicesListChanged(this, e); // on previent que la liste a change, comme ca le devices en cours d'utilisation est mis a jour
        }
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "OnMainFormDevicesMenuClicked Error", ex);
      }
    }

    /// <summary>
    /// Rebuilds the devices menu from the adaptor's list and makes sure a device in use is chosen
    /// whenever the list is not empty.
    /// </summary>
    private void OnDevicesAdaptorDevicesListChanged(object sender, EventArgs e) {
      // met a jour le menu des devices
      try {
        // Adaptor callbacks may come from another thread. In that case the work is re-posted to
        // the menu's UI thread through BeginInvoke below.
        if (!_devicesMenuGroup.DropDown.InvokeRequired) {
          _devicesMenuGroup.DropDown.Items.Clear();
          if (_devicesAdaptor.Devices.Count == 0) {
            // la liste des devices est vide 
            if (_deviceInUse != null) {
              // With no devices left, any remaining selection is released before the placeholder
              // entry is shown.
              DeviceInUseManage(_deviceInUse.ID, false); // on garde la protection en cas de bug.
            }

            _devicesMenuGroup.DropDown.Items.Add(new ExtendedToolStripMenuItem("actions_devices_list_nodevice", _langConf.EntryString(LanguageIdentifiers.cmnu_NoDevices, "No device found")));
          }
          else {
            // la liste des devices a change. Nous devons mettre a jour le menu en fonction.
            if (_deviceInUse != null)
              if (!_devicesAdaptor.Devices.Contains(_deviceInUse)) {
                // A device in use that has vanished from the list is released, so the next step
                // selects a replacement.
                DeviceInUseManage(_deviceInUse.ID, false);
              }

            if (_deviceInUse == null) {
              // The first device in the list becomes the default. Example: devices A and B with
              // none selected selects and locks A.
              DeviceInUseManage(_devicesAdaptor.Devices[0].ID, true); // l'appareil selectionne devient le premier de la liste
            }

            ExtendedToolStripMenuItem _eMenu;
            foreach (IDeviceDriver device in _devicesAdaptor.Devices) {
              _eMenu = new ExtendedToolStripMenuItem(device.ID.ToString(), device.Name, null, new EventHandler(OnMainFormDevicesMenuClicked));
              _eMenu.Checked = false;
              // Only the entry of the device in use is checked. The others stay unchecked.
              if (device.ID.Equals(_deviceInUse.ID))
                _eMenu.Checked = true;

              _devicesMenuGroup.DropDown.Items.Add(_eMenu);
            }
          }

          // Mise a jour des menus devices.
          _devicesMenuGroup.DropDown.Update();
        }
        else {
          _devicesMenuGroup.DropDown.BeginInvoke(new EventHandler(OnDevicesAdaptorDevicesListChanged), sender, e);
        }
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "OnDevicesAdaptorDevicesListChanged Error", ex);
      }
    }

    /// <summary>
    /// Button presses are queued with the device that raised them. HandleButtonEvent reads that
    /// device's status when the event is dequeued.
    /// </summary>
    private void OnDevicesAdaptorDeviceButtonPressed(IDeviceDriver pDevice, ButtonEventArgs pButtonEvent) {
      try {
        DevicesEventEnqueue(new DeviceEvent(pDevice, pButtonEvent));
        Log.LogOkLowLevel(logId, $"OnDevicesAdaptorDeviceButtonPressed: {pButtonEvent.ToString()}");
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "OnDevicesAdaptorDeviceButtonPressed Error", ex);
      }
    }

    /// <summary>
    /// Status updates are queued like other events, but DevicesStateMachine does not act on them.
    /// </summary>
    private void OnDevicesAdaptorDeviceStatusUpdated(IDeviceDriver pDevice, StatusEventArgs pStatusEvent) {
      try {
        DevicesEventEnqueue(new DeviceEvent(pDevice, pStatusEvent));
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "OnDevicesAdaptorDeviceStatusUpdated Error", ex);
      }
    }

    /// <summary>
    /// Logs the inner exception when there is one, so the log shows the underlying cause rather
    /// than the wrapper.
    /// </summary>
    private void OnDevicesAdaptorDeviceErrorOccured(object sender, DeviceException e) {
      try {
        if (e.InnerException != null) {
          Log.LogExceptionTopLevel(logId, $"OnDevicesAdaptorDeviceErrorOccured error: {e.Message}", e.InnerException);
        }
        else {
          Log.LogExceptionTopLevel(logId, $"OnDevicesAdaptorDeviceErrorOccured error: {e.Message}", e);
        }
      }
      catch (Exception ex) {
        Log.LogExceptionTopLevel(logId, "OnDevicesAdaptorDeviceErrorOccured Error", ex);
      }
    }
    #endregion
  }
}
