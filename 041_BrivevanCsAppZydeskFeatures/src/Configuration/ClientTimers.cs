/*
 * Immutable record of one client timer set: an id and name, several timeouts, an unavailable
 * action given by id and name, and a few boolean switches. All values are passed once to the
 * constructor and exposed as readonly fields.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
  public class ClientTimers
  {
    /// <summary>
    /// Shared instance whose numbers are zero, strings empty and flags false, except
    /// WrapupOutbound, which is 2.
    /// </summary>
    public static ClientTimers Empty = new ClientTimers(0, "", 0, 0, "", 0, 0, false, false, 0, 0, 0, 0, 0, 0, false, 2, 0);

    public readonly int Clienttimer_Id;
    public readonly string Clienttimer_Name;
    public readonly int UnavailableTimeout;
    public readonly int UnavailableAction_Id;
    public readonly string UnavailableAction_Name;
    public readonly int ManualIdleTimeout;
    public readonly int CampOnBusyTimeout;
    public readonly bool AllowCampAbort;
    public readonly bool UseInactiveQueueCalls;
    public readonly int CallOfferTimeout;
    public readonly int CallbackOfferTimeout;
    public readonly int AnswerTimeout;
    public readonly int TransferTimeout;
    public readonly int DialTimeout;
    public readonly int OnHoldTimeout;
    public readonly bool WarnUnmonitored;
    public readonly int WrapupOutbound;
    public readonly int ReasonCodesTimeout;

    /// <summary>
    /// Internal, so only this assembly creates instances. The parameters map one to one onto the
    /// fields in declaration order, and all eighteen must be passed in that order.
    /// </summary>
    internal ClientTimers(int Clienttimer_Id, string Clienttimer_Name, int UnavailableTimeout, int UnavailableAction_Id, string UnavailableAction_Name, int ManualIdleTimeout, int CampOnBusyTimeout, bool AllowCampAbort, bool UseInactiveQueueCalls, int CallOfferTimeout, int CallbackOfferTimeout, int AnswerTimeout, int TransferTimeout, int DialTimeout, int OnHoldTimeout, bool WarnUnmonitored, int WrapupOutbound, int ReasonCodesTimeout)
    {
      this.Clienttimer_Id = Clienttimer_Id;
      this.Clienttimer_Name = Clienttimer_Name;
      this.UnavailableTimeout = UnavailableTimeout;
      this.UnavailableAction_Id = UnavailableAction_Id;
      this.UnavailableAction_Name = UnavailableAction_Name;
      this.ManualIdleTimeout = ManualIdleTimeout;
      this.CampOnBusyTimeout = CampOnBusyTimeout;
      this.AllowCampAbort = AllowCampAbort;
      this.UseInactiveQueueCalls = UseInactiveQueueCalls;
      this.CallOfferTimeout = CallOfferTimeout;
      this.CallbackOfferTimeout = CallbackOfferTimeout;
      this.AnswerTimeout = AnswerTimeout;
      this.TransferTimeout = TransferTimeout;
      this.DialTimeout = DialTimeout;
      this.OnHoldTimeout = OnHoldTimeout;
      this.WarnUnmonitored = WarnUnmonitored;
      this.WrapupOutbound = WrapupOutbound;
      this.ReasonCodesTimeout = ReasonCodesTimeout;
    }
  }
}
