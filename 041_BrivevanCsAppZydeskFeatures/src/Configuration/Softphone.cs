/*
 * Resolves softphone connection settings by preferring each INI value and falling back to the SQL
 * global or phone settings. Every property reads its sources on each access; nothing is cached
 * here. SoftphoneDefined checks that user name, server and proxy all resolve to non-empty values.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public class Softphone
    {
        private SQLGlobalSettings sqlglobalsettings;
        private SQLPhoneSettings sqlphonesettings;
        private IniSettingsSoftPhone inisettings;

        /// <summary>
        /// The INI value wins whenever it is not null, so an empty INI string hides the SQL value;
        /// the same rule holds for every property below except ServerPort.
        /// </summary>
        public string ServerIP
        {
            get
            {
                if (inisettings.SoftphoneServerhost != null)
                {
                    return inisettings.SoftphoneServerhost;
                }
                else return sqlglobalsettings.Globals.SoftPhoneServerIP;
            }
        }

        public string ServerProxyIP
        {
            get
            {
                if (inisettings.SoftphoneServerproxy != null)
                {
                    return inisettings.SoftphoneServerproxy;
                }
                else return sqlglobalsettings.Globals.SoftPhoneProxyServerIP;
            }
        }

        /// <summary>
        /// The port always comes from the global SQL settings and is turned into text; this
        /// property has no INI override.
        /// </summary>
        public string ServerPort
        {
            get
            {
                return sqlglobalsettings.Globals.SoftphoneServerPort.ToString();
            }
        }

        public string Username
        {
            get
            {
                if (inisettings.SoftphoneUsername != null)
                {
                    return inisettings.SoftphoneUsername;
                }
                else return sqlphonesettings.SIPPhone.SoftPhone_User;
            }
        }

        /// <summary>
        /// Falls back to the SIP user name, the same value as Username, not to the switch
        /// extension.
        /// </summary>
        public string Extension
        {
            get
            {
                if (inisettings.SoftphoneExtension != null)
                {
                    return inisettings.SoftphoneExtension;
                }
                else return sqlphonesettings.SIPPhone.SoftPhone_User;
            }
        }

        public string Siptrunk
        {
            get
            {
                if (inisettings.SoftphoneSiptrunk != null)
                {
                    return inisettings.SoftphoneSiptrunk;
                }
                else return sqlphonesettings.SIPPhone.SwitchSiptrunk;
            }
        }

        public string Password
        {
            get
            {
                if (inisettings.SoftphonePassword != null)
                {
                    return inisettings.SoftphonePassword;
                }
                else return sqlphonesettings.SIPPhone.SoftPhone_Password;
            }
        }

        private bool HasValue(string setting)
        {
            return !string.IsNullOrEmpty(setting);
        }

        /// <summary>
        /// Extension, trunk, password and port are not part of this check.
        /// </summary>
        public bool SoftphoneDefined()
        {
            return HasValue(Username) && HasValue(ServerIP) && HasValue(ServerProxyIP);
        }

        public Softphone(SQLGlobalSettings sqlglobalsettings, SQLPhoneSettings sqlphonesettings, IniSettingsSoftPhone inisettings)
        {
            this.sqlglobalsettings = sqlglobalsettings;
            this.sqlphonesettings = sqlphonesettings;
            this.inisettings = inisettings;
        }
    }

}
