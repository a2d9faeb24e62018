/*
 * Names the selectable mail clients; the lowercase and extra members are aliases that share a
 * value, so Enum.ToString on such a value may return any alias.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    public enum MailsClients
    {
        None = 5,
        Generic = 3,
        Builtin = 4,
        Notes = 1,
        NOT_CONFIGURED = 0,
        Outlook = 2,
        // names ZyDesk's mail settings, calendar and message screens use
        Unknown = 6,
        VOICEMAIL = 7,
        notes = Notes,
        Lotus = Notes,
        outlook = Outlook,
        generic = Generic,
        builtin = Builtin,
        none = None,
        Off = None,
        NoneAvailable = NOT_CONFIGURED,
    }
}
