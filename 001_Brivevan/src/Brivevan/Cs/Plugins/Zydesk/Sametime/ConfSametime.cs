/*
 * Keys for entries in the Sametime presence configuration section.
 */
namespace Brivevan.Cs.Plugins.Zydesk.Sametime
{
    public enum ConfSametime
    {
        Host,
        Password,
        Username
    }
}
