using System;

namespace Brivevan.Cs.Mod.ZydeskUser.InnerTypes
{
    /// <summary>
    /// Id of a ZyDesk user (zydesk_user.user_id), 32 hex digits. The empty id, all zeros, owns
    /// the shared (profile wide) layouts and settings; a new id is a fresh GUID.
    /// </summary>
    public class Id : InnerType<string>
    {
        public static readonly Id Empty = new Id("00000000000000000000000000000000");

        public Id() : base(Guid.NewGuid().ToString("N")) { }
        public Id(string value) : base(value) { }
    }

    public class ProfileId : InnerType<int>
    {
        public ProfileId(int value) : base(value) { }
    }

    public class ProfileDesc : InnerType<string>
    {
        public ProfileDesc(string value) : base(value) { }
    }

    public class Username : InnerType<string>
    {
        public Username(string value) : base(value) { }
    }

    public class Password : InnerType<string>
    {
        public Password(string value) : base(value) { }
    }

    public class Usersession : InnerType<string>
    {
        public Usersession(string value) : base(value) { }
    }

    public class SmtpAddress : InnerType<string>
    {
        public SmtpAddress(string value) : base(value) { }
    }

    public class Enabled : InnerType<bool>
    {
        public Enabled(bool value) : base(value) { }
    }

    public class Deleted : InnerType<bool>
    {
        public Deleted(bool value) : base(value) { }

        public string ToSQLString()
        {
            return this.Value ? "1" : "0";
        }
    }

    /// <summary>
    /// Id of a language (zydesk_language.language_id, at most 32 characters). The empty id marks
    /// a language that is not stored yet.
    /// </summary>
    public class LanguageId : InnerType<string>
    {
        public static readonly LanguageId Empty = new LanguageId(string.Empty);

        public bool IsValid
        {
            get { return this.Value != null && this.Value.Length <= 32; }
        }

        public LanguageId(string value) : base(value) { }
    }

    public class LanguageName : InnerType<string>
    {
        public static readonly LanguageName Empty = new LanguageName(string.Empty);

        public bool IsValid
        {
            get { return !string.IsNullOrWhiteSpace(this.Value); }
        }

        public LanguageName(string value) : base(value) { }
    }

    public class LanguageValue : InnerType<string>
    {
        public static readonly LanguageValue Empty = new LanguageValue(string.Empty);

        public LanguageValue(string value) : base(value) { }
    }
}
