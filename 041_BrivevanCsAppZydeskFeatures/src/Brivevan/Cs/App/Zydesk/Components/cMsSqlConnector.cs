/*
 * Builds the MS SQL connector's host and port from ini and misc settings, with a tunnel, when the
 * misc data reports one, taking precedence over the ini DB_Server entry.
 */
namespace Brivevan.Cs.App.Zydesk.Components
{
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.Lib.Data.Sql;
    using Brivevan.Cs.Lib.Net.Sockets;
    using System;

    public class cMsSqlConnector : BackendComponent<MsSqlConnector>
    {
        public cMsSqlConnector()
        {
            RequirePreComponent<Ini.IniData, Ini.Components.cIniData>();
        }

        protected override void Init(out MsSqlConnector data)
        {
            var ini = GetArgument<Ini.IniData>();
            // Misc data is loaded here from ini.Misc_Path rather than declared as a pre-component.
            var m = new Misc.MiscData(ini.Misc_Path);

            string host;
            int port;
            if (m.UsingTunnel)
            {
                host = m.Tunneled_DBAdr;
                // Int32.Parse throws on a missing or non-numeric port, so Init fails instead of
                // picking a default.
                port = Int32.Parse(m.Tunneled_DBPort);
            }
            else
            {
                var ds = new DataSource(ini.DB_Server);

                // When DB_Server yields no separate port, the whole value is the host and port
                // 1433, SQL Server's default, is used.
                if (!ds.ConvertToHostAndPort(out host, out port))
                {
                    host = ds.Value;
                    port = 1433;
                }
            }

            data = new MsSqlConnector(
                new HostAddress(host),
                new HostPort(port));
        }
    }
}
