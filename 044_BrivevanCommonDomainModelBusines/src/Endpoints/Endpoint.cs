using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Endpoints
{
    /// <summary>
    ///     An endpoint describes a address/communication endpoint to which a client may route the call.
    /// </summary>
    [DataContract]
    public class Endpoint
    {
        /// <summary>
        ///     Type of the endpoint.
        /// </summary>
        public virtual EndpointType Type { get; }
    }
}
