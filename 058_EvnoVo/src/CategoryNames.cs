/// <summary>
/// Specifies the category names, which are used in the SENDSTATE success callback
/// </summary>
namespace EvnoVo
{
    /// <summary>
    /// The constants are const, so their values are copied into calling code when it is compiled;
    /// changing a value means rebuilding every caller.
    /// </summary>
    static class CategoryNames
    {
        /// <summary>
        /// The names are upper snake case, but each value is lower camel case; any comparison has
        /// to use the value, not the constant's name.
        /// </summary>
        public const string CALENDAR_DATA = "calendarData";
        public const string CONTACT_CARD = "contactCard";
        public const string DEVICE = "device";
        public const string NOTE = "note";
        public const string SERVICES = "services";
        public const string STATE = "state";
        public const string CONTACTS = "contacts";
        public const string GROUPS = "groups";
        public const string SUBSCRIBERS = "subscribers";
        public const string CONTAINERS = "containers";
        public const string MEETING_POLICY = "meetingPolicy";
        public const string ROUTING = "routing";
        public const string SERVER_CONFIGURATION = "serverConfiguration";
        public const string UC_POLICY = "ucPolicy";
        public const string USER_PROPERTIES = "userProperties";
    }
}
