/*
 * Keeps the adaptor's list of DeviceJabra drivers in step with the devices a device service
 * reports. When the adaptor raises DiscoverDevices, it connects to the service and hands over
 * attach, detach and shutdown callbacks; when the adaptor raises ReleaseDevices, it disconnects.
 * Attach adds one DeviceJabra per IDevice, and detach removes that one wrapper. A shutdown notice
 * removes every DeviceJabra and records a flag that makes a later release skip disconnecting.
 * Errors in the callbacks are broadcast through the adaptor, while a failed connect is only
 * logged.
 */
using ValmeRen;
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Devices.Jabra
{
    public class JabraDriver
    {
        private const string logId = nameof(JabraDriver);
        DevicesAdaptor adaptor;

        /// <summary>
        /// A failed connect is logged but neither rethrown nor broadcast, so discovery then leaves
        /// no devices without raising an error.
        /// </summary>
        public void GetDevices()
        {
            try
            {
                // this might throw an EntryPointNotFoundException:
                DeviceServiceConnector.Connect(default(Guid), "Brivevan A/S", new Version("1.0.0.0"),
                true,
                new ShutdownNotificationDelegate(OnShutdown),
                new DeviceAttachedDelegate(OnDeviceAttached),
                new DeviceDetachedDelegate(OnDeviceDetached));

                //If at start up time detected devices cannot act as softphone then the softphone must signal availability
                DeviceServiceConnector.SetSoftphoneAvailable(true);

                // Reached only after Connect succeeded; the version is logged for diagnosis.
                Version zDSVersion = DeviceServiceConnector.GetDeviceServiceVersion();
                Log.LogOkLowLevel(logId, $"GetDevices. Jabra Device Service version = {zDSVersion}");
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "GetDevices. Connecting to Jabra Device Service failed!", ex);
            }
        }

        /// <summary>
        /// No connection is made here; devices appear only after the adaptor raises
        /// DiscoverDevices.
        /// </summary>
        public JabraDriver(DevicesAdaptor adaptor)
        {
            this.adaptor = adaptor;

            adaptor.DiscoverDevices += adaptor_DiscoverDevices;
            adaptor.ReleaseDevices += adaptor_ReleaseDevices;
        }

        void adaptor_ReleaseDevices(object sender, EventArgs e)
        {
            ReleaseDevices();
        }

        void adaptor_DiscoverDevices(object sender, EventArgs e)
        {
            GetDevices();
        }

        void ReleaseDevices()
        {
            try
            {
                // After the service reports it is shutting down, Disconnect is skipped; the flag
                // starts false, so a normal release disconnects.
                if (_serverIsShuttingDown == false)
                    DeviceServiceConnector.Disconnect();
            }
            catch (Exception ex)
            {
                adaptor.BroadcastDeviceError(new DeviceException(ex, GetType()));
            }
        }

        void OnShutdown(bool pServerIsShuttingDown)
        {
            try
            {
                // The flag is stored before removal, so it stays recorded even if RemoveDevices
                // throws.
                _serverIsShuttingDown = pServerIsShuttingDown;

                // remove all registered Jabra devices
                adaptor.RemoveDevices(delegate (IDeviceDriver _item)
                {
                    return _item is DeviceJabra;
                });
            }
            catch (Exception ex)
            {
                adaptor.BroadcastDeviceError(new DeviceException(ex, GetType()));
            }
        }

        void OnDeviceAttached(IDevice pDevice)
        {
            try
            {
                Log.LogOkLowLevel(logId, "OnDeviceAttached. Name =  " + pDevice.Name +
                        ", AudioDeviceName = " + pDevice.AudioDeviceName +
                        ", FirmwareVersion = " + pDevice.FirmwareVersion);

                // The duplicate check compares the IDevice by reference, so an attach for a device
                // that already has a wrapper adds nothing.
                bool deviceNotFound = true;

                List<IDeviceDriver> detList = adaptor.FindDevices(delegate (IDeviceDriver _item)
                {
                    return _item is DeviceJabra;
                });

                foreach (IDeviceDriver det in detList)
                {
                    if (((DeviceJabra)det).Device == pDevice)
                        deviceNotFound = false;
                }

                if (deviceNotFound)
                {
                    // New wrappers start Unavailable with a fresh ID and are not locked here; they
                    // become Idle only when something calls Lock.
                    DeviceJabra jabraDevice = new DeviceJabra()
                    {
                        ID = Guid.NewGuid(),
                        Name = pDevice.Name,
                        Status = DeviceStatusEnum.Unavailable,
                        Device = pDevice
                    };

                    adaptor.AddDevice(jabraDevice);
                }
            }
            catch (Exception ex)
            {
                adaptor.BroadcastDeviceError(new DeviceException(ex, GetType()));
            }

        }

        void OnDeviceDetached(IDevice pDevice)
        {
            try
            {
                Log.LogOkLowLevel(logId, "OnDeviceDetached. Name =  " + pDevice.Name);

                List<IDeviceDriver> detList = adaptor.FindDevices(delegate (IDeviceDriver _item)
                {
                    return _item is DeviceJabra;
                });

                // Each entry is cast to DeviceJabra, which holds because the filter keeps only
                // that type; the loop stops at the first match, since attach adds one wrapper per
                // device.
                foreach (DeviceJabra jabraDevice in detList)
                {
                    if (jabraDevice.Device == pDevice)
                    {
                        adaptor.RemoveDevice(jabraDevice);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                adaptor.BroadcastDeviceError(new DeviceException(ex, GetType()));
            }
        }
        bool _serverIsShuttingDown;
    }
}
