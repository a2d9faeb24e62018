using System.Data;
using System.Data.SqlClient;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public partial class SQLGlobalSettings
    {
        /// <summary>
        /// Reads the switch and softphone globals for the user, like the phone settings read
        /// theirs (a stored procedure keyed by the user's dn). Returns false, and leaves the cached
        /// globals unchanged, when the connection is not open or no row comes back.
        /// </summary>
        private bool ReadGlobals(Brivevan.Cs.Mod.User.User user)
        {
            if (!sqlhandler.IsOpen)
            {
                return false;
            }

            SqlCommand cmd = new SqlCommand("switch_zydesk_globals");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new SqlParameter("@p_usr_dn", user.Dn));
            Globals[] result = sqlhandler.Request<Globals>(cmd, ParseGlobals);
            if (result == null || result.Length == 0)
            {
                return false;
            }

            // Only the first row is kept.
            globals = result[0];
            return true;
        }
    }
}
