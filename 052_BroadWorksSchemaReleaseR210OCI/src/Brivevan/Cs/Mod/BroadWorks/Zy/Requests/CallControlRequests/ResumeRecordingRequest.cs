/*
 * A resume-recording request at the fixed path /CallControl/ResumeRecording, with no fields beyond
 * UserCallIDBaseRequest.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class ResumeRecordingRequest : UserCallIDBaseRequest
  {
    public ResumeRecordingRequest() : base(ZyBWRequestType.ResumeRecording) { }

    public override string BaseUrl
    {
      get { return "/CallControl/ResumeRecording"; }
    }
  }
}
