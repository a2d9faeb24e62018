/*
 * Audio call that adds one required call id to the base endpoints and states. The class is not
 * sealed. Its constructor runs after the base one, so the endpoint rule is checked first.
 */
using System;
using Brivevan.Common.Domain.Model.Business.Endpoints;

namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    public class CiscoUnifiedCMAudioCall : AudioCall
    {
        /// <summary>
        /// CiscoUnifiedCM callId used for both endpoints.
        /// </summary>
        public string CallId { get; private set; }

        public CiscoUnifiedCMAudioCall(
            AudioEndpoint originator,
            AudioEndpointState originatorState,
            AudioEndpoint destination,
            AudioEndpointState destinationState,
            string callId)
            : base(originator, originatorState, destination, destinationState)
        {
            // A null or empty id throws ArgumentException naming callId. Both endpoint checks in
            // the base constructor have already passed at this point.
            if (string.IsNullOrEmpty(callId))
                throw new ArgumentException("Argument callId cannot be null or empty", "callId");

            CallId = callId;
        }
    }
}
