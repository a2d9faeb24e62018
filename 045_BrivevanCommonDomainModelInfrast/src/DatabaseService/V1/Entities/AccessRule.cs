/*
 * Carries thirteen independent nullable boolean flags as a serializable data contract, with no
 * logic linking one flag to another. Each flag has three states: null means unset and is left out
 * of the serialized output, because every member uses EmitDefaultValue = false, while true and
 * false are both written. Any combination of values can be represented.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Brivevan.Common.Domain.Model.Business;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
   [DataContract]
   public class AccessRule
   {
      /// <summary>
      /// Nullable rather than plain bool so that an explicit false still serializes; a plain bool
      /// with EmitDefaultValue = false would drop false as its default, and a reader could not tell
      /// it from unset.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? Visible { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? Presence { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? CalendarDetails { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? Absence { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? CalendarFreeBusy { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? Pick { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? Forward { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? CallInfoExternal { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? CallInfoInternal { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? Supervisor { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? Activity { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? DirectoryManagement { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? DirectoryManagementCustom { get; set; }
   }
}
