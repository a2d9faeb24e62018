/*
 * Fills MiscData with the database version and the update path that the autoupdate classes read
 * later. PrepareAutoUpdate works only on an open connection: it reads version and revision of the
 * ZYDB row from database_info and takes the zyDeskUpdate entry of the interfaces configuration; on
 * a closed connection it returns false and changes nothing.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Misc;
using System.Data.Common;
using System.Collections.Generic;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    public class AutoupdatePrepare
    {
        public AutoupdatePrepare()
        {

        }

        /// <summary>
        /// Holds one version and revision pair; ToString joins them with a dot, so 2 and 107 give
        /// "2.107".
        /// </summary>
        private struct ZYDBVersion {
            private int version;

            public int Version {
                get { return version; }
            }
            private int revision;

            public int Revision {
                get { return revision; }
            }

            public ZYDBVersion(int version, int revision) { 
                this.version = version;
                this.revision = revision; }

            public override string ToString()
            {
                return version.ToString() + "." + revision.ToString();
            }
        }

        public bool PrepareAutoUpdate(MsSqlHandler sqlhandler, ConfReader confreader, MiscData mdata)
        {
            if (sqlhandler.IsOpen)
            {
                Statement statement = new Statement("SELECT version, revision FROM database_info WHERE application = 'ZYDB'");

                List<ZYDBVersion> zydbVersion = new List<ZYDBVersion>                    
                    (sqlhandler.Request<ZYDBVersion>(statement, delegate(DbDataReader reader) { return ParseToZYDBVersion((DbDataReader)reader); }));
                // Only the first returned row is used; with no row, AutoUpdate_Version_DB keeps
                // whatever value it already had.
                if (zydbVersion.Count > 0)
                {
                    mdata.AutoUpdate_Version_DB = zydbVersion[0].ToString();
                }
                var interfaces = confreader.GetInterfacesConfig();
                string path =
                    interfaces[ConfInterfaces.zyDeskUpdate];
                mdata.AutoUpdate_Path = path;
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Expects both columns as 32-bit integers, in the order of the SELECT.
        /// </summary>
        private ZYDBVersion ParseToZYDBVersion(DbDataReader reader)
        {
            ZYDBVersion version = new ZYDBVersion(reader.GetInt32(0), reader.GetInt32(1));
            return version;
        }

    }
}
