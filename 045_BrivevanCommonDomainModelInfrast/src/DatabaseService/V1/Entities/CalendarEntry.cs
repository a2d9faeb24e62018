/*
 * Describes one calendar item as a data contract in which several read-only members are recomputed
 * from stored ones on each read: EntryId and SpanId from Id, StartDateTime and EndDateTime from
 * From and To, Label from Layer, and Categories from Category. Callers must set the stored
 * members, because the derived ones have no setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.V1.Entities
{
   [DataContract]
   public class CalendarEntry
   {
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Id { get; set; }

      /// <summary>
      /// Converted from the string Id through the ToLong extension on every read, so the value
      /// always follows Id and nothing is cached.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? EntryId { get { return Id.ToLong(); } }
      /// <summary>
      /// Returns EntryId unchanged, so both members serialize the same number.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? SpanId { get { return this.EntryId; } }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? UserId { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string UserDn { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public DateTime? StartDateTime { get { return From; } }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public DateTime? EndDateTime { get { return To; } }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Category { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Subject { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Location { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Foreground { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public string Background { get; set; }

      /// <summary>
      /// Widens Layer from int to long and keeps null as null; for example, Layer 3 gives Label 3.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public long? Label { get { return Layer == null ? (long?)null : Layer.Value; } }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IsVacation { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IsAllDayEvent { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IsBookFreeTime { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IsAbsence { get; set; }

      /// <summary>
      /// Always false. The default of a bool? is null, not false, so this member is still written
      /// on every serialization.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public bool? IsTentative { get { return false; }}
      /// <summary>
      /// Builds a new one-element list on each read, so adding to it changes nothing, and a null
      /// Category yields a list holding one null.
      /// </summary>
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public List<string> Categories { get { return new List<string> { this.Category }; } }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public DateTime? From { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public DateTime? To { get; set; }

      /// <summary>
      /// IgnoreDataMember excludes these two values from serialization, so they exist only in
      /// memory on the instance that set them.
      /// </summary>
      [IgnoreDataMember]
      public DateTime OverlapsOutsideStartItem { get; set; }
      [IgnoreDataMember]
      public DateTime OverlapsOutsideEndItem { get; set; }

      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public int? Layer { get; set; }
      [DataMember(EmitDefaultValue = false)]
      [DefaultValue(null)]
      public int? LayerCount { get; set; }
   }
}
