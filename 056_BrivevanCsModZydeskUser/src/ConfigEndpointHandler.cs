/*
 * Loads the endpoint rows configured for one profile through ConfigEndpointParser and
 * MsSqlHandler, keeps those that pass SatisfiesOwner in a list, and answers ownership lookups from
 * that list. The Endpoints getter fills the list lazily on first read and marks it solved.
 * RemoveOwner and SetOwner write through stored procedures and clear the solved flag, so the next
 * read of Endpoints queries the database again. HasOwner and both GetOwner overloads read only
 * through Endpoints, so they trigger that reload when it is needed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ConfigEndpointHandler<T> : IEndpointHandler<T>
    {
        private static string logId = "ConfigEndpointHandler";

        private MsSqlHandler msSqlHandler;
        private ConfigEndpointParser<T> parser;
        private ProfileId profile_id;
        private AuthLevel authlevel;

        /// <summary>
        /// Result of the last load; it reflects the database only while endpointssolved is true.
        /// </summary>
        private List<Endpoint<T>> endpoints = new List<Endpoint<T>>();
        private bool endpointssolved = false;


        public ProfileId ProfileId { get { return this.profile_id; } }
        /// <summary>
        /// The profile id as text, the same value that CreateDefaultEndpoint and SetOwner(T,
        /// AuthLevel) use as owner.
        /// </summary>
        public string DefaultOwner { get { return this.profile_id.Value.ToString(); } }
        public AuthLevel AuthLevel { get { return this.authlevel; } }
        


        public IEnumerable<Endpoint<T>> Endpoints
        {
            get
            {
                // Queries only when the list is marked stale; otherwise the list built earlier is
                // returned as it is.
                if (endpointssolved == false)
                {
                    try
                    {
                        endpoints.Clear();
                        StringBuilder stringBuilder = new StringBuilder();
                        stringBuilder.AppendFormat("Loading endpoints (OwnAuthLevel = {0})", AuthLevel);
                        stringBuilder.AppendLine();
                        Statement statement = parser.SelectConfigEndpoints(profile_id);
                        // Each row becomes an Endpoint through parser.ParseEndpoint; rows rejected
                        // by SatisfiesOwner are neither kept nor logged.
                        foreach (Endpoint<T> endpoint in (msSqlHandler.Request<Endpoint<T>>(statement, parser.ParseEndpoint)))
                        {
                            if (SatisfiesOwner(endpoint))
                            {
                                endpoints.Add(endpoint);

                                stringBuilder.AppendFormat("    {0}/{1}/{2}", endpoint.EndpointId, endpoint.AuthLevel, endpoint.OwnerId);
                                stringBuilder.AppendLine();
                            }
                        }

                        Log.LogOkMiddleLevel(logId, stringBuilder.ToString());
                    }
                    finally
                    {
                        // Set in finally, so if the query throws, the flag is still set and later
                        // reads return the partial list without querying until RemoveOwner or
                        // SetOwner clears it.
                        endpointssolved = true;
                    }
                }

                return endpoints;
            }
        }

        public ConfigEndpointHandler(MsSqlHandler msSqlHandler, ConfigEndpointParser<T> parser, ProfileId profile_id, AuthLevel authlevel)
        {
            this.msSqlHandler = msSqlHandler;
            this.parser = parser;
            this.profile_id = profile_id;
            this.authlevel = authlevel;
        }

        /// <summary>
        /// At AuthLevel.Default only endpoints with OwnerId -1 qualify, which is the parser's value
        /// for a null or non-positive owner; at any other level the endpoint is accepted when its
        /// level differs from default(AuthLevel).
        /// </summary>
        private bool SatisfiesOwner(Endpoint<T> endpoint)
        {
            switch (endpoint.AuthLevel)
            {
                case AuthLevel.Default:
                    {
                        return endpoint.OwnerId == -1;
                    }
                default:
                    {
                        return endpoint.AuthLevel != default(AuthLevel);
                    }
            }
        }
     
        public bool HasOwner(T endpoint)
        {
            // Matches on EndpointId only, so an endpoint with any owner or level counts.
            foreach (Endpoint<T> _endpoint in Endpoints)
            {
                if (_endpoint.EndpointId.Equals(endpoint))
                {
                    return true;
                }
            }

            return false;
        }

        public Endpoint<T> CreateDefaultEndpoint(T endpointid, AuthLevel authlevel)
        {
            return new Endpoint<T>(endpointid, profile_id.Value, authlevel);
        }

        /// <summary>
        /// Flattens the Endpoint overload into text; on a miss ownerid is empty and authlevel is
        /// default(AuthLevel).
        /// </summary>
        public bool GetOwner(T endpoint, out string ownerid, out AuthLevel authlevel)
        {
            if (GetOwner(endpoint, out Endpoint<T> _endpoint))
            {
                ownerid = _endpoint.OwnerId.ToString();
                authlevel = _endpoint.AuthLevel;
                return true;
            }

            ownerid = string.Empty;
            authlevel = default(AuthLevel);
            return false;
        }

        public bool GetOwner(T endpoint, out Endpoint<T> result)
        {
            int _error = 0;
            result = null;
            // The first match is taken, and a later match with a higher AuthLevel replaces it. A
            // later match that does not outrank it but has OwnerId -1 is returned at once. For
            // example, with matches at level values 2, then 1 with owner 5, then 1 with owner -1:
            // the first is kept, the second is skipped, and the third is returned.
            foreach (Endpoint<T> _endpoint in Endpoints)
            {
                if (_endpoint.EndpointId.Equals(endpoint))
                {
                    if (result == null || _endpoint.AuthLevel > result.AuthLevel)
                    {
                        result = _endpoint;
                    }
                    else if (_endpoint.OwnerId == -1)
                    {
                        result = _endpoint;
                        return true;
                    }
                    else
                    {
                        _error += 1;
                    }
                }
            }
            return result != null;
        }

        public void RemoveOwner(Endpoint<T> result)
        {
            try
            {
                Statement statement = parser.DeleteConfigEndpoint(this.profile_id.Value, result);
                // The list is marked stale only when the procedure reports affected rows; zero
                // rows or an exception leaves the flag unchanged and logs a warning.
                if (this.msSqlHandler.Request(statement) > 0)
                {
                    endpointssolved = false;
                    return;
                }
            }
            catch (Exception exception)
            {
                Log.LogExceptionMiddleLevel(logId, "Could not Remove Owner", exception);
            }
            Log.LogWarningMiddleLevel(logId, "Could not Remove Owner");
        }

        public void SetOwner(T tendpoint, AuthLevel _authlevel)
        {
            SetOwner(new Endpoint<T>(tendpoint, this.profile_id.Value, _authlevel));
        }

        public void SetOwner(Endpoint<T> endpoint)
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                // The delete and the optional insert go out as one batch, so the old row is
                // removed before the new one is written; an endpoint that fails SatisfiesOwner is
                // only deleted.
                stringBuilder.AppendLine(parser.DeleteConfigEndpoint(this.profile_id.Value, endpoint).Value);
                // Marked stale before the request runs, so the next Endpoints read reloads even if
                // the write fails.
                endpointssolved = false;
                if (SatisfiesOwner(endpoint))
                {
                    stringBuilder.AppendLine(parser.InsertConfigEndpoint(this.profile_id.Value, endpoint).Value);
                }
                Statement statement = new Statement(stringBuilder);
                // Zero affected rows falls through to the warning, the same as an exception.
                if (this.msSqlHandler.Request(statement) > 0)
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                Log.LogExceptionMiddleLevel(logId, "Could not Set Owner", exception);
            }
            Log.LogWarningMiddleLevel(logId, "Could not set Owner");
        }
    }
}
