/*
 * Value types for a device and its endpoints. AudioDevice pairs a required device id with state
 * and an endpoint list that can be changed later. AudioEndpointAndState is a snapshot of one
 * endpoint: its state, its calls and an optional forwarding target.
 */
using System;
using System.Collections.Generic;
using Brivevan.Common.Domain.Model.Business.Endpoints;

namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    public class AudioDevice
    {
        /// <summary>
        /// The device identifier.
        /// </summary>
        public string DeviceId { get; private set; }
        /// <summary>
        /// The device state.
        /// </summary>
        public AudioDeviceState State { get; set; }
        /// <summary>
        /// Audio endpoints attached to the device.
        /// </summary>
        public List<AudioEndpoint> AudioEndpoints { get; set; }

        public AudioDevice(string deviceId)
        {
            // A null or empty id throws. DeviceId can be set only here, and AudioEndpoints stays
            // null until it is assigned.
            if (string.IsNullOrEmpty(deviceId))
                throw new ArgumentException("The device id must not be null or empty.", "deviceId");

            DeviceId = deviceId;
        }
    }

    public class AudioEndpointAndState
    {
        public AudioEndpoint Endpoint { get; private set; }
        public AudioEndpointState State { get; private set; }
        /// <summary>
        /// Keeps the list reference that was passed in, which may be null, so later changes made to
        /// that list show through here.
        /// </summary>
        public List<AudioCall> Calls { get; private set; }

        public AudioEndpoint ForwardingEndpoint { get; private set; }
        /// <summary>
        /// True exactly when a forwarding endpoint was given to the constructor.
        /// </summary>
        public bool IsForwarded => ForwardingEndpoint != null;

        public AudioEndpointAndState(AudioEndpoint endpoint, AudioEndpointState state, List<AudioCall> calls, AudioEndpoint forwardingEndpoint = null)
        {
            // Only the endpoint is required. The state, the calls and the forwarding endpoint are
            // taken as given.
            Endpoint = endpoint ?? throw new ArgumentNullException("endpoint");
            State = state;
            Calls = calls;
            ForwardingEndpoint = forwardingEndpoint;
        }
    }
}
