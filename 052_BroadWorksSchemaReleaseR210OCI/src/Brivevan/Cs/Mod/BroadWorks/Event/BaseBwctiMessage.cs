/*
 * An immutable envelope for one parsed CTI message. It holds the message kind, the payload as a
 * plain object and the request id. All setters are private, so every value is fixed at
 * construction.
 */
using System;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
  public class BaseBwctiMessage
  {
    #region Start/init

    /// <summary>
    /// This shorter form leaves SkipEvent false.
    /// </summary>
    internal BaseBwctiMessage(BwMessageType type, object message, string requestId)
      : this(type, message, requestId, false)
    {}
    internal BaseBwctiMessage(BwMessageType type, object message, string requestId, bool skipEvent)
    {
      Type = type;
      Message = message;
      RequestId = requestId;
      SkipEvent = skipEvent;
    }

    #endregion Start/Init

    //Public
    public enum BwMessageType
    {
      Event,
      Response,
      Request,
      KeepAliveRequest,
      KeepAlive,
      EventResponse
    }

    public bool SkipEvent { get; private set; }
    internal BwMessageType Type { get; private set; }
    public object Message { get; private set; }
    public string RequestId { get; private set; }
  }
}
