/*
 * Builds the stored-procedure calls that read, insert and delete endpoint rows, and turns result
 * rows back into Endpoint objects. Subclasses convert between the endpoint id type T and the
 * integer the database stores, and the conversion is used in both directions.
 * ConfigEndpointHandler uses these statements and passes a ParseEndpoint overload to
 * MsSqlHandler.Request.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public abstract class ConfigEndpointParser<T>
    {
        private const string logId = "ConfigEndpointParser";

        /// <summary>
        /// ParseToInt maps T to the stored integer for procedure arguments; ParseToT maps a column
        /// value back and is also called with -1 to make a placeholder id.
        /// </summary>
        protected abstract int ParseToInt(T t);
        protected abstract T ParseToT(int i);

        /// <summary>
        /// Selects config endpoints, based on the user's profile
        /// </summary>
        public Statement SelectConfigEndpoints(ProfileId profile_id)
        {
            return MsSqlHandler.CreateEXEC("zydesk_config_endpoints_get").Arg("pid", profile_id.Value).ToStatement();
        }

        public Statement InsertConfigEndpoint(int this_profile_id, Endpoint<T> endpoint)
        {
            // Insert and delete pass the same four arguments, so a delete targets the row that an
            // identical insert would create; AuthLevel is sent as its integer value.
            return MsSqlHandler.CreateEXEC("zydesk_config_endpoints_ins")
                .Arg("pid", this_profile_id)
                .Arg("owner_pid", endpoint.OwnerId)
                .Arg("endpoint_id", ParseToInt(endpoint.EndpointId))
                .Arg("endpoint_authlevel", (Int32)endpoint.AuthLevel)
                .ToStatement();
        }

        public Statement DeleteConfigEndpoint(int this_profile_id, Endpoint<T> endpoint)
        {
            return MsSqlHandler.CreateEXEC("zydesk_config_endpoints_del")
                .Arg("pid", this_profile_id)
                .Arg("owner_pid", endpoint.OwnerId)
                .Arg("endpoint_id", ParseToInt(endpoint.EndpointId))
                .Arg("endpoint_authlevel", (Int32)endpoint.AuthLevel)
                .ToStatement();
        }

        public virtual Endpoint<T> ParseEndpoint(DbDataReader reader) // Can't be abstract, because then the signature isn't correct
        {
            // Each column is read in its own try, so a bad column is logged and keeps its default
            // while the others are still read: owner -1, id ParseToT(-1) and level
            // default(AuthLevel).
            object value = -1;
            int ownerid = -1;
            T endpointId = ParseToT(-1);
            AuthLevel authlevel = default(AuthLevel);
            try
            {
                value = reader.GetValue(0);
                int parsedOwnerId;
                if ((value is DBNull) == false)
                {
                    // The owner is parsed from its text form; null, zero or negative values all
                    // end up as -1, so 42 stays 42 and 0 becomes -1.
                    parsedOwnerId = int.Parse(value.ToString());
                    if (parsedOwnerId > 0)
                        ownerid = parsedOwnerId;
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, String.Format("ParseEndpoint, owner_id: {0}, error: ", value), e);
            }

            try
            {
                value = reader.GetValue(1);
                // value holds the raw column so that the catch can log it if the conversion fails.
                endpointId = ParseToT(reader.GetInt32(1));
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, String.Format("ParseEndpoint, endpoint_id: {0},  error: ", value), e);
            }

            try
            {
                value = reader.GetValue(2);
                authlevel = (AuthLevel)reader.GetInt32(2);
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, String.Format("ParseEndpoint, authlevel: {0},  error: ", value), e);
            }
            return new Endpoint<T>(endpointId, ownerid, authlevel);
        }

        /// <summary>
        /// Uses the same column layout as the DbDataReader overload but has no try blocks, so any
        /// read or cast failure goes to the caller.
        /// </summary>
        public virtual Endpoint<T> ParseEndpoint(SQLiteDataReader reader)
        {
            int ownerid = -1;
            if ((reader.GetValue(0) is System.DBNull) == false)
                if (reader.GetInt32(0) > 0)
                    ownerid = reader.GetInt32(0);
            T endpointId = ParseToT(reader.GetInt32(1));
            AuthLevel authlevel = (AuthLevel)reader.GetInt32(2);
            return new Endpoint<T>(endpointId, ownerid, authlevel);
        }


    }
}
