/*
 * Startup sign-in choices; WindowsAuthentication, being 0, is the default value.
 */
namespace Brivevan.Cs.App.Zydesk {
    public enum StartupAuthentication {
        WindowsAuthentication,
        Manual
    }
}
