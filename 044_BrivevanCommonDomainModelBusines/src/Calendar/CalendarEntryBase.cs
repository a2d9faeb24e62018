/*
 * Serializable calendar entry with a required subject, start time and end time, and an optional
 * location that defaults to null.
 */
namespace Brivevan.Common.Domain.Model.Business.Calendar
{
  using System;
  using System.ComponentModel;
  using System.Runtime.Serialization;

  [DataContract]
  public class CalendarEntryBase
  {
    [DataMember(IsRequired = true)]
    public string Subject { get; set; }
    [DataMember]
    [DefaultValue(null)]
    public string Location { get; set; }
    /// <summary>
    /// Nothing here checks that EndTime falls after StartTime.
    /// </summary>
    [DataMember(IsRequired = true)]
    public DateTime StartTime { get; set; }
    [DataMember(IsRequired = true)]
    public DateTime EndTime { get; set; }
  }
}
