/*
 * Small value types that wrap SQL Server connection-string parts. DataSource can also split a
 * "host,port" data source into its host and port.
 */
using System;
using System.Data.SqlClient;
using System.Timers;
namespace Brivevan.Cs.Lib.Data.Sql
{
    public struct DataSource
    {
        #region Constants
        const string logId = "DataSource";
        #endregion
        #region Variables
        string value;
        #endregion
        #region Properties
        public string Value { get { return value; } }
        #endregion
        #region Constructors
        public DataSource(string value)
        {
            this.value = value;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns false only for null or empty input. "srv,1433" gives "srv" and 1433. "srv" or a
        /// port that does not parse gives port 0. ",1433" has its comma at index 0, so it is not
        /// split and the whole text becomes the host.
        /// </summary>
        public bool ConvertToHostAndPort(out string host, out int port)
        {
            if (string.IsNullOrEmpty(value))
            {
                host = "";
                port = 0;
                return false;
            }
            else
            {
                int seperator = value.IndexOf(",");
                if (seperator > 0)
                {
                    host = value.Substring(0, seperator);
                    seperator++;
                    if (!int.TryParse((value.Substring(seperator, value.Length - seperator)), out port))
                    {
                        port = 0;
                    }
                }
                else
                {
                    host = value;
                    port = 0;
                }
                return true;
            }
        }
        #endregion
    }

    public struct InitialCatalog
    {
        string value;
        public string Value { get { return value; } }
        public InitialCatalog(string value)
        {
            this.value = value;
        }
    }
}
