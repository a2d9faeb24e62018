/*
 * Holds one user's phone settings in one object: SIP credentials, switch and mobile routing,
 * caller numbers and display names, greeting and chat limits, and the phone type with its per-type
 * extensions. Most values are fixed by the internal constructor; only the greeting flag and the
 * two mobile fallbacks can be changed afterwards. The constructor splits a prefixed switch
 * extension into prefix and extension, and the isUsing properties derive the active phone kind
 * from PhoneTypeId. Empty supplies a shared instance with empty strings and no phone.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public class SIPPhone
    {
        public readonly bool UseExtensionAsNonPrimaryPBX;
        public readonly string GreetingFile;
        public readonly bool DoCallOffer;
        public readonly PhoneTypeId PhoneTypeId;
        public readonly string BroadworksExtension;
        public readonly string LyncVoiceExtension;
        public readonly string LyncChatExtension;
        public readonly string XmppExtension;
        public readonly string XmppPassword;
        public readonly VoiceType DefaultVoiceHandler;

        private string user;
        private string password;
        private string switchsiptrunk;
        private string switchextension;
        private string extensionprefix;
        private string mobileSiptrunk;
        private string mobileExtension;
        private string mobileNumberDirectory;
        private string mobileExtensionOverride;
        private string callernumber;
        private string callernumberintern;
        private string displayname;
        private string displaynameintern;

        private int maxchatsonidle;
        private int maxchatsonbusy;

        public string SoftPhone_User { get { return user; } }
        public string SoftPhone_Password { get { return password; } }
        public string SwitchSiptrunk { get { return switchsiptrunk; } }
        public string SwitchExtension { get { return switchextension; } }
        public string ExtensionPrefix { get { return extensionprefix; } }
        public string MobileSiptrunk { get { return mobileSiptrunk; } }

        /// <summary>
        /// Write-only; when non-empty it takes precedence over every other source of
        /// MobileExtension.
        /// </summary>
        public string MobileExtensionOverride
        {
            set { mobileExtensionOverride = value; }
        }

        /// <summary>
        /// Write-only last fallback for MobileExtension, used when neither the override nor the
        /// configured mobile extension is set.
        /// </summary>
        public string MobileNumberDirectory
        {
            set { mobileNumberDirectory = value; }
        }

        /// <summary>
        /// Resolves in order override, configured mobile extension, number directory; for example
        /// override "" and configured "555" gives "555". When all are empty it returns the
        /// directory value, which may itself be null or empty.
        /// </summary>
        public string MobileExtension
        {
            get
            {
                if (!string.IsNullOrEmpty(mobileExtensionOverride))
                {
                    return mobileExtensionOverride;
                }
                else if (!string.IsNullOrEmpty(mobileExtension))
                {
                    return mobileExtension;
                }
                else
                {
                    return mobileNumberDirectory;
                }
            }
        }

        public string CallerNumber { get { return callernumber; } }
        public string CallerNumberIntern { get { return callernumberintern; } }
        public string DisplayName { get { return displayname; } }
        public string DisplayNameIntern { get { return displaynameintern; } }
        /// <summary>
        /// True for SipPhone and UserSelection, and for NoPhone only when a SIP user is set;
        /// NoPhone with user "" gives false, so Empty reports false.
        /// </summary>
        public bool isUsingInternalPhone { get { return PhoneTypeId == PhoneTypeId.SipPhone || PhoneTypeId == PhoneTypeId.UserSelection || (PhoneTypeId == PhoneTypeId.NoPhone && !string.IsNullOrEmpty(user)); } }
        public bool isUsingLyncPhone { get { return PhoneTypeId == PhoneTypeId.LyncPhone; } }
        public bool isUsingBroadToucPhone { get { return PhoneTypeId == PhoneTypeId.BroadToucPhone; } }
        public int MaxChatsOnIdle { get { return maxchatsonidle; } }
        public int MaxChatsOnBusy { get { return maxchatsonbusy; } }
        /// <summary>
        /// Starts false, then the constructor sets it from greeting_listen; unlike the readonly
        /// greeting fields it stays settable.
        /// </summary>
        public bool ListenGreeting { get { return listenGreeting; } set { listenGreeting = value; } }
        private bool listenGreeting = false;

        /// <summary>
        /// switchextension must not be null, because Contains is called on it directly.
        /// </summary>
        internal SIPPhone(
            string user,
            string password,
            string switchsiptrunk,
            string switchextension,
            string mobileSiptrunk,
            string mobileExtension,
            string callernumber,
            string displayname,
            string callernumberintern,
            string displaynameintern,
            bool usenonprimarypbxline,
            string greeting_file,
            bool greeting_listen,
            bool do_calloffer,
            int maxchatsonidle,
            int maxchatsonbusy,
            PhoneTypeId phonetypeid,
            string broadworksextension,
            string lyncvoiceextension,
            string lyncchatextension,
            string xmppextension,
            string xmpppassword,
            VoiceType defaultvoiceHandler
            )
        {
            this.user = user;
            this.password = password;
            this.switchsiptrunk = switchsiptrunk;

            // Splits at the first colon: "9:1234" gives prefix "9" and extension "1234", "a:b:c"
            // gives "a" and "b:c"; without a colon the prefix is empty and the extension is kept
            // whole.
            if (switchextension.Contains(":"))
            {
                int i = switchextension.IndexOf(":");
                extensionprefix = switchextension.Substring(0, i);
                this.switchextension = switchextension.Substring(i + 1);
            }
            else
            {
                extensionprefix = string.Empty;
                this.switchextension = switchextension;
            }

            this.mobileSiptrunk = mobileSiptrunk;
            this.mobileExtension = mobileExtension;
            this.callernumber = callernumber;
            this.callernumberintern = callernumberintern;
            this.displayname = displayname;
            this.displaynameintern = displaynameintern;

            this.UseExtensionAsNonPrimaryPBX = usenonprimarypbxline;
            this.ListenGreeting = greeting_listen;
            this.GreetingFile = greeting_file;
            this.DoCallOffer = do_calloffer;
            this.maxchatsonidle = maxchatsonidle;
            this.maxchatsonbusy = maxchatsonbusy;

            this.PhoneTypeId = phonetypeid;
            this.BroadworksExtension = broadworksextension;
            this.LyncVoiceExtension = lyncvoiceextension;
            this.LyncChatExtension = lyncchatextension;
            this.XmppExtension = xmppextension;
            this.XmppPassword = xmpppassword;
            this.DefaultVoiceHandler = defaultvoiceHandler;
        }

        /// <summary>
        /// One static instance shared by every caller, so setting ListenGreeting or the mobile
        /// fallbacks on it changes what all holders of Empty see.
        /// </summary>
        public static SIPPhone Empty = new SIPPhone("", "", "", "", "", "", "", "", "", "", false, "", false, false, 0, 0, PhoneTypeId.NoPhone, "", "", "", "", "", VoiceType.None);
    }
}
