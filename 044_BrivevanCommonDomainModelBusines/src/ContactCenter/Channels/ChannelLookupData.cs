/*
 * Contact details looked up for a channel's remote party; each string has a Has property that is
 * true only when the string is neither null nor empty.
 */
namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Channels
{
  using System.Runtime.Serialization;
  using System.ComponentModel;

  [DataContract]
  public class ChannelLookupData
  {
    [DataMember]
    [DefaultValue(null)]
    public string Name { get; set; }
    public bool HasName => !string.IsNullOrEmpty(Name);
    
    [DataMember]
    [DefaultValue(null)]
    public string Email { get; set; }
    public bool HasEmail => !string.IsNullOrEmpty(Email);

    [DataMember]
    [DefaultValue(null)]
    public string Dn { get; set; }
    public bool HasDn => !string.IsNullOrEmpty(Dn);


    [DataMember]
    [DefaultValue(null)]
    public string Title { get; set; }
    public bool HasTitle => !string.IsNullOrEmpty(Title);

    /// <summary>
    /// Starts as an empty string rather than null, so HasCompany is false on a new instance; City
    /// is set up the same way.
    /// </summary>
    [DataMember]
    [DefaultValue(null)]
    public string Company { get; set; } = string.Empty;
    public bool HasCompany => !string.IsNullOrEmpty(Company);

    [DataMember]
    [DefaultValue(null)]
    public string City { get; set; } = string.Empty;
    public bool HasCity => !string.IsNullOrEmpty(City);

    [DataMember]
    [DefaultValue(null)]
    public string StreetAddress { get; set; }
    public bool HasStreetAddress => !string.IsNullOrEmpty(StreetAddress);

    /// <summary>
    /// Department, Info and Priority have no DataMember, so data contract serialization skips them
    /// and they are not filled in when data is read.
    /// </summary>
    public string Department { get; set; }
    public bool HasDepartment => !string.IsNullOrEmpty(Department);

    public string Info { get; set; }
    public bool HasInfo => !string.IsNullOrEmpty(Info);

    public string Priority { get; set; }
    public bool HasPriority => !string.IsNullOrEmpty(Priority);
  }
}
