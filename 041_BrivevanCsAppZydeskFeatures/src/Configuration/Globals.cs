using System;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	/// <summary>
	/// Immutable snapshot of switch and softphone settings, except the five connection fields,
	/// which stay writable after construction.
	/// </summary>
	public class Globals
	{
		public String SoftPhoneServerIP;
		public int SoftphoneServerPort;
		public String SoftPhoneProxyServerIP;
		public String AmiproxyIP;
		public int AmiproxyPort;
		public readonly String InternalSiptrunk;
		public readonly String ExternalSiptrunk;
		public readonly String LyncVoicemailSiptrunk;
		public readonly String InternalPrefix;
		public readonly String ExternalPrefix;
		public readonly bool InternAlwaysUseANumber;
		public readonly bool ExternAlwaysUseANumber;
		public readonly String DialLanguage;
		public readonly String DialMOH;
		public readonly Lib.Data.SoftphoneTransport SoftphoneServerTransport;

		public readonly bool HeadsetMuteHoldsCall;
		public readonly String PersonalQueueName;
		public readonly String PersonalQueueNumber;
		public readonly bool RedirectPersonal;

		public readonly int SiptrunkModeID;

		public readonly String EmailSignature;
		public readonly String ChatDisplayName;
		public readonly bool SmsUseCustom;
		public readonly String SmsCutsomText;

		public readonly int MaxPostpones;

		/// <summary>
		/// Shared fallback instance: empty strings, zero ports, headset mute holds the call, trunk
		/// mode 1 and MaxPostpones -1.
		/// </summary>
		public static Globals Empty = new Globals("", 0, "", "", 0,
			"", "", "", "", "", false, false, "", "", "",
			true, "", "", false, 1, "", "", false, "", -1
			);

		/// <summary>
		/// Arguments are positional and many share a type, so a swapped pair of strings or bools
		/// compiles silently; keep call sites in this exact order.
		/// </summary>
		internal Globals(string softphoneServerIP, int softphoneServerPort, string softphoneserverproxyip, string amiproxyIP, int amiproxyPort,
			string internalsiptrunk, string externalsiptrunk, string lyncvoicemailsiptrunk, 
			String internalprefix, String externalprefix, bool internAlwaysUseANumber, bool externAlwaysUseANumber,
			String dial_lang, String dial_moh, String softphone_server_transport, bool headsetMuteHoldsCall, 
			String personalQueueName, String personalQueueNumber, bool redirectPersonal,
			int siptrunkModeID, String emailSignature, String chatDisplayname, bool smsUseCustom, String smsCustomText, int maxPostpones)
		{
			this.SoftPhoneServerIP = softphoneServerIP;
			this.SoftphoneServerPort = softphoneServerPort;
			this.SoftPhoneProxyServerIP = softphoneserverproxyip;
			this.AmiproxyIP = amiproxyIP;
			this.AmiproxyPort = amiproxyPort;
			this.InternalPrefix = internalprefix;
			this.ExternalPrefix = externalprefix;
			this.InternalSiptrunk = internalsiptrunk;
			this.ExternalSiptrunk = externalsiptrunk;
			this.LyncVoicemailSiptrunk = lyncvoicemailsiptrunk;
			this.InternAlwaysUseANumber = internAlwaysUseANumber;
			this.ExternAlwaysUseANumber = externAlwaysUseANumber;
			this.DialLanguage = dial_lang;
			this.DialMOH = dial_moh;

			// Transport defaults to UDP, so null, "udp" or any unrecognised text all end up as
			// UDP.
			SoftphoneServerTransport = Lib.Data.SoftphoneTransport.UDP;
			if (softphone_server_transport != null)
			{
				// Matching ignores case, so "TLS" and "tls" give the same result.
				switch (softphone_server_transport.ToLower())
				{
					case "udp": break;	// Do nothing already default UDP.
					case "tcp": SoftphoneServerTransport = Lib.Data.SoftphoneTransport.TCP; break;
					case "tls": SoftphoneServerTransport = Lib.Data.SoftphoneTransport.TLS; break;
				}
			}

			this.HeadsetMuteHoldsCall = headsetMuteHoldsCall;
			this.PersonalQueueName	  = personalQueueName;
			this.PersonalQueueNumber  = personalQueueNumber;
			this.RedirectPersonal	  = redirectPersonal;

			this.SiptrunkModeID = siptrunkModeID;

			this.EmailSignature = emailSignature;
			this.ChatDisplayName = chatDisplayname;
			this.SmsUseCustom = smsUseCustom;
			this.SmsCutsomText = smsCustomText;
			this.MaxPostpones = maxPostpones;
		}
	}
}
