namespace Brivevan.Cs.Mod.Calendar
{
    /// <summary>
    /// The keys of an "appointmentCategory" section of the central configuration: one section
    /// per appointment category.
    /// </summary>
    public enum AppointmentCategory
    {
        Id,
        IsDefault,
        Identifier,
        Description,
        ColorBackground,
        ColorText,
        Type,
        Language
    }
}
