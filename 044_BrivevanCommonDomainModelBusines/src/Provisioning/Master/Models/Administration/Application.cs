/*
 * Carries an application record with a nullable id, two type codes and a four-part version split
 * into major, minor, build and revision. Every member is nullable, so any part may be absent on
 * the wire.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class Application
    {
        [DataMember]
        public Int32? Id { get; set; }

        [DataMember]
        public Int32? ApplicationType { get; set; }

        [DataMember]
        public Int32? ApplicationServiceType { get; set; }

        [DataMember]
        public Int32? VersionMajor { get; set; }

        [DataMember]
        public Int32? VersionMinor { get; set; }

        [DataMember]
        public Int32? VersionBuild { get; set; }

        [DataMember]
        public Int32? VersionRevision { get; set; }
    }
}
