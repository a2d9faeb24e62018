/*
 * Activity template data for clients. An ActivityTemplate carries its busy state, optional
 * duration, forwarding target and icon, plus a list of per-language translations. Each translation
 * points back to its template through ActivityTemplateId and names its language with an
 * ActivityTemplateLanguage value. The language struct keeps a shared, case-insensitive catalogue
 * of supported codes that callers can use to fill a translation's Language. Forwarding and icon
 * are small id-based records held by reference.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    /// <summary>
    /// Unlike the absence and appointment-category language types, this one defines no Unknown or
    /// All values. LanguageList is its only shared source; it is keyed case-insensitively, so "EN"
    /// finds the "en" entry, and its indexer throws KeyNotFoundException for a code that is not
    /// listed.
    /// </summary>
    [DataContract]
    public struct ActivityTemplateLanguage
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }

        // All supported languages.
        public static ConcurrentDictionary<string, ActivityTemplateLanguage> LanguageList =
            new ConcurrentDictionary<string, ActivityTemplateLanguage>(new Dictionary<string, ActivityTemplateLanguage> {
                { "be", new ActivityTemplateLanguage { Name = "be", Description = "Belarusian" } },
                { "bg", new ActivityTemplateLanguage { Name = "bg", Description = "Bulgarian" } },
                { "cs", new ActivityTemplateLanguage { Name = "cs", Description = "Czech" } },
                { "da", new ActivityTemplateLanguage { Name = "da", Description = "Danish" } },
                { "nl", new ActivityTemplateLanguage { Name = "nl", Description = "Dutch" } },
                { "en", new ActivityTemplateLanguage { Name = "en", Description = "English" } },
                { "et", new ActivityTemplateLanguage { Name = "et", Description = "Estonian" } },
                { "fo", new ActivityTemplateLanguage { Name = "fo", Description = "Faroese" } },
                { "fi", new ActivityTemplateLanguage { Name = "fi", Description = "Finnish" } },
                { "fr", new ActivityTemplateLanguage { Name = "fr", Description = "French" } },
                { "de", new ActivityTemplateLanguage { Name = "de", Description = "German" } },
                { "is", new ActivityTemplateLanguage { Name = "is", Description = "Icelandic" } },
                { "it", new ActivityTemplateLanguage { Name = "it", Description = "Italian" } },
                { "kl", new ActivityTemplateLanguage { Name = "kl", Description = "Kalaallisut/Greenlandic" } },
                { "lt", new ActivityTemplateLanguage { Name = "lt", Description = "Lithuanian" } },
                { "no", new ActivityTemplateLanguage { Name = "no", Description = "Norwegian" } },
                { "nn", new ActivityTemplateLanguage { Name = "nn", Description = "Norwegian/Nynorsk" } },
                { "pl", new ActivityTemplateLanguage { Name = "pl", Description = "Polish" } },
                { "pt", new ActivityTemplateLanguage { Name = "pt", Description = "Portuguese" } },
                { "ru", new ActivityTemplateLanguage { Name = "ru", Description = "Russian" } },
                { "es", new ActivityTemplateLanguage { Name = "es", Description = "Spanish/Castilian" } },
                { "sv", new ActivityTemplateLanguage { Name = "sv", Description = "Swedish" } },
                { "hr", new ActivityTemplateLanguage { Name = "hr", Description = "Croatian" } },
                { "tr", new ActivityTemplateLanguage { Name = "tr", Description = "Turkish" } },
                { "sr", new ActivityTemplateLanguage { Name = "sr", Description = "Serbian" } },
                { "ga", new ActivityTemplateLanguage { Name = "ga", Description = "Georgian" } },
            }, System.StringComparer.OrdinalIgnoreCase);
    }

    [DataContract]
    public class ActivityTemplateForwarding
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }

        public ActivityTemplateForwarding() { }
    }

    [DataContract]
    public class ActivityTemplateIcon
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Label { get; set; }

        public ActivityTemplateIcon() { }
    }

    [DataContract]
    public class ActivityTemplateTranslation
    {
        /// <summary>
        /// An ActivityTemplateId of 0 is the int default and is left out of the serialized form; a
        /// reader that gets no value also ends up with 0, so 0 and absent cannot be told apart.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int ActivityTemplateId { get; set; }
        [DataMember]
        public ActivityTemplateLanguage Language { get; set; }
        [DataMember]
        public string Translation { get; set; }

        public ActivityTemplateTranslation() { }
    }

    [DataContract]
    public class ActivityTemplate
    {
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// Duration is omitted when null, but TimeSpan.Zero is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? Duration { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ActivityTemplateForwarding Forwarding { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ActivityTemplateIcon Icon { get; set; }
        /// <summary>
        /// The enum's default is unknown (0), so a template whose state is unknown has this member
        /// omitted and reads back as unknown; every other state is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ActivityBusyStates BusyState { get; set; }
        /// <summary>
        /// IsEnabled and IsAllLanguageEnabled have no EmitDefaultValue setting, so false is always
        /// written.
        /// </summary>
        [DataMember]
        public bool IsEnabled { get; set; }
        [DataMember]
        public bool IsAllLanguageEnabled { get; set; }
        /// <summary>
        /// Translations is omitted only when null; an empty list is still written, so null and
        /// empty stay distinct when serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<ActivityTemplateTranslation> Translations { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string FixedNumber { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }
        public ActivityTemplate() { }
    }
}
