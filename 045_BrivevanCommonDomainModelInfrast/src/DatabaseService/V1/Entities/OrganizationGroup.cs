/*
 * Carries one organization group entry as a data contract: its own Dn, display name and UserType,
 * its parent's Dn and display name, and a single nullable ChildCount rather than one count per
 * kind.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
   [DataContract]
   public class OrganizationGroup
   {
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      [StringLength(256)]
      public string ParentDn { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      [StringLength(256)]
      public string ParentDisplayName { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      [StringLength(256)]
      public string Dn { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      [StringLength(256)]
      public string DisplayName { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public UserType? Type { get; set; }
      /// <summary>
      /// Null means not counted and is omitted on serialization; a count of 0 is still written.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? ChildCount { get; set; }
   }
}
