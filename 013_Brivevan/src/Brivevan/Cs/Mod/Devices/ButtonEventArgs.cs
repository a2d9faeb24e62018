/*
 * Event payloads for device input: ButtonEventArgs carries which device button fired plus a
 * boolean value that defaults to true, and CommandEventArgs carries a requested device command;
 * both print as their enum's name through ToString.
 */
using System;

namespace Brivevan.Cs.Mod.Devices {
    public class ButtonEventArgs : System.EventArgs {

        private DeviceButtonEnum _deviceButtonPressed;
        private bool deviceButtonValue = true;

        /// <summary>
        /// Omitting deviceButtonValue gives true, the same as the field's own default, so a plain
        /// press reads as true.
        /// </summary>
        public ButtonEventArgs(DeviceButtonEnum pDeviceButtonPressed, bool deviceButtonValue = true)
        {
            this.DeviceButtonPressed = pDeviceButtonPressed;
            this.DeviceButtonValue = deviceButtonValue;
        }

        public bool DeviceButtonValue {
            set
            {
                this.deviceButtonValue = value;
            }

            get
            {
                return this.deviceButtonValue;
            }
        }

        public DeviceButtonEnum DeviceButtonPressed {
            get { return _deviceButtonPressed; }
            set { _deviceButtonPressed = value; }
        }

        /// <summary>
        /// Returns only the button's enum name; DeviceButtonValue is left out, so two events that
        /// differ only in value print the same.
        /// </summary>
        public override string ToString() {
            return _deviceButtonPressed.ToString();
        }
    }

    public class CommandEventArgs : System.EventArgs {

        private DeviceCommandEnum _deviceCommandRequired;

        public CommandEventArgs(DeviceCommandEnum pDeviceCommandRequired) {
            DeviceCommandRequired = pDeviceCommandRequired;
        }

        public DeviceCommandEnum DeviceCommandRequired {
            get { return _deviceCommandRequired; }
            set { _deviceCommandRequired = value; }
        }

        public override string ToString() {
            return _deviceCommandRequired.ToString();
        }
    }
}
