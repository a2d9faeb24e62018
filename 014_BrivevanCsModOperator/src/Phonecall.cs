/*
 * Wraps one gateway call for its owning operator user and turns it into what the call views show.
 * The constructor fixes the start time, maps the gateway call state to a UserPhoneState once, and
 * takes a snapshot of the owner's details. From and To, and their CallInformation, depend on call
 * direction: the owner is on the local side, and the remote party, or a masked name, is on the
 * other. Equality and hashing use only CallId.
 */
using System;
using System.Text;

using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;

namespace Brivevan.Cs.Mod.Operator
{
  public class Phonecall : IPhoneMessageProvider, IEquatable<Phonecall>
  {
    private const string logId = "Phonecall";

    public OperatorUser Owner { get; private set; }

    /// <summary>
    /// Owner details copied by SetOwnerInfo during construction; later changes to the owner's user
    /// are not reflected here.
    /// </summary>
    private CallInformation OwnerInfo;

    private Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Call Call { get; }

    public UserPhoneState UserPhoneState { get; private set; }

    public bool HasCallInformation
    {
      get { return this.Call.HasCallInfomation; }
    }

    public string CallId
    {
      get { return this.Call.CallId; }
    }

    public bool IsIncoming
    {
      get
      {
        return (this.Call.IsIncoming);
      }
    }

    /// <summary>
    /// Incoming calls come from the remote extension and outgoing calls from the owner's own
    /// number; To mirrors this.
    /// </summary>
    public string From
    {
      get
      {
        return this.IsIncoming ? this.Call.RemoteExtension : this.Owner.PhoneNumber;
      }
    }

    public bool HasFrom
    {
      get
      {
        return !string.IsNullOrEmpty(From);
      }
    }

    public string To
    {
      get
      {
        return !this.Call.IsIncoming ? this.Call.RemoteExtension : this.Owner.PhoneNumber;
      }
    }

    public bool HasTo
    {
      get
      {
        return (!string.IsNullOrEmpty(To));
      }
    }

    public string OriginalToName
    {
      get { return this.Call?.OriginalToName ?? ""; }
    }

    public bool HasOriginalToName
    {
      get { return !string.IsNullOrEmpty(this.OriginalToName); }
    }

    public string OriginalTo
    {
      get { return this.Call?.OriginalTo ?? ""; }
    }

    public bool HasOriginalTo
    {
      get { return !string.IsNullOrEmpty(this.OriginalTo); }
    }

    /// <summary>
    /// Value of when the phonecall begun ( Now - Duration)
    /// </summary>
    public DateTime Begin { get; set; }

    private string Masked { get; set; }

    public Phonecall(Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Call call, OperatorUser owner, string masked)
    {
      this.Call = call;
      this.Owner = owner;
      // Duration is read as seconds, so a call already 90 seconds old gets a Begin 90 seconds
      // before now, and the duration painter shows 00:01:30 at once.
      Begin = DateTime.Now.AddSeconds(-call.Duration);
      Masked = masked;

      // The state is computed once here; after that it changes only through SetUserPhoneState.
      this.UserPhoneState = ToPhoneState(call);

      SetOwnerInfo();
    }

    /// <summary>
    /// Owner.User must be non-null here, since Department and Company are read from it without a
    /// null check.
    /// </summary>
    private void SetOwnerInfo()
    {
      OwnerInfo = new CallInformation
      {
        Dn = Owner.UserDn,
        Name = Owner.Name,
        PhoneNumber = Owner.PhoneNumber,
        Department = Owner.User.Department,
        Company = Owner.User.Company,
      };
    }

    /// <summary>
    /// For an incoming call, gateway information with a name is returned as is. Information without
    /// a name becomes just the remote number, and no information at all shows the masked text as
    /// the name. Outgoing calls use the owner's details.
    /// </summary>
    public CallInformation FromCallInformation
    {
      get
      {
        return IsIncoming ?
           HasCallInformation ?
               Call.CallInformation.HasName ?
                   Call.CallInformation :
                   new CallInformation() { PhoneNumber = Call.RemoteExtension } :
               new CallInformation() { Name = Masked } :
          OwnerInfo;
      }
    }

    /// <summary>
    /// Mirror of FromCallInformation: the owner is the callee on incoming calls, and the remote
    /// party is the callee on outgoing ones.
    /// </summary>
    public CallInformation ToCallInformation
    {
      get
      {
        return IsIncoming ?
          OwnerInfo :
          HasCallInformation ?
            Call.CallInformation.HasName ?
              Call.CallInformation :
              new CallInformation() { PhoneNumber = Call.RemoteExtension } :
            new CallInformation() { Name = Masked };
      }
    }

