/*
 * Reads the appointmentCategory configuration group on first use and keeps it in a static field;
 * later calls return that same object whatever reader is passed.
 */
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Mod.Calendar
{
    public static class Extension
    {
        private static ConfSectionGroup<AppointmentCategory> appointmentcategorysection = null;
        public static ConfSectionGroup<AppointmentCategory> GetAppointmentCategoryConfig(this ConfReader reader)
        {
            if (appointmentcategorysection == null)
            {
                appointmentcategorysection = reader.ReadGroup<AppointmentCategory>("appointmentCategory");
            }
            return appointmentcategorysection;
        }
    }
}
