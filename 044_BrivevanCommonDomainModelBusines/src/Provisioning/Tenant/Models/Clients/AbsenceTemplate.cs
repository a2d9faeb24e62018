/*
 * Absence template data for clients: a language value type with a shared, case-insensitive
 * catalogue of supported languages, and a template class with a shared catalogue of built-in
 * templates that take their language from that catalogue. The template list reads
 * AbsenceTemplateLanguage.LanguageList during its own static initialization, so the language
 * struct's statics are set up first. A code missing from LanguageList would throw
 * KeyNotFoundException there and make the template type fail to load. Both catalogues are public
 * static fields that are not readonly, so every caller shares and can change one set of entries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    /// <summary>
    /// Being a struct, each template's Language holds its own copy of Name and Description, so
    /// replacing a LanguageList entry later does not change templates that already took the old
    /// value.
    /// </summary>
    [DataContract]
    public struct AbsenceTemplateLanguage
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }

        // Predefined language values
        public static AbsenceTemplateLanguage Unknown = new AbsenceTemplateLanguage { Name = "unknown", Description = "-" };
        /// <summary>
        /// Neither Unknown nor All is an entry of LanguageList, so looking up their Name there
        /// finds nothing; they are reached only through these fields, which any caller can reassign
        /// for every later reader.
        /// </summary>
        public static AbsenceTemplateLanguage All = new AbsenceTemplateLanguage { Name = "", Description = "All" };

        // All supported languages.
        public static ConcurrentDictionary<string, AbsenceTemplateLanguage> LanguageList =
            new ConcurrentDictionary<string, AbsenceTemplateLanguage>(new Dictionary<string, AbsenceTemplateLanguage> {
                { "be", new AbsenceTemplateLanguage { Name = "be", Description = "Belarusian" } },
                { "bg", new AbsenceTemplateLanguage { Name = "bg", Description = "Bulgarian" } },
                { "cs", new AbsenceTemplateLanguage { Name = "cs", Description = "Czech" } },
                { "da", new AbsenceTemplateLanguage { Name = "da", Description = "Danish" } },
                { "nl", new AbsenceTemplateLanguage { Name = "nl", Description = "Dutch" } },
                { "en", new AbsenceTemplateLanguage { Name = "en", Description = "English" } },
                { "et", new AbsenceTemplateLanguage { Name = "et", Description = "Estonian" } },
                { "fo", new AbsenceTemplateLanguage { Name = "fo", Description = "Faroese" } },
                { "fi", new AbsenceTemplateLanguage { Name = "fi", Description = "Finnish" } },
                { "fr", new AbsenceTemplateLanguage { Name = "fr", Description = "French" } },
                { "de", new AbsenceTemplateLanguage { Name = "de", Description = "German" } },
                { "is", new AbsenceTemplateLanguage { Name = "is", Description = "Icelandic" } },
                { "it", new AbsenceTemplateLanguage { Name = "it", Description = "Italian" } },
                { "kl", new AbsenceTemplateLanguage { Name = "kl", Description = "Kalaallisut/Greenlandic" } },
                { "lt", new AbsenceTemplateLanguage { Name = "lt", Description = "Lithuanian" } },
                { "no", new AbsenceTemplateLanguage { Name = "no", Description = "Norwegian" } },
                { "nn", new AbsenceTemplateLanguage { Name = "nn", Description = "Norwegian/Nynorsk" } },
                { "pl", new AbsenceTemplateLanguage { Name = "pl", Description = "Polish" } },
                { "pt", new AbsenceTemplateLanguage { Name = "pt", Description = "Portuguese" } },
                { "ru", new AbsenceTemplateLanguage { Name = "ru", Description = "Russian" } },
                { "es", new AbsenceTemplateLanguage { Name = "es", Description = "Spanish/Castilian" } },
                { "sv", new AbsenceTemplateLanguage { Name = "sv", Description = "Swedish" } },
                { "hr", new AbsenceTemplateLanguage { Name = "hr", Description = "Croatian" } },
                { "tr", new AbsenceTemplateLanguage { Name = "tr", Description = "Turkish" } },
                { "sr", new AbsenceTemplateLanguage { Name = "sr", Description = "Serbian" } },
                { "ga", new AbsenceTemplateLanguage { Name = "ga", Description = "Georgian" } },
            }, System.StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Members marked EmitDefaultValue = false are left out of the serialized form when they hold
    /// their default, so a template with only Id set serializes to just its Id. IsDefault is
    /// nullable, so null is dropped while false is still written.
    /// </summary>
    [DataContract]
    public class AbsenceTemplate
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool? IsDefault { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Subject { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Category { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public AbsenceTemplateLanguage Language { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Forwarding { get; set; }
        /// <summary>
        /// StartTime and Duration use null for not set, and null is omitted; TimeSpan.Zero is a
        /// real value and is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? StartTime { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? Duration { get; set; }

        public AbsenceTemplate() { }


        /// <summary>
        /// Built-in templates keyed by their Id and matched case-insensitively, so "sick" and
        /// "SICK" both find the Sick entry. Entries come in Danish and English pairs that share a
        /// Category: Syg and Sick are both Sick, and Ferie and Holiday are both Holiday, while the
        /// meeting and lunch entries have no Category. Every entry leaves Forwarding, StartTime and
        /// Duration null, so the 30 and 60 minute meeting entries differ only in Id and key. Two
        /// keys differing only in letter case would make the ConcurrentDictionary constructor throw
        /// and the type fail to initialize.
        /// </summary>
        public static ConcurrentDictionary<string, AbsenceTemplate> DefaultTemplateList =
            new ConcurrentDictionary<string, AbsenceTemplate>(new Dictionary<string, AbsenceTemplate> {
                // Add default abscense presences translations
                { "Syg", new AbsenceTemplate { Id = "Syg", Subject = "Syg", Category = "Sick", Language = AbsenceTemplateLanguage.LanguageList["da"], Forwarding = null, StartTime = null, Duration = null } },
                { "Sick", new AbsenceTemplate { Id = "Sick", Subject = "Sick", Category = "Sick", Language = AbsenceTemplateLanguage.LanguageList["en"], Forwarding = null, StartTime = null, Duration = null } },
                { "Ferie", new AbsenceTemplate { Id = "Ferie", Subject = "Ferie", Category = "Holiday", Language = AbsenceTemplateLanguage.LanguageList["da"], Forwarding = null, StartTime = null, Duration = null } },
                { "Holiday", new AbsenceTemplate { Id = "Holiday", Subject = "Holiday", Category = "Holiday", Language = AbsenceTemplateLanguage.LanguageList["en"], Forwarding = null, StartTime = null, Duration = null } },
                { "Møde - 30 min", new AbsenceTemplate { Id = "Møde - 30 min", Subject = "Møde", Category = null, Language = AbsenceTemplateLanguage.LanguageList["da"], Forwarding = null, StartTime = null, Duration = null } },
                { "Meeting - 30 min", new AbsenceTemplate { Id = "Meeting - 30 min", Subject = "Meeting", Category = null, Language = AbsenceTemplateLanguage.LanguageList["en"], Forwarding = null, StartTime = null, Duration = null } },
                { "Møde - 60 min", new AbsenceTemplate { Id = "Møde - 60 min", Subject = "Møde", Category = null, Language = AbsenceTemplateLanguage.LanguageList["da"], Forwarding = null, StartTime = null, Duration = null } },
                { "Meeting - 60 min", new AbsenceTemplate { Id = "Meeting - 60 min", Subject = "Meeting", Category = null, Language = AbsenceTemplateLanguage.LanguageList["en"], Forwarding = null, StartTime = null, Duration = null } },
                { "Frokost", new AbsenceTemplate { Id = "Frokost", Subject = "Frokost", Category = null, Language = AbsenceTemplateLanguage.LanguageList["da"], Forwarding = null, StartTime = null, Duration = null } },
                { "Lunch", new AbsenceTemplate { Id = "Lunch", Subject = "Lunch", Category = null, Language = AbsenceTemplateLanguage.LanguageList["en"], Forwarding = null, StartTime = null, Duration = null } }
            }, System.StringComparer.OrdinalIgnoreCase);
    }
}
