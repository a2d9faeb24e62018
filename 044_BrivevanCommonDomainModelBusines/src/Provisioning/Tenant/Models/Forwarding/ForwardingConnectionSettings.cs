/*
 * Groups the forwarding sections (server settings, PBX control, server log, rules and
 * administration) into one serializable object; a section left null is written as null rather than
 * omitted, so a reader must handle any of them being absent.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingConnectionSettings
    {
        [DataMember]
        public ForwardingServerSettings ServerSettings { get; set; }
        [DataMember]
        public ForwardingPbxControl PbxControl { get; set; }
        [DataMember]
        public ForwardingServerLog ServerLog { get; set; }
        [DataMember]
        public ForwardingRules Rules { get; set; }
        [DataMember]
        public ForwardingAdministration Administration { get; set; }
    }
}
