/*
 * Response bodies for fetching one voicemail and for the voicemail settings, each tagged with the
 * UserId it belongs to.
 */
using Brivevan.Cs.Mod.BroadWorks.Data;
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Responses
{
    public class GetVoicemailResponse
    {
        public GetVoicemailResponse()
        {
        }

        public string UserId { get; set; }
        public Voicemail Voicemail { get; set; }
    }

    public class GetVoicemailSettingsResponse
    {
        public GetVoicemailSettingsResponse()
        {
        }

        public string UserId { get; set; }
        public VoicemailSettings VoicemailSettings { get; set; }
    }
}
