using System.Windows.Forms;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    /// <summary>
    /// The operator's call center as the program runs it: the call control of Mod.Operator over the
    /// call center users of the directory, with lookups of those users by directory name.
    /// </summary>
    public class CallCenter : Brivevan.Cs.Mod.Operator.CallCenter
    {
        private readonly CallCenterUserProvider users;

        public CallCenter(CallCenterUserProvider users, OperatorGenerator generator, ISecurityProvider securityProvider, ILangConfig langconfig,
            BackgroundScheduler scheduler, IWin32Window owner, IPhonenumberFormatter numberformatter)
            : base(users, generator, securityProvider, langconfig, scheduler, owner, numberformatter)
        {
            this.users = users;
        }

        /// <summary>False, with CallCenterUser.Empty, when the name is no call center user.</summary>
        public bool SolveFromDn(string dn, out CallCenterUser user)
        {
            return users.SolveFromDn(dn, out user);
        }

        public CallCenterUser OwnCallCenterUser
        {
            get { return users.OwnCallCenterUser; }
        }

        public CallCenterUser[] AllUsersCollection
        {
            get { return users.AllUsersCollection; }
        }
    }

    /// <summary>
    /// The operator dialogs' texts in the current language.
    /// </summary>
    public class CallCenterLang : ILangConfig
    {
        private readonly Language.Config.LanguageConfig lang;

        public CallCenterLang(Language.Config.LanguageConfig lang)
        {
            this.lang = lang;
        }

        public string Attention => lang.EntryString(LanguageIdentifiers.attention, "Attention");
        public string AttentionLabelSendTo => lang.EntryString(LanguageIdentifiers.attention_label_sendto, "Send to");
        public string AttentionLabelMessage => lang.EntryString(LanguageIdentifiers.attention_label_message, "Message");
        public string AttentionLabelSound => lang.EntryString(LanguageIdentifiers.attention_label_sound, "Sound");
        public string AttentionButtonOk => lang.EntryString(LanguageIdentifiers.ok, "OK");
        public string AttentionButtonCancel => lang.EntryString(LanguageIdentifiers.cancel, "Cancel");
        public string SendingAttention => lang.EntryString(LanguageIdentifiers.attention_sending, "Sending attention");
        public string SelectPhonecall => lang.EntryString(LanguageIdentifiers.callcenter_select_phonecall, "Select a call");
        public string SelectPhonenumber => lang.EntryString(LanguageIdentifiers.callcenter_select_phonenumber, "Select a phone number");
        public string TypePhonenumber => lang.EntryString(LanguageIdentifiers.callcenter_type_phonenumber, "Type a phone number");
        public string TypeOrSelect => lang.EntryString(LanguageIdentifiers.callcenter_type_or_select, "Type or select");
        public string SubscriptionlistEmpty => lang.EntryString(LanguageIdentifiers.callcenter_subscriptionlist_empty, "The subscription list is empty");
        public string PhoneToPick => lang.EntryString(LanguageIdentifiers.callcenter_phone_to_pick, "Phone to pick");
        public string SelectUser => lang.EntryString(LanguageIdentifiers.callcenter_select_user, "Select a user");
        public string OK => lang.EntryString(LanguageIdentifiers.ok, "OK");
        public string Cancel => lang.EntryString(LanguageIdentifiers.cancel, "Cancel");
        public string Error => lang.EntryString(LanguageIdentifiers.error, "Error");
        public string IsNotAValidPhoneNumber => lang.EntryString(LanguageIdentifiers.callcenter_is_not_a_valid_phone_number, "is not a valid phone number");
    }
}
