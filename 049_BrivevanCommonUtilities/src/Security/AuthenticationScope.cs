using System.Runtime.Serialization;

namespace Brivevan.Common.Utilities.Security
{
    /// <summary>
    /// used to indicate purpose of authentication (what the credentials should be used for)
    /// </summary>
    [DataContract]
    public enum AuthenticationScope : int
    {
        /// <summary>
        /// These numeric values are data-contract members and may be stored or sent. Renumbering or
        /// reordering them changes their meaning.
        /// </summary>
        [EnumMember]
        Config = 0,
        [EnumMember]
        Statistics = 1,
        [EnumMember]
        WebApp = 2,
        [EnumMember]
        Client = 3,
        [EnumMember]
        Application = 4

    }
}
