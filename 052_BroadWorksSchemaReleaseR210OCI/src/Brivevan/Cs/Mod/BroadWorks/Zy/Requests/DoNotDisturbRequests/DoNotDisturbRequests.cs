/*
 * Adds a user ID to the presence DoNotDisturb settings and sends them as one payload to
 * /DoNotDisturb.
 */
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.DoNotDisturbRequests
{
    public class UserDoNotDisturb : Presence.BroadWorksPresence.DoNotDisturb
    {
        public string UserID { get; set; }
        public UserDoNotDisturb() { }
    }

    public class UserDoNotDisturbRequest : ZyBWRequest
    {
        public UserDoNotDisturbRequest()
            : base(ZyBWRequestType.DoNotDisturb)
        {
        }

        public override string BaseUrl
        {
            get 
            {
                // BaseUrl doubles as validation. Without a payload carrying a non-empty UserID it
                // throws, which stops SendReceive before any request is built. The path is
                // top-level, not nested under a service group.
                if (UserDoNotDisturb != null && !string.IsNullOrEmpty(UserDoNotDisturb.UserID ))
                {
                    return "/DoNotDisturb";
                }
                throw new Exception("BaseUrl of UserDoNotDistrubRequest is incorrect, User id is invalid");
            }
        }

        public UserDoNotDisturb UserDoNotDisturb { get; set; }
    }
}
