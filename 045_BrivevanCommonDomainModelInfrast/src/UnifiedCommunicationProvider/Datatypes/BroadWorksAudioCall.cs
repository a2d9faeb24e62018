using System;
using Brivevan.Common.Domain.Model.Business.Endpoints;

namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    /// <summary>
    /// BroadWorksAudioCall is used to represent an audio call where the originator and the destination have separate call ids.
    /// </summary>
    internal class BroadWorksAudioCall : AudioCall
    {
        /// <summary>
        /// Call id used for the originator of the call.
        /// </summary>
        public string OriginatorCallId { get; private set; }

        /// <summary>
        /// Call id used for the destination of the call.
        /// </summary>
        public string DestinationCallId { get; private set; }

        /// <summary>
        /// Each side keeps its own id, so both are required even when one endpoint is null.
        /// </summary>
        public BroadWorksAudioCall(
            AudioEndpoint originator,
            AudioEndpointState originatorState,
            AudioEndpoint destination,
            AudioEndpointState destinationState,
            string originatorCallId,
            string destinationCallId)
            : base(originator, originatorState, destination, destinationState)
        {
            // Ids are checked in order, so a bad originator id is reported before the destination
            // id is looked at.
            if (string.IsNullOrEmpty(originatorCallId))
                throw new ArgumentException("Argument originatorCallId cannot be null or empty", "originatorCallId");

            OriginatorCallId = originatorCallId;

            if (string.IsNullOrEmpty(destinationCallId))
                throw new ArgumentException("Argument destinationCallId cannot be null or empty", "destinationCallId");

            DestinationCallId = destinationCallId;
        }
    }
}
