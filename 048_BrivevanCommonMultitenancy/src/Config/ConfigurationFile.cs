/*
 * Loads the SQL settings through SqlConfigReader, then walks the same XML file and gathers each
 * element's text into a case-insensitive name-to-value map. The two-argument constructor runs this
 * reading first and then replaces the SQL settings with the ones it is given.
 */
using System.Collections.Generic;
using System.Xml;
using Brivevan.Common.Multitenancy.Db;

namespace Brivevan.Common.Multitenancy.Config
{
    public class ConfigurationFile
    {
        public string ConfigurationFilePath { get; }
        public SqlConfig SqlConfiguration { get; }
        public Dictionary<string, string> AdditionalConfigurations { get; }

        internal ConfigurationFile(string configurationFilePath)
        {
            ConfigurationFilePath = configurationFilePath;
            // With case-insensitive keys, Timeout and TIMEOUT collide, and Add throws
            // ArgumentException on such a duplicate.
            AdditionalConfigurations = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            if (SqlConfiguration == null)
            {
                SqlConfiguration = SqlConfigReader.ReadConfig(configurationFilePath);
            }

            using (XmlReader reader = XmlReader.Create(configurationFilePath))
            {
                reader.MoveToContent();
                string nodeName = null;
                string nodeValue = null;

                // MoveToContent has already placed the reader on the root element, so a do-while
                // handles that node before Read moves on.
                do
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            nodeName = reader.Name;
                            break;
                        case XmlNodeType.Text:
                            nodeValue = reader.Value;
                            break;
                        case XmlNodeType.EndElement:
                            // For <A><B>x</B></A>, B maps to x, while the closing A finds both
                            // fields reset and adds nothing. Whitespace and CDATA nodes are
                            // ignored.
                            if (!string.IsNullOrEmpty(nodeName) && !string.IsNullOrEmpty(nodeValue))
                            {
                                AdditionalConfigurations.Add(nodeName, nodeValue);
                            }
                            nodeName = null;
                            nodeValue = null;
                            break;
                    }
                } while (reader.Read());
            }
        }

        internal ConfigurationFile(SqlConfig sqlConfiguration, string configurationFilePath) : this(configurationFilePath)
        {
            SqlConfiguration = sqlConfiguration;
        }
    }
}
