using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    /// <summary>
    /// Generate General Settings
    /// </summary>
    [DataContract]
    public class DirectorySyncGeneralSettings
    {
        /// <summary>
        /// Gets or sets the Server address.
        /// </summary>
        [DataMember]
        public string Host { get; set; }
        /// <summary>
        /// Gets or sets the Server Port.
        /// </summary>
        [DataMember]
        public int? Port { get; set; }        
        /// <summary>
        /// Gets or sets the CVS EncodingPage .
        /// </summary>
        [DataMember]
        public string CsvCodePage { get; set; }
        /// <summary>
        /// Gets or sets only if external CSV-Files in Domain Controller file in Sysvol folder.
        /// </summary>
        [DataMember]
        public string CsvImportUser { get; set; }
        /// <summary>
        /// Gets or sets only if external CSV-Files in Domain Controller file in Sysvol folder.
        /// </summary>
        [DataMember]
        public string CsvImportUserPassword { get; set; }

        /// <summary>
        /// This list is cached lazily and shared across all callers, with no locking.
        /// </summary>
        private static List<DirectorySyncCvsEncoding> _CvsEncodings; 

        /// <summary>
        /// Get cvs encodingpages to know what  files contains.
        /// </summary>
        /// <returns></returns>
        public static List<DirectorySyncCvsEncoding> GetCvsEncodings()
        {
            // Concurrent first calls may each build a list, and the last one assigned wins.
            if (_CvsEncodings == null)
            {
                // The last entry has an empty key and stands for a choice outside the listed
                // encodings.
                _CvsEncodings = new List<DirectorySyncCvsEncoding>(new[]
                {
                    new DirectorySyncCvsEncoding()
                    {
                        // Key and Name are the same for each named encoding, and only the final
                        // entry has a separate display name.
                        Key = "Windows-1252",
                        Name = "Windows-1252"
                    },
                    new DirectorySyncCvsEncoding()
                    {
                        Key = "UTF-8",
                        Name = "UTF-8"
                    },
                    new DirectorySyncCvsEncoding()
                    {
                        Key = "UTF-16",
                        Name = "UTF-16"
                    },
                    new DirectorySyncCvsEncoding()
                    {
                        Key = "ISO-8859-1",
                        Name = "ISO-8859-1"
                    },
                    new DirectorySyncCvsEncoding()
                    {
                        Key = "",
                        Name = "- other -"
                    }
                });
            }

            // Callers get the shared instance, so changing the returned list changes it for every
            // later caller.
            return _CvsEncodings;
        }
    }
}
