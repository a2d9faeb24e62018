/*
 * Models a resource as a UserBase with sync name NA in both slots, type enumResources and no phone
 * type. An Id of 0 marks an empty resource.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.User.InnerTypes;

namespace Brivevan.Cs.Mod.User
{
    public class Resource : UserBase
    {
        public bool IsEmptyResource
        {
            get
            {
                return this.Id == 0;
            }
        }

        public Resource(Int32 id, String dn, String displayname) 
            :base(id, dn, displayname, String.Empty, SyncName.NA, SyncName.NA, UsrTypeName.enumResources, PhoneType.None)
        {
        }
    }
}
