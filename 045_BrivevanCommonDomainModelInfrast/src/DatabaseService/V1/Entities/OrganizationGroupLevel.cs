/*
 * Holds a numeric Level together with a Dn and a display name as a serializable record.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
   [DataContract]
   public class OrganizationGroupLevel
   {
      /// <summary>
      /// Level is not nullable, so EmitDefaultValue = false leaves a Level of 0 out of the output.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long Level { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Dn { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string DisplayName { get; set; }
   }
}
