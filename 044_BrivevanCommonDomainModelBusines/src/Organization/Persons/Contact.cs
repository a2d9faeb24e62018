/*
 * A person entry whose PersonType is always Contact; all other data comes from PersonBase.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Persons
{
    #pragma warning disable 1591
    [DataContract]
    public class Contact : PersonBase
    {
        public override PersonType PersonType
        {
            get { return PersonType.Contact; }
        }
    }
}
#pragma warning restore 1591
