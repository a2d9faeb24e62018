/*
 * Links one release to one application with free-text comments; it adds no logic of its own.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class ReleaseApplication
    {
        [DataMember]
        public Release Release { get; set; }

        [DataMember]
        public Application Application { get; set; }

        [DataMember]
        public String Comments { get; set; }
    }
}
