/*
 * Timer settings: TimerProfile holds a named set of timeouts and flags, ClientTimerProfile links a
 * client's license to a profile by optional id and name, and TimerGlobals holds eleven optional
 * timeouts. Every TimeSpan? member is left out of the serialized form when null, so an unset
 * timeout stays distinct from TimeSpan.Zero. A TimerGlobals with nothing set serializes with no
 * members.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public class TimerProfile
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? UnavailableTimeout { get; set; }
        
        /// <summary>
        /// UnavailableTimeoutAction is written even when UnavailableTimeout is null; nothing here
        /// ties the two together.
        /// </summary>
        [DataMember]
        public TimerClientProfileAction UnavailableTimeoutAction { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? ManualModeIdleTimeout { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? CampOnBusyTimeout { get; set; }
        
        /// <summary>
        /// These bool flags have no EmitDefaultValue setting, so false is always written.
        /// </summary>
        [DataMember]
        public bool AllowCampAbort { get; set; }
        
        [DataMember]
        public bool QueueCallsIfAllInactive { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? OutboundCallsWrapUpTimne { get; set; }
        
        [DataMember]
        public bool WarnAgentUnmonitoredQueue { get; set; }

        public TimerProfile(){}
    }

    [DataContract]
    public class ClientTimerProfile
    {
        [DataMember]
        public int Id { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public string LicenseName { get; set; }
        
        /// <summary>
        /// TimerProfileId is nullable: null is omitted, while 0 is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? TimerProfileId { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public string TimerProfileName { get; set; }

        public ClientTimerProfile(){}
    }

    /// <summary>
    /// TimerGlobals has no id or name of its own, unlike the profile classes, and declares no
    /// constructor, so a new instance starts with every timeout null.
    /// </summary>
    [DataContract]
    public class TimerGlobals
    {
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? PrivateMoved { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? PrivateReturned { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? PrivateOnhold { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? PrivateCallback { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? PublicMonitor { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? CallOffer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? CallBackOffer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? RouteAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? RouteDial { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? RouteTransfer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? WrapUpTimeChat { get; set; }
    }
}
