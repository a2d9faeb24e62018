namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Numeric values are spaced apart, so a level can be compared by its number; NULL at zero is
    /// the default.
    /// </summary>
    public enum AuthLevel
    {
        NULL = 0,
        DefaultUser = 1,
        Administrator = 100,
        // Other names the callers use: the plain user level, the contact-centre roles between
        // user and administrator, and the database administrator above all.
        Default = DefaultUser,
        User = DefaultUser,
        USER = DefaultUser,
        AUTHORIZED = DefaultUser,
        General = DefaultUser,
        Agent = 10,
        Operator = 20,
        Supervisor = 50,
        ALAdmin = Administrator,
        SUPER_ADMINISTRATOR = Administrator,
        CRIT = Administrator,
        MsSql = 1000
    }
}
