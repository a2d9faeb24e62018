using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Class for resolving call center operator identities.
    /// </summary>
    public class CallCenterUserProvider
    {
        #region private constants

        private const string logId = "CallCenterUserProvider";

        #endregion
        #region private variables

        /// <summary>
        /// The array of call center users.
        /// </summary>
        private CallCenterUser[] allusersCollection = new CallCenterUser[] { };

        /// <summary>
        /// The object guarding the array and the maps.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// The map from dn to index in array.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> userdnmap = new Dictionary<string, int>();

        /// <summary>
        /// The map from userid to index in array.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> userpbxmap = new Dictionary<string, int>();

        /// <summary>
        /// The map from phonenumber to index in array.
        /// </summary>
        private Dictionary<string, int> userphonemap = new Dictionary<string, int>();

        /// <summary>
        /// The map from pbx userid to index in array.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> userpbxmaps = new Dictionary<string, System.Collections.Generic.List<int>>();


        #endregion
        #region public variables and properties

        /// <summary>
        /// Gets the own DN.
        /// </summary>
        /// <value>The own dn.</value>
        public readonly string OwnDn;

        /// <summary>
        /// Gets the own call center user.
        /// </summary>
        /// <value>The own call center user.</value>
        public CallCenterUser OwnCallCenterUser
        {
            // Resolves through the Dn map on every call; yields CallCenterUser.Empty when the own
            // Dn is not known.
            get
            {
                CallCenterUser ccu;
                SolveFromDn(OwnDn, out ccu);
                return ccu;
            }
        }

        /// <summary>
        /// Occurs when all users collection changed.
        /// </summary>
        public event EventHandler AllUsersCollectionChanged;

        /// <summary>
        /// Sets all users collection.
        /// </summary>
        /// <value>All users collection.</value>
        public CallCenterUser[] AllUsersCollection
        {
            get
            {
                return allusersCollection;
            }
            set
            {
                // The own user is captured before the maps are rebuilt so it can be re-added if
                // the new collection no longer contains it.
                var own = OwnCallCenterUser;
                // The lock is taken on a dedicated object, so lookups are serialized against this
                // rebuild.
                using (ZyLock.Lock(syncRoot, "-"))
                {
                    allusersCollection = value;
                    userdnmap.Clear();
                    userpbxmap.Clear();
                    userphonemap.Clear();
                    userpbxmaps.Clear();
                    for (int i = 0; i < allusersCollection.Length; i++)
                    {
                        // Keys are lower-cased for Dn and phone number so lookups ignore case;
                        // duplicate keys keep the last index. Example: two users with phone 100 at
                        // indexes 2 and 5 map 100 to 5.
                        userdnmap[allusersCollection[i].Base.Dn.ToLower()] = i;
                        // The single-id map keeps only the last index per user id, while
                        // userpbxmaps below keeps every index for that id.
                        userpbxmap[allusersCollection[i].UserID] = i;
                        userphonemap[allusersCollection[i].PhoneNumber.ToLower()] = i;
                        if (userpbxmaps.ContainsKey(allusersCollection[i].UserID))
                        {
                            userpbxmaps[allusersCollection[i].UserID].Add(i);
                        }
                        else
                        {
                            userpbxmaps.Add(allusersCollection[i].UserID, new List<int>() { i });
                        }
                    }
                    // Forced own user, if nessesary.
                    if (OwnCallCenterUser.IsEmpty && !own.IsEmpty)
                    {
                        List<CallCenterUser> list = new List<CallCenterUser>(allusersCollection);
                        list.Add(own);
                        allusersCollection = list.ToArray();
                        // The appended own user gets index Length - 1 in three maps but is not
                        // added to userpbxmaps, so the list lookup by exchange id will not find
                        // it.
                        userdnmap[own.Base.Dn.ToLower()] = allusersCollection.Length - 1;
                        userpbxmap[own.UserID] = allusersCollection.Length - 1;
                        userphonemap[own.PhoneNumber.ToLower()] = allusersCollection.Length - 1;
                    }
                }
                // Raised outside the lock so handlers can call back into the lookup methods.
                OnAllUsersCollectionChanged(EventArgs.Empty);
            }
        }

        #endregion
        #region public methods and constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CallCenterUserProvider" /> class.
        /// </summary>
        /// <param name="owndn">The own dn.</param>
        public CallCenterUserProvider(string owndn)
        {
            this.OwnDn = owndn;
        }

        /// <summary>
        /// Tries to solve from PBX identifier.
        /// </summary>
        /// <param name="userid">The PBX id.</param>
        /// <param name="callcenterusers">The call center users.</param>
        /// <returns>True if found.</returns>
        public bool SolveFromPBXId(string userid, out List<CallCenterUser> callcenterusers)
        {
            // On failure or miss the out list always holds exactly one entry,
            // CallCenterUser.Empty, never an empty list.
            callcenterusers = new List<CallCenterUser>();
            try
            {
                using (ZyLock.Lock(syncRoot, "-"))
                {
                    List<int> indexes;
                    // A null userid makes TryGetValue throw; the catch logs it and the method
                    // returns the Empty result.
                    if (userpbxmaps.TryGetValue(userid, out indexes))
                    {
                        foreach (int index in indexes)
                        {
                            callcenterusers.Add(allusersCollection[index]);
                        }
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SolveFromPBXId: Failed", ex);
            }
            callcenterusers.Add(CallCenterUser.Empty);
            return false;
        }

        /// <summary>
        /// Tries to solve from PBX identifier.
        /// </summary>
        /// <param name="userid">The PBX id.</param>
        /// <param name="callcenteruser">The call center user.</param>
        /// <returns>True if found.</returns>
        public bool SolveFromPBXId(string userid, out CallCenterUser callcenteruser)
        {
            try
            {
                using (ZyLock.Lock(syncRoot, "-"))
                {
                    int index;
                    if (userpbxmap.TryGetValue(userid, out index))
                    {
                        callcenteruser = allusersCollection[index];
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SolveFromPBXId single: Failed", ex);
            }
            callcenteruser = CallCenterUser.Empty;
            return false;
        }

        /// <summary>
        /// Tries to solve from dn.
        /// </summary>
        /// <param name="dn">The dn.</param>
        /// <param name="callcenteruser">The call center user.</param>
        /// <returns>True if found.</returns>
        public bool SolveFromDn(string dn, out CallCenterUser callcenteruser)
        {
            try
            {
                using (ZyLock.Lock(syncRoot, "-"))
                {
                    int index;
                    // A null dn throws on ToLower; the exception is logged and Empty is returned
                    // instead of propagating.
                    if (userdnmap.TryGetValue(dn.ToLower(), out index))
                    {
                        callcenteruser = allusersCollection[index];
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SolveFromDn: Failed", ex);
            }
            callcenteruser = CallCenterUser.Empty;
            return false;
        }

        /// <summary>
        /// Determines whether [can solve from phonenumber] [the specified phonenumber].
        /// </summary>
        /// <param name="phonenumber">Phonenumber.</param>
        /// <returns><c>true</c> if there is a solve; otherwise, <c>false</c>.</returns>
        public bool CanSolveFromPhonenumber(string phonenumber)
        {
            try
            {
                using (ZyLock.Lock(syncRoot, "-"))
                {
                    // Uses the same lower-cased key as SolveFromPhonenumber, so both agree on
                    // whether a number resolves.
                    return userphonemap.ContainsKey(phonenumber.ToLower());
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "CanSolveFromPhonenumber: Failed", ex);
            }
            return false;
        }

        /// <summary>
        /// Tries to solve from phonenumber.
        /// </summary>
        /// <param name="phonenumber">The phonenumber.</param>
        /// <param name="callcenteruser">The call center user.</param>
        /// <returns>True if found.</returns>
        public bool SolveFromPhonenumber(string phonenumber, out CallCenterUser callcenteruser)
        {
            try
            {
                using (ZyLock.Lock(syncRoot, "-"))
                {
                    int index;
                    if (userphonemap.TryGetValue(phonenumber.ToLower(), out index))
                    {
                        callcenteruser = allusersCollection[index];
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "SolveFromPhonenumber: Failed", ex);
            }
            callcenteruser = CallCenterUser.Empty;
            return false;
        }

        #endregion
        #region private methods

        /// <summary>
        /// Raises the <see cref="E:AllUsersCollectionChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnAllUsersCollectionChanged(EventArgs e)
        {
            // The handler is read twice; a subscriber removed between the check and the call can
            // cause a NullReferenceException.
            if (AllUsersCollectionChanged != null)
            {
                AllUsersCollectionChanged(this, e);
            }
        }

        #endregion
    }
}
