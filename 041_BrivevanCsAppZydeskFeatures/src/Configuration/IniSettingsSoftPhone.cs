/*
 * Gives read-only access to the softphone connection settings held in the INI data: server host,
 * proxy, credentials, extension, SIP trunk and RTP port. Every property reads the wrapped IniData
 * on each call, and nothing is cached or checked. A null ini passed to the constructor therefore
 * fails only when a property is read.
 */
using Brivevan.Cs.Lib.Configuration;
using F = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	public class IniSettingsSoftPhone
	{
		private App.Zydesk.Ini.IniData ini;

		public IniSettingsSoftPhone(App.Zydesk.Ini.IniData ini)
		{
			this.ini = ini;
		}

		public string SoftphoneServerhost
        {
            get { return ini.SoftphoneServerhost; }
        }

        public string SoftphoneServerproxy
        {
            get { return ini.SoftphoneServerproxy; }
        }

        public string SoftphoneUsername
        {
            get { return ini.SoftphoneUsername; }
        }

        public string SoftphonePassword
        {
            get { return ini.SoftphonePassword; }
        }

        public string SoftphoneExtension
        {
            get { return ini.SoftphoneExtension; }
        }

        public string SoftphoneSiptrunk
        {
            get { return ini.SoftphoneSiptrunk; }
        }

        public int SoftphoneRtpPort
        {
            get { return ini.SoftphoneRtpPort; }
        }
	}
}
