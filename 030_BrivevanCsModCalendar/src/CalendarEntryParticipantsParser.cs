using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Calendar
{
    /// <summary>
    /// Reads the participants of an appointment from entry_participant, by the span id of one of
    /// its occurrences. A participant stored without a name gets the directory's display name.
    /// </summary>
    public class CalendarEntryParticipantsParser
    {
        private readonly UserBaseProvider userBaseProvider;

        public CalendarEntryParticipantsParser(UserBaseProvider userBaseProvider)
        {
            this.userBaseProvider = userBaseProvider;
        }

        public SqlCommand SelectEntryParticipants(int spanId)
        {
            SqlCommand cmd = new SqlCommand("SELECT p.dn, p.display_name FROM entry_participant p INNER JOIN entry_span s ON s.entry_id = p.entry_id WHERE s.span_id = @span_id");
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@span_id", spanId);
            return cmd;
        }

        public CalendarEntryParticipant ParseEntryParticipant(DbDataReader reader)
        {
            string dn = reader.IsDBNull(0) ? string.Empty : reader.GetString(0);
            string name = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
            if (string.IsNullOrEmpty(name) && userBaseProvider != null)
            {
                UserBase user = userBaseProvider.GetUserBaseFromDn(dn);
                if (!user.IsEmpty)
                    name = user.DisplayName;
            }
            return new CalendarEntryParticipant(dn, string.IsNullOrEmpty(name) ? dn : name);
        }
    }
}
