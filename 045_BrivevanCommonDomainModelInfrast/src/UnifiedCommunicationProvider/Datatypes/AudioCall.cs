/*
 * Base record of an audio call between an originator and a destination endpoint, each with a
 * state. At least one endpoint must be given, and protected setters let derived call types change
 * the values.
 */
using System;
using Brivevan.Common.Domain.Model.Business.Endpoints;

namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    public class AudioCall
    {
        public AudioEndpoint Originator { get; protected set; }
        public AudioEndpointState OriginatorState { get; protected set; }

        public AudioEndpoint Destination { get; protected set; }
        public AudioEndpointState DestinationState { get; protected set; }

        public AudioCall(AudioEndpoint originator, AudioEndpointState originatorState, AudioEndpoint destination, AudioEndpointState destinationState)
        {
            // A missing endpoint forces its state to Unknown whatever state was passed. With
            // originator null and destination D in state S, the call holds Originator null,
            // OriginatorState Unknown, Destination D and DestinationState S.
            if (originator == null)
                OriginatorState = AudioEndpointState.Unknown;
            else
            {
                Originator = originator;
                OriginatorState = originatorState;
            }

            if (destination == null)
                DestinationState = AudioEndpointState.Unknown;
            else
            {
                Destination = destination;
                DestinationState = destinationState;
            }

            // Checked after the assignments, so giving only one endpoint passes, while giving
            // neither throws.
            if (originator == null && destination == null)
                throw new ArgumentException("originator and destination cannot both be null");
        }
    }
}
