/*
 * Sealed audio call that adds one required call id. The base constructor runs first, so a call
 * with both endpoints null fails there before callId is checked.
 */
using System;
using Brivevan.Common.Domain.Model.Business.Endpoints;

namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    public sealed class AvayaAudioCall : AudioCall
    {
        public string CallId { get; private set; }

        public AvayaAudioCall(
            AudioEndpoint originator,
            AudioEndpointState originatorState,
            AudioEndpoint destination,
            AudioEndpointState destinationState,
            string callId)
            : base(originator, originatorState, destination, destinationState)
        {
            // A null or empty id throws ArgumentException naming callId. CallId cannot be changed
            // after construction.
            if (string.IsNullOrEmpty(callId))
                throw new ArgumentException("Argument callId cannot be null or empty", "callId");

            CallId = callId;
        }
    }
}
