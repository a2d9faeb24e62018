/*
 * Supplies the operator connection settings: host and port come from the ini data when it carries
 * a JaldeRaDevice value and otherwise from the interfaces configuration, while protocol and
 * version are fixed strings. Nothing is cached, so every property read looks its source up again.
 */
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Config
{
    public class Ipp : IOperatorConnection
    {
        private IniData inidata;
        private ConfReader confreader;

        /// <summary>
        /// Valid only when the host value is non-empty and the port is non-zero; each check
        /// rebuilds its value from the source.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return !string.IsNullOrEmpty(HostAddress.Value) && HostPort.Value != 0;
            }
        }

        public HostAddress HostAddress
        {
            get
            {
                if(inidata.Has_JaldeRaDevice_Host)
                {
                    return new HostAddress(inidata.JaldeRaDevice_Host);
                }
                else
                {
                    var interfConf = Extension.GetInterfacesConfig(confreader);

                    return new HostAddress(interfConf[ConfInterfaces.zcdAddress]);
                }
            }
        }

        public HostPort HostPort
        {
            get
            {
                if (inidata.Has_JaldeRaDevice_Port)
                {
                    return new HostPort(inidata.JaldeRaDevice_Port);
                }
                else
                {
                    var interfConf = Extension.GetInterfacesConfig(confreader);

                    // The fallback port is read through AsInt, the integer view of the same
                    // interfaces configuration that gives the address as text.
                    return new HostPort(interfConf.AsInt[ConfInterfaces.zcdPort]);
                }
            }
        }

        public string Protocol
        {
            get { return "VTMP/1.1"; }
        }

        public string Version
        {
            get { return "1.0"; }
        }

        public Ipp(ConfReader confreader, IniData inidata)
        {
            this.confreader = confreader;
            this.inidata = inidata;
        }
    }
}
