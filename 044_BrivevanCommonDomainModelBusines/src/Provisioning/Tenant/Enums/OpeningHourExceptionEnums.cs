
/*
 * Holds the Recurrence enum inside an abstract class. Once has the value 0, so it is the enum's
 * default.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums
{
    public abstract class OpeningHourExceptionEnums
    {
        public enum Recurrence
        {
            Once = 0,

            Weekly = 1,

            Yearly = 2
        }
    }
}
