/*
 * Carries one recipient and message text as a data contract; either field is omitted from output
 * while it is null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    [DataContract]
    public class SmsMessage
    {
        #region Properties
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string To { get; set; }
        [DataMember(EmitDefaultValue = false), DefaultValue(null)]
        public string Message { get; set; }
        #endregion
    }
}
