/*
 * A stop-recording request at the fixed path /CallControl/StopRecording, with no fields of its
 * own.
 */
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests
{
  public class StopRecordingRequest : UserCallIDBaseRequest
  {
    public StopRecordingRequest() : base(ZyBWRequestType.StopRecording) { }

    public override string BaseUrl
    {
      get { return "/CallControl/StopRecording"; }
    }
  }
}
