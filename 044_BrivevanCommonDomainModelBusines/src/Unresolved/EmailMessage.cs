#region

using System.ComponentModel;
using System.Runtime.Serialization;

#endregion

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for email messages
    /// </summary>
    [DataContract]
    public class EmailMessage
    {
        /// <summary>
        /// Recipients are held as one string; any splitting into several addresses happens outside
        /// this class.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string To { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Subject { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Message { get; set; }

        /// <summary>
        /// Left out of the payload when null, so a message without CC carries no CC member.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CC { get; set; }
    }
}
