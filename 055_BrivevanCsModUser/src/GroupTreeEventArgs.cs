/*
 * Carries the users of a group tree node, keyed by Dn. Its hash is built from the node and the
 * sorted user Dns, so events with the same content compare equal.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.User
{
	public class GroupTreeEventArgs : EventArgs
	{
		private const string LOGID = "User/GroupTree";
		public readonly string NodeDn;
		public readonly bool IsUserRequest, IsPowerUp;
		public IEnumerable<User> Users { get { return usermap.Values; } }
		public IEnumerable<string> UserDNs { get { return usermap.Keys; } }
		public int MapCount => usermap.Count;

		private Dictionary<string, User> usermap;
		private int hash;

		public GroupTreeEventArgs(string nodedn, User[] users, bool isuserrequest, bool isPowerUp)
		{
			usermap = new Dictionary<string, User>();
			NodeDn = nodedn;
			IsUserRequest = isuserrequest;
			IsPowerUp = isPowerUp;
			// Sorts the caller's array in place; ordering by Dn makes the hash independent of
			// input order.
			Array.Sort<User>(users, (u1, u2) => u1.Dn.CompareTo(u2.Dn));

			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < users.Length; i++)
			{
				// Duplicate Dns keep only one entry, so MapCount can be less than users.Length.
				if (!usermap.ContainsKey(users[i].Dn))
				{
					try
					{
						usermap.Add(users[i].Dn, users[i]);
						sb.AppendFormat("{0},", users[i].Dn);
					}
					catch (Exception e)
					{
						Log.LogExceptionTopLevel(LOGID, "The same Dn was tried added twice in GroupTreeEventArgs (Dn: " + users[i].Dn + " Displayname " + users[i].DisplayName + ")", e);
					}
				}
			}

			// For node g1 with users b and a, the hashed string is "g1-a,b,". Equals compares only
			// this hash and ignores IsUserRequest and IsPowerUp.
			hash = string.Format("{0}-{1}", NodeDn, sb.ToString()).GetHashCode();
		}


		public bool TryGetValue(string dn, out User user)
		{
			return usermap.TryGetValue(dn, out user);
		}

		public override int GetHashCode()
		{
			return hash;
		}

		public override bool Equals(object obj)
		{
			return obj is GroupTreeEventArgs && hash.Equals((obj as GroupTreeEventArgs).hash);
		}

	}
}
