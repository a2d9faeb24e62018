/*
 * Holds the telephony, queue, messaging and callback settings the client runs with, filled once
 * through one of two internal constructors. The constructor with the database-reader parameter
 * names forwards everything to the main constructor and fixes headsetMuteHoldsCall to true. The
 * main constructor copies each argument into its field and turns the softphone transport text into
 * an enum value. Empty is a shared instance of blank strings, zero ports and fixed flags for when
 * no real settings exist.
 */
using System;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	public class Globals
	{
		/// <summary>
		/// Unlike the readonly fields below, the softphone server and AMI proxy address and port
		/// fields can be reassigned after construction.
		/// </summary>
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

		/// <summary>
		/// Empty sets this to 1, where every real instance takes the constructor argument as given.
		/// </summary>
		public readonly int SiptrunkModeID;

		public readonly String EmailSignature;
		public readonly String ChatDisplayName;
		public readonly bool SmsUseCustom;
		public readonly String SmsCutsomText;

		/// <summary>
		/// Empty sets this to -1; no range check is applied to the argument.
		/// </summary>
		public readonly int MaxPostpones;

		/// <summary>
		/// Empty binds to the main constructor, not the named one, because its sixteenth argument
		/// is a plain bool true. That is an exact match for headsetMuteHoldsCall, while the named
		/// overload would need a conversion to bool?.
		/// </summary>
		public static Globals Empty = new Globals("", 0, "", "", 0,
			"", "", "", "", "", false, false, "", "", "",
			true, "", "", false, 1, "", "", false, "", -1
			);

		/// <summary>
		/// The named form the database reader builds the globals with. The queue manager takes the
		/// AMI proxy fields, the headset mute keeps holding the call (as in Empty), and
		/// usePjsipTransport has no field here.
		/// </summary>
		internal Globals(string softphoneServerIp, int softphoneServerPort, string softphoneOutboundProxy, string queueManagerIp, int queueManagerPort,
			string internTrunk, string externTrunk, string lyncVmTrunk, string internPrefix, string externPrefix,
			bool internAlwaysUseANumber, bool externAlwaysUseANumber, string dialLanguage, string dialMoH, string softphoneServerTransport,
			bool? usePjsipTransport, string personalQueue, string personalQueueNumber, bool redirectPersonal, int siptrunkModeId,
			string emailSignature, string chatDisplayname, bool overrideSmsText, string smsOverrideText, int maxCbPostpones)
			: this(softphoneServerIp, softphoneServerPort, softphoneOutboundProxy, queueManagerIp, queueManagerPort,
				internTrunk, externTrunk, lyncVmTrunk, internPrefix, externPrefix, internAlwaysUseANumber, externAlwaysUseANumber,
				dialLanguage, dialMoH, softphoneServerTransport, true, personalQueue, personalQueueNumber, redirectPersonal,
				siptrunkModeId, emailSignature, chatDisplayname, overrideSmsText, smsOverrideText, maxCbPostpones)
		{
		}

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

			// UDP is assigned first, so a null string or any text other than tcp or tls leaves the
			// transport at UDP. For example "TLS" lowers to "tls" and gives TLS, while "sctp"
			// matches no case and stays UDP.
			SoftphoneServerTransport = Lib.Data.SoftphoneTransport.UDP;
			if (softphone_server_transport != null)
			{
				// Lowering first makes the match case-insensitive, so a stored "Tcp" still selects
				// TCP.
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
