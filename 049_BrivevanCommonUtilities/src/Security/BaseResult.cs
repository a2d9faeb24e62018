/*
 * Error fields shared by every token server reply. They are filled from the error and
 * error_description JSON keys, or set by Authenticator from an HTTP status. HasError is true when
 * either field is non-empty; ToString then prints both, and otherwise prints "OK".
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Brivevan.Common.Utilities.Security
{
    [DataContract()]
    public class BaseResult
    {
        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("error")]
        public string Error { get; set; }

        [DataMember]
        [DefaultValue(null)]
        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }

        public bool HasError => !string.IsNullOrEmpty(Error) || !string.IsNullOrEmpty(ErrorDescription);

        public override string ToString()
        {
            if (HasError)
            {
                return "Error: " + Error + ", ErrorDescription: " + ErrorDescription;
            }
            else
            {
                return "OK";
            }
        }
    }
}
