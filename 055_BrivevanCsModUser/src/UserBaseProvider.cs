/*
 * Keeps the current list of user records with lookup maps by Dn, SMTP address and numeric id, all
 * guarded by one lock. Set replaces the contents and raises UsersChanged after the lock is
 * released. The lookup methods return UserBase.Empty on a miss. The provider's own user is tracked
 * by Dn and stays in the maps when a new list omits it. Loading is left to the handlers of the
 * reload and load request events.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using static Brivevan.Cs.Lib.Data.ZyLock;

namespace Brivevan.Cs.Mod.User
{
	/// <summary>Creates a map over UserBases</summary>
	public class UserBaseProvider
	{
		public event EventHandler UsersChanged;
		public event EventHandler UserReloadRequest;
		public event EventHandler<UserLoadRequestArgs> UserLoadRequest;

		private Dictionary<int, int> indexmap;
		private Dictionary<int, UserBase> idmap;
		private Dictionary<string, UserBase> smtpmap;
		private Dictionary<string, UserBase> dnmap;

		private UserBase[] users = new UserBase[0];
		public UserBase[] Users => users;

		private object _lock = new object();
		/// <summary>
		/// owndn must be set before Set runs, because Set reads OwnUser. At first the maps hold
		/// only the own user's record.
		/// </summary>
		public UserBaseProvider(User ownuser, UserProvider userprovider)
		{
			User.Init(this, userprovider);
			indexmap = new Dictionary<int, int>();
			idmap = new Dictionary<int, UserBase>();
			smtpmap = new Dictionary<string, UserBase>();
			dnmap = new Dictionary<string, UserBase>();
			owndn = ownuser.Dn;
			Set(new List<UserBase>(new UserBase[] { ownuser.DBReader.UserBase }));
		}

		/// <summary>
		/// Returns a handle on the same lock the provider uses internally, so a caller can hold it
		/// across several reads in a using block.
		/// </summary>
		public System.IDisposable RequireLock() { return _lock.Lock("_lock RequireLock"); }

		public bool ContainsDn(string dn)
		{
			// Reads the map under the lock, so it cannot race with Set.
			using (_lock.Lock("UserBaseProvider.ContainsDn (_lock)"))
			{
				return dnmap.ContainsKey(dn);
			}
		}


		public void Set(List<UserBase> newlist)
		{
			using (_lock.Lock("UserBaseProvider.Set (_lock)"))
			{
				// The previous own user is captured before the maps are cleared so that it can be
				// restored below. OwnUser and RegisterInMaps take the lock again while Set already
				// holds it.
				UserBase ownuser = OwnUser;
				idmap.Clear();
				smtpmap.Clear();
				dnmap.Clear();
				// When two records share a Dn, SMTP address or id, the later one in the list wins.
				for (int i = 0; i < newlist.Count; i++)
				{
					RegisterInMaps(newlist[i]);
				}
				// An own user restored below goes only into the maps, not into this array.
				users = newlist.ToArray();
				// der er lavet check på, om own user virkelig findes i den nye liste
				if (OwnUser.IsEmpty && !ownuser.IsEmpty)
					RegisterInMaps(ownuser);
			}

			OnUsersChanged(EventArgs.Empty);
		}

		public void RequestUserReload()
		{
			Log.LogOkLowLevel(nameof(UserBaseProvider), "RequestUserReload");
			if (UserReloadRequest != null)
				UserReloadRequest.Invoke(this, EventArgs.Empty);
		}

		public void RequestUserLoad(string dn)
		{
			if (UserLoadRequest != null)
				UserLoadRequest.Invoke(this, new UserLoadRequestArgs(dn));
		}

		string owndn;
		public UserBase OwnUser
		{
			get
			{
				using (_lock.Lock("UserBaseProvider.OwnUser (_lock)"))
				{
					UserBase retuser;
					if (dnmap.TryGetValue(owndn, out retuser))
						return retuser;
					return UserBase.Empty;
				}
			}
		}

		public UserBase GetUserBaseFromId(int usr_id)
		{
			using (_lock.Lock("UserBaseProvider.GetUserBaseFromId (_lock)"))
			{
				UserBase useroverview;
				if (idmap.TryGetValue(usr_id, out useroverview))
				{
					return useroverview;
				}
			}
			return UserBase.Empty;
		}

		public UserBase GetUserBaseFromSmtp(string userSmtp)
		{
			using (_lock.Lock("UserBaseProvider.GetUserBaseFromSmtp (_lock)"))
			{
				UserBase useroverview;
				if (smtpmap.TryGetValue(userSmtp, out useroverview))
				{
					return useroverview;
				}
			}
			return UserBase.Empty;
		}

		public UserBase GetUserBaseFromDn(string userDn)
		{
			using (_lock.Lock("UserBaseProvider.GetUserBaseFromDn (_lock)"))
			{
				UserBase useroverview;
				if (string.IsNullOrEmpty(userDn)) return UserBase.Empty;
				if (dnmap.TryGetValue(userDn, out useroverview))
				{
					return useroverview;
				}
			}
			return UserBase.Empty;
		}

		private void RegisterInMaps(UserBase user)
		{
			using (_lock.Lock("UserBaseProvider.RegisterInMaps (_lock)"))
			{
				smtpmap[user.Smtp] = user;
				dnmap[user.Dn] = user;
				// Records with an id of zero or less stay out of the id map, so GetUserBaseFromId
				// cannot find them.
				if (user.Id > 0)
					idmap[user.Id] = user;
			}
		}

		private void OnUsersChanged(EventArgs e)
		{
			if (UsersChanged != null) UsersChanged(this, e);
		}

		public class UserLoadRequestArgs : EventArgs
		{
			public readonly string Dn;
			public UserLoadRequestArgs(string dn)
			{
				Dn = dn;
			}
		}
	}
}
