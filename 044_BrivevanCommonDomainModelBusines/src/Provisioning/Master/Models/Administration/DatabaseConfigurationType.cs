/*
 * Names a kind of database configuration by a nullable id and a name. It does not override
 * equality, so instances compare by reference.
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Master.Models.Administration
{
    [DataContract]
    public class DatabaseConfigurationType
    {
        [DataMember]
        public Int32? Id { get; set; }

        [DataMember]
        public String Name { get; set; }
    }
}
