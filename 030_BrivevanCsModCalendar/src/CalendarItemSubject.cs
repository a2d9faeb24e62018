/*
 * Immutable value that pairs a user id with an item subject; only the constructor sets the two
 * fields.
 */
namespace Brivevan.Cs.Mod.Calendar
{
    public struct CalendarItemSubject
    {
        public readonly int UserId;
        public readonly string Subject;

        public CalendarItemSubject(int userId, string subject)
        {
            UserId = userId;
            Subject = subject;
        }
    }
}
