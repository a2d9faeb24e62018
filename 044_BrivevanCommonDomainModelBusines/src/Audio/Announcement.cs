namespace Brivevan.Common.Domain.Model.Business.Audio
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.Serialization;

  /// <summary>
  /// A recorded announcement with one file per language. Members left at their defaults are not
  /// written.
  /// </summary>
  [DataContract]
  public class Announcement
  {
    /// <summary>
    /// Unique name of the announcement
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public string Name { get; set; }

    /// <summary>
    /// Category is a unary set of tags that can be used to categorize an announcement. Some values are valid and constant;
    /// 
    /// 
    /// </summary>
    [DataMember(EmitDefaultValue  = false)]
    public string Category { get; set; }

    /// <summary>
    /// List of supported languages for this announcement
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public List<Language> Languages { get; set; }

    /// <summary>
    /// Announcement system file
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public AnnouncementFile File { get; set; }

    /// <summary>
    /// This member does not set EmitDefaultValue to false, so Type is always written, even at
    /// System (value 0).
    /// </summary>
    [DataMember]
    public AnnouncementType Type { get; set; }

    /// <summary>
    /// Matches the language name without regard to case, so "EN" finds "en". Returns null when
    /// nothing matches and throws when two entries match. Languages, language and each Name must be
    /// non-null.
    /// </summary>
    public Language GetLanguage(string language)
    {
      return Languages.SingleOrDefault(l => l.Name.ToLower() == language.ToLower());
    }
  }

  [DataContract]
  public class Language
  {
    /// <summary>
    /// Name of the language of the system announcement
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public string Name { get; set; }

    /// <summary>
    /// Announcement file meta data for the recording in this language
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public AnnouncementFile File { get; set; }

    public override int GetHashCode()
    {
      return this.Name.ToLower().GetHashCode();
    }

    /// <summary>
    /// Two languages are equal when their names match without regard to case, for example "Danish"
    /// and "danish". Returns false for null or for any other type.
    /// </summary>
    public override bool Equals(object obj)
    {
      Language that = obj as Language;
      if (that == null)
      {
        return false;
      }

      return that.Name.ToLower() == this.Name.ToLower();
    }
  }

  [DataContract]
  public enum AnnouncementType
  {
    [EnumMember]
    System,

    [EnumMember]
    Custom
  }

  /// <summary>
  /// Metadata for a stored announcement file. Null or default members are left out when serialized.
  /// </summary>
  [DataContract]
  public class AnnouncementFile
  {
    /// <summary>
    /// Filename of the system announcement
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public string FileName { get; set; }

    /// <summary>
    /// Optional comment; can be used for longer descriptions or remarks
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public string Comment { get; set; }

    /// <summary>
    /// The display name of the announcement file
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public string DisplayName { get; set; }

    /// <summary>
    /// The upload date of the announcement
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public DateTime? UploadDate { get; set; }

    /// <summary>
    /// The last modified date of the announcemend
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public DateTime? ModifiedDate { get; set; }

    /// <summary>
    /// Size in bytes
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public uint? SizeInBytes { get; set; }

    /// <summary>
    /// User of the announcement
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public string User { get; set; }

    /// <summary>
    /// Volume factor in percent
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public uint? VolumeFactorPct { get; set; }
  }

  /// <summary>
  /// Pairs a language with a number to dial in for recording; both members may be absent.
  /// </summary>
  [DataContract]
  public class VoiceRecordingDialIn
  {
    [DataMember(EmitDefaultValue = false)]
    public string Language { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public string Number { get; set; }
  }

}
