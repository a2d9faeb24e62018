/*
 * Records the version of one database type within a release, keyed by ReleaseId, as four nullable
 * parts. It defines no equality, so copies compare by reference.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class ReleaseDatabaseVersion
    {
        [DataMember]
        public Int32? ReleaseId { get; set; }

        [DataMember]
        public DatabaseConfigurationType Type { get; set; }

        [DataMember]
        public Int32? Major { get; set; }

        [DataMember]
        public Int32? Minor { get; set; }

        [DataMember]
        public Int32? Revision { get; set; }

        [DataMember]
        public Int32? Build { get; set; }
    }
}