    public CallInformation OrgToCallInformation
    {
      get
      {
        return new CallInformation()
        {
          Name = Call.OriginalToName,
          PhoneNumber = Call.OriginalTo
        };
      }
    }

    /// <summary>
    /// Alerting splits on CanAnswer into Ringing or RingingNoAnswer; any gateway state not listed
    /// maps to Unknown.
    /// </summary>
    public UserPhoneState ToPhoneState(Call call)
    {
      switch (call.CallState)
      {
        case CallState.Held:
          return UserPhoneState.OnHold;
        case CallState.OffHook:
          return UserPhoneState.OffHook;
        case CallState.Alerting:
          if (call.CanAnswer)
          {
            return UserPhoneState.Ringing;
          }
          else
          {
            return UserPhoneState.RingingNoAnswer;
          }
        case CallState.Dialing:

          return UserPhoneState.Dialing;
        case CallState.Talking:

          return UserPhoneState.Talking;
        default:
          return UserPhoneState.Unknown;
      }
    }

    public delegate void PhoneCallEventHandler(object sender, PhoneCallEventArgs e);

    public static event PhoneCallEventHandler PhonecallCreated;

    public static event PhoneCallEventHandler ToValueChanged;

    public static event PhoneCallEventHandler OrgToValueChanged;

    public static event PhoneCallEventHandler FromValueChanged;

    public static event PhoneCallEventHandler CallInformationChanged;

    private string clientSessionInfo = "";

    public string ClientSessionInfo
    {
      get
      {
        return clientSessionInfo;
      }
    }

    private bool fromMasked = false;
    public bool FromMasked
    {
      get
      {
        return this.fromMasked;
      }
    }

    private bool toMasked = false;
    public bool ToMasked
    {
      get
      {
        return this.toMasked;
      }
    }

    /// <summary>
    /// Calls match by CallId alone, so two wrappers of the same call are equal and share a hash
    /// code, which keyed lookups such as the grid provider's map depend on.
    /// </summary>
    public override bool Equals(object obj)
    {
      Phonecall p2 = obj as Phonecall;
      if (p2 != null)
      {
        return (p2.CallId.Equals(CallId));
      }
      return false;
    }

    public override int GetHashCode()
    {
      return this.CallId.GetHashCode();
    }

    public void SetUserPhoneState(UserPhoneState userPhoneState)
    {
      this.UserPhoneState = userPhoneState;
    }

    public class PhoneCallEventArgs : EventArgs
    {
      public readonly Phonecall Phonecall;

      public PhoneCallEventArgs(Phonecall p)
      {
        Phonecall = p;
      }
    }

    /// <summary>
    /// Builds text such as "Reception - 201 -&gt; 305 (Sales - 300)". A name is shown only for the
    /// remote side, and only when call information exists. The original target is appended only
    /// when it differs from To. Any exception is logged, and the text built so far is returned.
    /// </summary>
    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      try
      {
        bool fromMasked = this.FromMasked;
        bool toMasked = this.ToMasked;
        string from = this.From;
        string to = this.To;
        string orgTo = this.OriginalTo;

        if (this.IsIncoming && HasCallInformation)
        {
          builder.AppendFormat("{0} - {1}", this.FromCallInformation.Name, from);
        }
        else if (from != null)
        {
          builder.Append(from);
        }
        builder.Append(" -> ");
        if (!this.IsIncoming && this.HasCallInformation)
        {
          builder.AppendFormat("{0} - {1}", this.ToCallInformation.Name, to);
        }
        else if (to != null)
        {
          builder.Append(to);
        }

        if (!string.IsNullOrEmpty(this.OriginalTo) && this.To != this.OriginalTo)
        {
          if (Call.HasOriginalToName && Call.HasOriginalTo)
          {
            builder.AppendFormat(" ({0} - {1})", Call.OriginalToName, Call.OriginalTo);
          }
          else if (Call.HasOriginalTo)
          {
            builder.AppendFormat(" ({0})", Call.OriginalTo);
          }
        }
      }
      catch (Exception e)
      {
        Log.LogExceptionLowLevel(logId, "ToString Error: ", e);
      }

      return builder.ToString();
    }

    /// <summary>
    /// Prefills the message form with the calling number, which for an outgoing call is the owner's
    /// own number.
    /// </summary>
    void IPhoneMessageProvider.SetValues(IPhoneMessageForm form)
    {
      form.PhoneNumber = From;
    }

    /// <summary>
    /// A null argument gives false unless this call's CallId is also null.
    /// </summary>
    bool IEquatable<Phonecall>.Equals(Phonecall other)
    {
      return CallId == other?.CallId;
    }
  }
}
