namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// The kinds of stored config entry rows, given as the entry's auth level. MetaLevel rows hold
    /// a user's own window state (such as the main window's outer layout) and sit outside every
    /// real auth level (AuthLevel.NULL).
    /// </summary>
    public enum ConfigurationTypeID
    {
        MetaLevel = 0,
    }
}
