/*
 * Describes an announcement with per-language files, while AnnouncementFile carries file details
 * such as size, dates and a volume percentage. Language equality ignores the case of Name.
 * GetLanguage uses the same lowercase comparison to pick one entry from Languages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Audio
{
    [DataContract]
    public class Announcement
    {
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Category { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Language> Languages { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public AnnouncementFile File { get; set; }

        [DataMember]
        public AnnouncementType Type
        {
            get; set;
        }

        /// <summary>
        /// Lowercases both sides, so "EN" matches a Language named "en". It returns null when
        /// nothing matches, and SingleOrDefault throws InvalidOperationException when two entries
        /// match. It expects Languages and every Name to be non-null.
        /// </summary>
        public Language GetLanguage(string language)
        {
            return Languages.SingleOrDefault(l => l.Name.ToLower() == language.ToLower());
        }
    }

    [DataContract]
    public class Language
    {
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public AnnouncementFile File { get; set; }

        /// <summary>
        /// Hashes the lowercased Name so that names differing only in case hash alike, matching
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.ToLower().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The as-cast makes null and non-Language objects unequal, and unlike Cluster it lets
            // subclasses of Language compare equal.
            if (obj as Language == null)
            {
                return false;
            }

            return (obj as Language).Name.ToLower() == Name.ToLower();
        }
    }

    [DataContract]
    public class AnnouncementFile
    {
        [DataMember(EmitDefaultValue = false)]
        public string FileName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Comment { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime? UploadDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public uint? SizeInBytes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string User { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public uint? VolumeFactorPct { get; set; }
    }
}
