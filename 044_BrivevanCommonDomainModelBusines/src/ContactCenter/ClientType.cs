namespace Brivevan.Common.Domain.Model.Business.ContactCenter
{
  using System.Runtime.Serialization;

  /// <summary>
  /// Each member maps to the DeviceType named in its summary. When you add a member here, keep both
  /// enums in step.
  /// </summary>
  [DataContract]
  public enum ClientType
  {
    /// <summary>
    /// Default unknown
    /// </summary>
    [EnumMember]
    Unknown,

    /// <summary>
    /// Corresponds to <see cref="DeviceType.BrivevanCanvas"/>
    /// </summary>
    [EnumMember]
    Desktop,

    /// <summary>
    /// Corresponds to <see cref="DeviceType.BrivevanWeb"/>
    /// </summary>
    [EnumMember]
    Web,

    /// <summary>
    /// Corresponds to <see cref="DeviceType.BrivevanMobile"/>
    /// </summary>
    [EnumMember]
    Mobile,
  }
}
