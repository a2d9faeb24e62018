/*
 * Represents one calendar item with identifiers, owner fields, two separate pairs of start and end
 * times, layer position, display colors, category data and several kind flags. Two DateTime
 * helpers marked IgnoreDataMember live only in memory and never travel in the serialized form.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class CalendarEntry
	{
		/// <summary>
		/// These helpers are non-nullable, so a new or deserialized entry holds DateTime.MinValue
		/// in them until code sets them; the serializer never fills them.
		/// </summary>
		[IgnoreDataMember()]
		public DateTime OverlapsOutsideStartItem { get; set; }
		
		[IgnoreDataMember()]
		public DateTime OverlapsOutsideEndItem { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public string Id { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public string DN { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public string Category { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public string Foreground { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public string Background { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public bool? IsVacation { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public bool? IsAllDayEvent { get; set; }
		
		/// <summary>
		/// From/To and StartDateTime/EndDateTime are separate members; setting one pair does not
		/// update the other, so a reader must know which pair its producer fills.
		/// </summary>
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public DateTime? From { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public DateTime? To { get; set; }
		
		/// <summary>
		/// Layer and LayerCount are independent values; no check here keeps Layer below LayerCount.
		/// </summary>
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public int? Layer { get; set; }
		
		[DefaultValue(null)]
		[DataMember(EmitDefaultValue = false)]
		public int? LayerCount { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public long? EntryId { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public long? SpanId { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public long? UserId { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime? StartDateTime { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public DateTime? EndDateTime { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Subject { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public string Location { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public long? Label { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? IsBookFreeTime { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? IsAbsence { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? IsTentative { get; set; }
		
		/// <summary>
		/// Categories sits beside the single Category string with no link between them; a null list
		/// is omitted, an empty one is written.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public List<string> Categories { get; set; }
	}
}
