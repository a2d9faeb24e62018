/*
 * Reads the database version and the update location into the shared MiscData during login, for
 * later update steps to use. Init does its work only when the SQL handler reports an open
 * connection. It queries the version and revision rows, formats the first one as
 * "version.revision" and stores it, then copies the update entry of the interfaces configuration
 * into MiscData as the update path. With a closed connection neither value is written.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Components
{
    public class cAutoupdatePrepare : LoginComponent<cAutoupdatePrepare>
    {

        public cAutoupdatePrepare()
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();

            RequirePreComponent<MiscData, cMiscData>();
            RequireBackendComponent<ConfReader, Features.Configuration.Components.cConfReader>();
        }

        /// <summary>
        /// Holds one row of the version query; ToString joins the two numbers, so version 5 and
        /// revision 2 give "5.2".
        /// </summary>
        struct ZYDBVersion
        {
            int version;
            int revision;
            public ZYDBVersion(int version, int revision)
            {
                this.version = version;
                this.revision = revision;
            }

            public int Version
            {
                get { return version; }
            }
            public int Revision
            {
                get { return revision; }
            }
            public override string ToString()
            {
                return version + "." + revision;
            }
        }

        protected override void Init(out cAutoupdatePrepare data)
        {
            data = this;

            MsSqlHandler msqlhandler = GetArgument<MsSqlHandler>();
            MiscData miscdata = GetArgument<MiscData>();

            if (msqlhandler.IsOpen)
            {
                Statement select = new Statement("SELECT version, revision FROM database_info WHERE application = 'ZYDB'");
                // ParseToZYDBVersion turns each result row into a ZYDBVersion, and the list is
                // built so its Count and first element can be read.
                List<ZYDBVersion> versions = new List<ZYDBVersion>(msqlhandler.Request<ZYDBVersion>(select, ParseToZYDBVersion));
                // With no matching row the stored DB version is left as it was; with several rows
                // only the first one is used.
                if (versions.Count > 0)
                {
                    miscdata.AutoUpdate_Version_DB = versions[0].ToString();
                }
                string path = GetArgument<ConfReader>().GetInterfacesConfig()[ConfInterfaces.zyDeskUpdate];

                miscdata.AutoUpdate_Path = path;
            }
        }

        /// <summary>
        /// Reads columns by position, so the SELECT must keep version first and revision second,
        /// and both must be readable by GetInt32.
        /// </summary>
        private ZYDBVersion ParseToZYDBVersion(DbDataReader reader)
        {
            return new ZYDBVersion(reader.GetInt32(0), reader.GetInt32(1));
        }
    }
}
