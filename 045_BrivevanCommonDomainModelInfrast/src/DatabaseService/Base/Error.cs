/*
 * Protocol message carrying an optional error code and message; both constructors stamp
 * ProtocolType as Error.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.DatabaseService.Base
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract()]
    public class Error : BaseProtocol
    {
        /// <summary>
        /// Leaves code and message null, so neither is serialized.
        /// </summary>
        public Error()
        {
            // DataContractSerializer does not run constructors when deserializing. A received
            // Error therefore has ProtocolType only if the data carried it.
            ProtocolType = Model.Infrastructure.DatabaseService.Base.ProtocolType.Error;
            ErrorCode = null;
            ErrorMessage = null;
        }

        public Error(int errorCode, string errorMessage)
        {
            ProtocolType = Model.Infrastructure.DatabaseService.Base.ProtocolType.Error;
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ErrorCode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ErrorMessage { get; set; }
    }
}
