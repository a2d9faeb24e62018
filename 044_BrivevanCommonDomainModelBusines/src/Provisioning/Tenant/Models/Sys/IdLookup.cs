/*
 * Serializable ID lookup configuration split into four optional sections: general settings, an
 * internal database source, an external provider source and number transformation rules. IdLookup
 * only groups them. Each section and every member inside it is nullable and omitted from
 * serialized output when null, so a stored configuration holds only what was set. The external
 * section repeats the internal database fields and adds provider credentials, service endpoints
 * and a CSV import description, in which each IdLookupCsvFieldMap ties a field to a column
 * position. Nothing in these classes validates or links the values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class IdLookup
    {
        /// <summary>
        /// A null section is left out entirely, which differs from a section that is present with
        /// all of its members null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupGeneralSettings? GeneralSettings { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupInternal? Internal { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupExternal? External { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupTransformationLogic? TransformationLogic { get; set; }
    }
    
    [DataContract]
    public class IdLookupGeneralSettings
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? ServiceUri { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? DefaultPriority { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupOrder? DefaultOrder { get; set; }
        
        /// <summary>
        /// CacheTimeout is a TimeSpan rather than a count of seconds, so its unit travels with the
        /// value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TimeSpan? CacheTimeout { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsSecureLookupEnabled { get; set; }
    }
    
    [DataContract]
    public class IdLookupInternal
    {
        /// <summary>
        /// These connection fields repeat the ones in IdLookupExternal with the same names and
        /// types, and a change to one class is not carried over to the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupDatabaseType? DatabaseType { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabaseHost { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? DatabaseHostPort { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabaseUserName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabasePassword { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabaseName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? Procedure { get; set; }
    }
    
    /// <summary>
    /// Field and CsvIndex are non-nullable and have no EmitDefaultValue setting, so both are always
    /// written; an entry whose index was never set serializes as 0.
    /// </summary>
    [DataContract]
    public class IdLookupCsvFieldMap
    {
        [DataMember]
        public IdLookupCsvField Field { get; set; }
        
        [DataMember]
        public int CsvIndex { get; set; }
    }
    
    [DataContract]
    public class IdLookupExternal
    {
        /// <summary>
        /// The database, provider, service and CSV members sit side by side with no checks between
        /// them, so the value of ProviderType does not stop unrelated members from being set.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupProviderType? ProviderType { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupDatabaseType? DatabaseType { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabaseHost { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? DatabaseHostPort { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabaseUserName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabasePassword { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DatabaseName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? Procedure { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? MarkedsDataUser { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? GeomaticKey { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? TDC118User { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? TDC118Password { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? ExternalInterfaceUri { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public IdLookupServiceType? ExternalServiceType { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? DefaultDirectoryId { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? CsvFileLocation { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? CsvFileLocationUserName { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? CsvFileLocationPassword { get; set; }
        
        /// <summary>
        /// A null list is omitted, but an empty list is not the default value and is still
        /// serialized. Nothing here rejects two maps with the same Field or the same CsvIndex.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<IdLookupCsvFieldMap>? CsvFieldMappings { get; set; }
    }
    
    [DataContract]
    public class IdLookupTransformationLogic
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsExactSearchEnabled { get; set; }
        
        /// <summary>
        /// The three regex members are stored only as text and are not compiled or checked here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? LocalNumberRegex { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? LocalNumberTransformRegex { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string? ExternalNumberTransformRegex { get; set; }
        
        /// <summary>
        /// As with the CSV maps, a null list is omitted and an empty list is written as an empty
        /// collection. Entries are strings, so a leading plus sign or zeros stay as given.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string>? CountryCode { get; set; }
    }
}
