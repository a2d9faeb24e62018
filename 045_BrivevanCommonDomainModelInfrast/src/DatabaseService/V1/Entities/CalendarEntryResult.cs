/*
 * Holds three optional strings, Dn, Name and Status, and each one is left out of the serialized
 * output while null; no member depends on another.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
   [DataContract]
   public class CalendarEntryResult
   {
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Dn { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]

      public string Name { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Status { get; set; }
   }
}
