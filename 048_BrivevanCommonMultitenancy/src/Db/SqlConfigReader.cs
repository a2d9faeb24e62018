using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Brivevan.Common.Multitenancy.Db
{
    /// <summary>
    /// Reads the database login from config.xml: the elements SqlServerAddress, SqlUserName,
    /// SqlPassword (Base64, as in the environment variables) and SqlDatabase, at any depth.
    /// </summary>
    internal static class SqlConfigReader
    {
        internal static SqlConfig ReadConfig(string path)
        {
            var document = XDocument.Load(path);
            string Read(string name) => document.Descendants().FirstOrDefault(x => string.Equals(x.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))?.Value;

            var password = Read("SqlPassword");
            if (!string.IsNullOrEmpty(password))
            {
                password = Encoding.UTF8.GetString(Convert.FromBase64String(password));
            }
            return new SqlConfig(Read("SqlServerAddress"), Read("SqlUserName"), password, Read("SqlDatabase"), path);
        }
    }
}
