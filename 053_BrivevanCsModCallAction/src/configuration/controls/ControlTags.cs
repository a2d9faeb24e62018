/*
 * Enumerations that number the controls of each configuration group, one enum per group. Each
 * counts its members from zero in declaration order, so a member's value is its position within
 * its own group.
 */
namespace Brivevan.Cs.Mod.CallAction.configuration.controls
{
    public enum deviceControlTags
    {
        UserID = 0,
        Port = 1,
        Host = 2
    }

    public enum logControlTags
    {
        EnableLogging = 0,
        LogFilePath = 1,
        MaxLogSize = 2,
        NumberOfLogFiles = 3
    }

    public enum balloonControlTags
    {
        BalloonMessage = 0
    }

    public enum blacklistControlTags
    {
        BlackListPhoneNumbers = 0,
        ExternalBlackListFiles = 1
    }

    public enum generalControlTags
    {
        TransformEvent = 0
    }

    public enum runautoControlTags
    {
        RunautoCommand = 0,
        requireConfirmation = 1,
        confirmMessage = 2
    }

    /// <summary>
    /// Same names and values as runautoControlTags, with command in place of RunautoCommand.
    /// </summary>
    public enum runProcessControlTags
    {
        command = 0,
        requireConfirmation = 1,
        confirmMessage = 2
    }

    public enum regexControlTags
    {
        MatchingRegex = 0,
        ReplaceRegex = 1
    }

    public enum urlDefaultBrowserControlTags
    {
        URL = 0,
        requireConfirmation = 1,
        confirmMessage = 2
    }

    /// <summary>
    /// The two extra flags push requireConfirmation to 3 and confirmMessage to 4 here, while the
    /// other URL, runauto and process groups give them 1 and 2.
    /// </summary>
    public enum urlLocalBrowserControlTags
    {
        URL = 0,
        HideBrowser = 1,
        ReuseBrowser = 2,
        requireConfirmation = 3,
        confirmMessage = 4
    }
}
