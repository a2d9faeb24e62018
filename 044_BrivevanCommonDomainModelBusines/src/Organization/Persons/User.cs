/*
 * A person with a login name, which deserialization requires; its PersonType is always User.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Persons
{
    [DataContract]
    public class User : PersonBase
    {
        [DataMember(IsRequired = true)]
        public string UserLogin { get; set; }

        public override PersonType PersonType
        {
            get { return PersonType.User; }
        }
    }
}
