/*
 * Pairs an entry's Dn, display name and UserType with the same three values for its parent, and
 * adds one nullable count for each kind of child below it. Every member is optional, and null
 * members are omitted when serialized.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
   [DataContract]
   public class Memberships
   {
      /// <summary>
      /// StringLength(256) is a DataAnnotations rule that is checked only when a validator runs;
      /// the setter itself accepts longer strings, so code that skips validation must keep to the
      /// 256-character limit itself.
      /// </summary>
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
      public UserType? ParentType { get; set; }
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
      /// The counts are nullable so that an uncounted kind, left null and omitted, differs from a
      /// counted zero, which is written because the default of a long? is null.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? PersonChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? ResourceChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? GroupChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? RoomChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? HuntGroupChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? OrganizationGroupChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? ZyCallQueueChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? ContactChildCount { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? RoutePointChildCount { get; set; }
   }
}
