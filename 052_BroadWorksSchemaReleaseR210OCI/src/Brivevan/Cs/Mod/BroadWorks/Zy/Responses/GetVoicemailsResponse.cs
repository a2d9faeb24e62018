/*
 * Carries the user ID and message list that VisualVoiceMail.GetAllVoicemails has SendReceive
 * produce from the listing reply.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Responses
{
    [Serializable]
    public class GetVoicemailsResponse
    {
        public GetVoicemailsResponse()
        { }

        public string UserId { get; set; }

        public List<VoicemailMessageInfo> VoiceMailMessages { get; set; }
    }
}
