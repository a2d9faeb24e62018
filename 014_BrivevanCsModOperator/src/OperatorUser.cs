using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Operator
{
  /// <summary>
  /// Wraps a user and the office phone, building one Phonecall per call of the phone at
  /// construction time; the call list is not refreshed afterwards.
  /// </summary>
  public class OperatorUser
  {
    /// <summary>
    /// All phone calls belonging to this operator user
    /// </summary>
    private List<Phonecall> phoneCalls;

    /// <summary>
    /// The user dn
    /// </summary>
    public string UserDn
    {
      // Null user yields an empty string, so equality and hashing still work without a user.
      get { return (User?.Dn) ?? ""; }
    }

    /// <summary>
    /// The user id
    /// </summary>
    public string UserID { get; set; }

    /// <summary>
    /// The User name
    /// </summary>
		public string Name
    {
      get { return (User?.DisplayName) ?? ""; }
    }

    /// <summary>
    /// Returns Phone number
    /// </summary>
    public string PhoneNumber
    {
      get { return (User?.ShortPhonenumber) ?? ""; }
    }

    /// <summary>
    /// Returns true if has a Phone number
    /// </summary>
    public bool HasPhoneNumber
    {
      get { return !string.IsNullOrEmpty(this.PhoneNumber); }
    }

    /// <summary>
    /// Returns true if voice mail is active
    /// </summary>
    public bool VoicemailActive
    {
      // OfficePhone must be set; this and the following phone properties throw if it is null.
      get { return this.OfficePhone.IsVoicemailActive; }
    }

    /// <summary>
    /// Is free seating active
    /// </summary>
    public bool IsFreeSeating
    {
      get { return this.OfficePhone.IsFreeSeating; }
    }

    /// <summary>
    /// The deployment host for the phone
    /// </summary>
    public string CurrentFreeSeatingHost
    {
      get { return this.OfficePhone.FreeSeatingHost; }
    }

    /// <summary>
    /// Returns true if Do not disturb is active
    /// </summary>
    public bool DnD
    {
      get { return this.OfficePhone.DND; }
    }

    public OfficePhone OfficePhone { get; set; }

    public UserBase User { get; set; }

    /// <summary>
    /// officePhone must not be null, since its calls are enumerated immediately; masked is the name
    /// shown for callers without call information.
    /// </summary>
    public OperatorUser(UserBase user, OfficePhone officePhone, string masked)
    {
      User = user;
      this.OfficePhone = officePhone;

      this.phoneCalls = new List<Phonecall>();
      foreach (Call call in officePhone.Calls)
      {
        this.phoneCalls.Add(new Phonecall(call, this, masked));
      }
    }

    ///<summary>
    ///Returns the Pbx type.
    ///</summary>
    public PBX.Pbx PbxType
    {
      get
      {
        // Unlisted phone types fall through to None, the same as the explicitly named ones.
        switch (OfficePhone.PhoneType)
        {
          case "cisco":
            return PBX.Pbx.CUCM;
          case "broadtouch":
          case "broadworks":
          case "internal_broadworks":
            return PBX.Pbx.Broadworks;
          case "lync":
            return PBX.Pbx.LYNC;
          case "sip":
            return PBX.Pbx.SUX;
          case "internal_brivevan_mediaserver":
          case "mobile":
          case "none":
          default:
            return PBX.Pbx.None;
        }
      }
    }

    public event EventHandler OperatorUserChanged;

    /// <summary>
    /// Returns all phone calls belonging to this user
    /// </summary>
    public IEnumerable<Phonecall> PhoneCalls
    {
      get { return this.phoneCalls; }
    }

    ///<summary>
    ///returns number of calls
    ///</summary>
    public int PhoneCallsCount
    {
      // Counts the phone's calls, not the Phonecall list, so it can differ if the phone's calls
      // change after construction.
      get{return OfficePhone.CallCount;}
    }

    /// <summary>
    /// Returns true if has a forward
    /// </summary>
    public bool IsForwarded
    {
      get { return ForwardCount > 0; }
    }
    
    ///<summary>
    /// List of forwards
    ///</summary>
    public List<Forward> Forwards
    {
      // A null phone gives a fresh empty list, so adding to it has no effect on any phone.
      get { return OfficePhone?.Forwards ?? new List<Forward>(); }
    }

    public int ForwardCount
    {
      get { return OfficePhone?.ForwardCount ?? 0; }
    }

    /// <summary>
    /// Returns the state of the operator user
    /// </summary>
    public UserServerState UserServerState
    {
      // Always Observed, so the else branch in State is never taken.
      get { return UserServerState.Observed; }
    }

    /// <summary>
    /// Returns the state of the user phone
    /// </summary>
    public UserPhoneState State
    {
      get
      {
        if (this.UserServerState == UserServerState.Observed)
        {
          // With no call outside Ending, the user is reported as Ending, meaning idle.
          Phonecall p = this.ActivePhonecall;
          if(p != null)
           return p.UserPhoneState;
          
          
          return UserPhoneState.Ending;
        }
        else
        {
          return UserPhoneState.Unknown;
        }
      }
    }

    /// <summary>
    /// Returns the call that is active.
    /// </summary>
    internal Phonecall ActivePhonecall
    {
      get
      {
        Phonecall pc = null;
        if (this.UserServerState == UserServerState.Observed)
        {
          if (this.phoneCalls.Count > 0)
          {
            // The first call not in Ending wins; later matches are ignored because pc is already
            // set.
            foreach (Phonecall call in this.phoneCalls)
            {
              if (pc == null && call.UserPhoneState != UserPhoneState.Ending)
              {
                pc = call;
              }
            }
          }

        }
        return pc;
      }
    }

    /// <summary>
    /// Returns the Hashcode for the OperatorUser
    /// </summary>
    /// <returns>Returns the hashcode</returns>
    public override int GetHashCode()
    {
      // Hash and equality use UserDn, so all users without a user object are equal to each other.
      return this.UserDn.GetHashCode();
    }

    /// <summary>
    /// Checks he UserDn to see if they match
    /// </summary>
    /// <param name="obj">User to compare this one to</param>
    /// <returns>True if they match. False otherwise</returns>
    public override bool Equals(object obj)
    {
      OperatorUser o = obj as OperatorUser;
      if (o != null)
        return (o.UserDn == this.UserDn);
      return false;
    }

    public override string ToString()
    {
      System.Text.StringBuilder builder = new System.Text.StringBuilder();

      builder.Append("UserID: ").Append(UserID).Append("\n");
      builder.Append("Obervation state: ").Append(this.UserServerState).Append("\n");
      builder.Append("State: ").Append(this.State).Append("\n");

      return builder.ToString();
    }

    public bool ContainsPhoneCall(params UserPhoneState[] states)
    {
      int dummy;
      return this.ContainsPhoneCall(out dummy, states);
    }

    /// <summary>
    /// Enumerates the whole filtered sequence, so count is the exact number of matching calls.
    /// </summary>
    public bool ContainsPhoneCall(out int count, params UserPhoneState[] states)
    {
      count = 0;
      foreach (Phonecall call in this.GetPhoneCalls(states))
      {
        count++;
      }
      return count > 0;
    }

    /// <summary>
    /// Returns true if a phone call is in the collection of phone calls for this user 
    /// </summary>
    /// <param name="pc">The phone call to find in the collection of calls</param>
    public bool ContainsPhoneCall(Phonecall pc)
    {
      // Matches by CallId; pc must not be null.
      using (ZyLock.Lock(this.phoneCalls, "-"))
      {
        foreach (Phonecall pc2 in this.phoneCalls)
        {
          if (pc.CallId == pc2.CallId)
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Returns a collection of all phone calls for this user in one of the states in the argument
    /// </summary>
    /// <param name="states">List of states that the returned phone calls should have</param>
    public IEnumerable<Phonecall> GetPhoneCalls(params UserPhoneState[] states)
    {
      // The lock is taken only when enumeration starts and is held until it finishes or the
      // enumerator is disposed, so callers should not stop iterating without disposing.
      List<UserPhoneState> allstates = new List<UserPhoneState>(states);

      using (ZyLock.Lock(this.phoneCalls, "-"))
      {
        for (int i = 0; i < this.phoneCalls.Count; i++)
        {
          if (allstates.Contains(this.phoneCalls[i].UserPhoneState))
          {
            yield return this.phoneCalls[i];
          }
        }

      }
    }

    /// <summary>
    /// Returns the first phone call that has one of the states in the argument
    /// </summary>
    /// <param name="state">the state</param>
    /// <param name="states">List of states that the returned phone call can have</param>
    public Phonecall GetPhoneCall(UserPhoneState state, params UserPhoneState[] states)
    {
      // With extra states, a call matches if it is in any of them or in state; otherwise only
      // state is matched.
      if (states.Length > 0)
      {
        List<UserPhoneState> allstates = new List<UserPhoneState>(states);
        allstates.Add(state);
        using (ZyLock.Lock(this.phoneCalls, "-"))
        {
          for (int i = 0; i < this.phoneCalls.Count; i++)
          {
            if (allstates.Contains(this.phoneCalls[i].UserPhoneState))
            {
              return this.phoneCalls[i];
            }
          }
        }
      }
      else
      {
        using (ZyLock.Lock(this.phoneCalls, "-"))
        {
          for (int i = 0; i < this.phoneCalls.Count; i++)
          {
            if (this.phoneCalls[i].UserPhoneState == state)
            {
              return this.phoneCalls[i];
            }
          }
        }

      }
      return null;
    }

    /// <summary>
    /// Returns the first phone call that is the given index phone calls with that state.
    /// </summary>
    /// <param name="state">the state</param>
    /// <param name="index">the index</param>
    public Phonecall GetPhoneCall(UserPhoneState state, int index)
    {
      using (ZyLock.Lock(this.phoneCalls, "-"))
      {
        for (int i = 0; i < this.phoneCalls.Count; i++)
        {
          if (this.phoneCalls[i].UserPhoneState == state)
          {
            // index is zero-based among calls in that state; for example, index 1 returns the
            // second matching call.
            if (index-- == 0)
            {
              return this.phoneCalls[i];
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the number of phone calls in a given state
    /// </summary>
    /// <param name="state">The count of states to count</param>
    public int GetPhoneCallsCount(UserPhoneState state)
    {
      int count = 0;
      using (ZyLock.Lock(this.phoneCalls, "-"))
      {
        for (int i = 0; i < this.phoneCalls.Count; i++)
        {
          if (this.phoneCalls[i].UserPhoneState == state)
          {
            count++;
          }
        }
      }
      return count;
    }

    /// <summary>
    /// True if contains a phone call
    /// </summary>
    public bool HasPhoneCall(string ccmcallid, UserPhoneState state)
    {
      // ccmcallid must not be null because Equals is called on each CallId.
      foreach (Phonecall pc in this.GetPhoneCalls(state))
      {
        if (pc.CallId.Equals(ccmcallid))
        {
          return true;
        }
      }
      return false;
    }

    internal void OnOperatorUserChanged(EventArgs e)
    {
      if (this.OperatorUserChanged != null)
      {
        this.OperatorUserChanged(this, e);
      }
    }
  }
}
