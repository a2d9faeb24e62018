/*
 * Appointment category data for clients. AppointmentCategory holds a category's identifier,
 * description, colours, type and language. Its language is an AppointmentCategoryLanguage value
 * taken from the shared catalogue or from the predefined Unknown and All values. The catalogue is
 * a public static ConcurrentDictionary keyed case-insensitively, so "DE" and "de" find the same
 * entry, and every caller shares its contents.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    /// <summary>
    /// As a struct, a Language value stored on a category is its own copy, so replacing a catalogue
    /// entry later leaves categories that already hold the old value unchanged.
    /// </summary>
    [DataContract]
    public struct AppointmentCategoryLanguage
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }

        // Predefined language values
        public static AppointmentCategoryLanguage Unknown = new AppointmentCategoryLanguage { Name = "unknown", Description = "-" };
        /// <summary>
        /// Unknown and All have no entry in LanguageList and are reached only through these fields,
        /// which, being mutable statics, any caller can reassign for every later reader.
        /// </summary>
        public static AppointmentCategoryLanguage All = new AppointmentCategoryLanguage { Name = "", Description = "All" };

        // All supported languages.
        public static ConcurrentDictionary<string, AppointmentCategoryLanguage> LanguageList =
            new ConcurrentDictionary<string, AppointmentCategoryLanguage>(new Dictionary<string, AppointmentCategoryLanguage> {
                { "be", new AppointmentCategoryLanguage { Name = "be", Description = "Belarusian" } },
                { "bg", new AppointmentCategoryLanguage { Name = "bg", Description = "Bulgarian" } },
                { "cs", new AppointmentCategoryLanguage { Name = "cs", Description = "Czech" } },
                { "da", new AppointmentCategoryLanguage { Name = "da", Description = "Danish" } },
                { "nl", new AppointmentCategoryLanguage { Name = "nl", Description = "Dutch" } },
                { "en", new AppointmentCategoryLanguage { Name = "en", Description = "English" } },
                { "et", new AppointmentCategoryLanguage { Name = "et", Description = "Estonian" } },
                { "fo", new AppointmentCategoryLanguage { Name = "fo", Description = "Faroese" } },
                { "fi", new AppointmentCategoryLanguage { Name = "fi", Description = "Finnish" } },
                { "fr", new AppointmentCategoryLanguage { Name = "fr", Description = "French" } },
                { "de", new AppointmentCategoryLanguage { Name = "de", Description = "German" } },
                { "is", new AppointmentCategoryLanguage { Name = "is", Description = "Icelandic" } },
                { "it", new AppointmentCategoryLanguage { Name = "it", Description = "Italian" } },
                { "kl", new AppointmentCategoryLanguage { Name = "kl", Description = "Kalaallisut/Greenlandic" } },
                { "lt", new AppointmentCategoryLanguage { Name = "lt", Description = "Lithuanian" } },
                { "no", new AppointmentCategoryLanguage { Name = "no", Description = "Norwegian" } },
                { "nn", new AppointmentCategoryLanguage { Name = "nn", Description = "Norwegian/Nynorsk" } },
                { "pl", new AppointmentCategoryLanguage { Name = "pl", Description = "Polish" } },
                { "pt", new AppointmentCategoryLanguage { Name = "pt", Description = "Portuguese" } },
                { "ru", new AppointmentCategoryLanguage { Name = "ru", Description = "Russian" } },
                { "es", new AppointmentCategoryLanguage { Name = "es", Description = "Spanish/Castilian" } },
                { "sv", new AppointmentCategoryLanguage { Name = "sv", Description = "Swedish" } },
                { "hr", new AppointmentCategoryLanguage { Name = "hr", Description = "Croatian" } },
                { "tr", new AppointmentCategoryLanguage { Name = "tr", Description = "Turkish" } },
                { "sr", new AppointmentCategoryLanguage { Name = "sr", Description = "Serbian" } },
                { "ga", new AppointmentCategoryLanguage { Name = "ga", Description = "Georgian" } },
            }, System.StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Id and IsDefault are always written, with a false IsDefault included; the string members and
    /// Type are dropped when null.
    /// </summary>
    [DataContract]
    public class AppointmentCategory
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public bool IsDefault { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Identifier { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string ColorBackground { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string ColorText { get; set; }
        /// <summary>
        /// Type is a nullable enum, so null is omitted while the enum's zero member is still
        /// written, which keeps no type apart from the first member.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AppointmentCategoryType? Type { get; set; }
        /// <summary>
        /// Language is a non-nullable struct, so it always has a value; a category built without
        /// setting it carries a Language whose Name and Description are null, not the Unknown
        /// value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public AppointmentCategoryLanguage Language { get; set; }
        public AppointmentCategory() { }
    }
}
