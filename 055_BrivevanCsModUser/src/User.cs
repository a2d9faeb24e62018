/*
 * Represents a directory user identified by a distinguished name, with its attributes drawn from
 * two sources: per-Dn proxy values loaded through a UserProvider, and a user-base record looked up
 * from a UserBaseProvider. Init must run first, because it stores both providers and creates the
 * background worker and its queue. BeginLoad marks a Dn as requested and queues the user. The
 * worker then drains the queue in batches, fetches values for all distinct Dns in one call, and
 * stores them in a static map keyed by Dn, so every User with that Dn shares them. Until they are
 * stored, reads see the shared Empty values, and UserLoadCompleted fires once the queue is empty
 * after a run that ended without error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.User.ExtendedDirectory;
using Brivevan.Cs.Mod.User.InnerTypes;

namespace Brivevan.Cs.Mod.User
{
	/// <summary>
	/// Equality, hashing and the ordering tie-break all use Dn, so two instances with the same Dn
	/// act as the same user in sets and dictionaries.
	/// </summary>
	public class User : IComparable<User>, IDn, IMailItem, IPhoneMessageProvider, IRecipent, IEquatable<User>
	{
		public static UserBaseProvider BaseProvider
		{
			set
			{
				User.s_userbaseprovider = value;
			}
		}

		/// <summary>
		/// True only when the string starts with "CN=" in any letter case: "cn=Joe/O=Acme" passes,
		/// while " CN=Joe" with a leading space does not. A null argument throws.
		/// </summary>
		public static bool IsDn(string s)
		{
			return s.ToUpper().IndexOf("CN=") == 0;
		}

		/// <summary>
		/// Passes the strings through in order, dropping null and empty ones while keeping
		/// whitespace-only strings. It runs lazily, so the source is enumerated only when the
		/// result is.
		/// </summary>
		public static IEnumerable<string> DnsFromStrings(IEnumerable<string> dns)
		{
			foreach (string s in dns)
			{
				if (!string.IsNullOrEmpty(s))
				{
					yield return s;
				}
			}
		}

		/// <summary>
		/// Splits on each character of splitter, not on the whole string, so with splitter ";," the
		/// input "a;b,,c" gives "a", "b", "c".
		/// </summary>
		public static IEnumerable<string> FromString(string s, string splitter)
		{
			return User.DnsFromStrings(s.Split(splitter.ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// The search for "O=" is case-sensitive and takes the first hit. "OU=" does not contain it,
		/// so for "CN=Joe/OU=Sales/O=Acme" it returns "Acme".
		/// </summary>
		public static string DnOFromDN(string dnstr)
		{
			int valueStart = dnstr.IndexOf("O=");
			if (valueStart != -1)
			{
				valueStart += 2;
				int slashIndex = dnstr.IndexOf('/', valueStart);
				if (slashIndex != -1)
				{
					return dnstr.Substring(valueStart, slashIndex - valueStart);
				}
				return dnstr.Substring(valueStart);
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the text after the first "OU=", ending at the nearest of '/', ",DC=" or the
		/// character before the next "OU=". For "CN=Joe,OU=Sales,OU=East,DC=x" that character is
		/// the comma, so the result is "Sales"; for "CN=Joe/OU=Sales/O=Acme" the slash ends it.
		/// Without "OU=" it returns an empty string.
		/// </summary>
		public static string DnOU1FromDN(string dn)
		{
			string ouKey = "OU=";
			int valueStart = dn.IndexOf(ouKey);
			if (valueStart != -1)
			{
				valueStart += ouKey.Length;
				int terminator = -1;
				int slashIndex = dn.IndexOf('/', valueStart);
				int dcIndex = dn.IndexOf(",DC=", valueStart);
				if (slashIndex < 0)
				{
					terminator = dcIndex;
				}
				else if (dcIndex < 0)
				{
					terminator = slashIndex;
				}
				else
				{
					terminator = Math.Min(slashIndex, dcIndex);
				}
				// Subtracting one points at the separator just before the next "OU=". When there
				// is no further "OU=", the result is -2 and only the terminator can bound the
				// value.
				int valueEnd = dn.IndexOf(ouKey, valueStart) - 1;
				// The earlier of the two bounds wins, and if neither exists the value runs to the
				// end of the string.
				if (terminator >= 0 && (valueEnd < 0 || terminator < valueEnd))
				{
					valueEnd = terminator;
				}
				if (valueEnd >= 0)
				{
					return dn.Substring(valueStart, valueEnd - valueStart);
				}
				return dn.Substring(valueStart);
			}
			return string.Empty;
		}

		/// <summary>
		/// Collects the value after each occurrence of needle, bounded the same way as in
		/// DnOU1FromDN. With needle "OU=", "CN=Joe/OU=Sales/OU=East/O=Acme" yields ["Sales",
		/// "East"]. The search is case-sensitive, and the list is empty when needle never occurs.
		/// </summary>
		public static List<string> DnOU2FromDN(string dn, string needle)
		{
			List<string> list = new List<string>();
			// Each new search starts just after the previous needle, which is what moves the loop
			// forward through the string.
			for (int valueStart = dn.IndexOf(needle); valueStart != -1; valueStart = dn.IndexOf(needle, valueStart))
			{
				int terminator = -1;
				valueStart += needle.Length;
				int slashIndex = dn.IndexOf('/', valueStart);
				int dcIndex = dn.IndexOf(",DC=", valueStart);
				if (slashIndex < 0)
				{
					terminator = dcIndex;
				}
				else if (dcIndex < 0)
				{
					terminator = slashIndex;
				}
				else
				{
					terminator = Math.Min(slashIndex, dcIndex);
				}
				int valueEnd = dn.IndexOf(needle, valueStart) - 1;
				if (terminator >= 0 && (valueEnd < 0 || terminator < valueEnd))
				{
					valueEnd = terminator;
				}
				if (valueEnd >= 0)
				{
					list.Add(dn.Substring(valueStart, valueEnd - valueStart));
				}
				else
				{
					list.Add(dn.Substring(valueStart));
				}
			}
			return list;
		}

		/// <summary>
		/// Finds "CN=" in any case by searching an upper-cased copy, then cuts the value from the
		/// original string. Only a '/' ends the value, so "CN=Joe/OU=Sales" gives "Joe", and a
		/// string without a slash gives everything after "CN=".
		/// </summary>
		public static string DnCnFromDN(string dnstr)
		{
			int valueStart = dnstr.ToUpper().IndexOf("CN=");
			if (valueStart <= -1)
			{
				return string.Empty;
			}
			valueStart += "CN=".Length;
			int slashIndex = dnstr.IndexOf('/', valueStart);
			if (slashIndex > -1)
			{
				return dnstr.Substring(valueStart, slashIndex - valueStart);
			}
			return dnstr.Substring(valueStart);
		}

		/// <summary>
		/// Raised by the worker's completion handler with a null sender, once the queue is empty
		/// and the last run ended without error.
		/// </summary>
		public static event EventHandler UserLoadCompleted;

		/// <summary>
		/// Must run before any load, DBReader or user-base lookup, because it assigns the
		/// providers, worker and queue those paths use. Calling it again replaces the worker and
		/// the queue.
		/// </summary>
		public static void Init(UserBaseProvider provider, UserProvider userprovider)
		{
			User._userbaseprovider = provider;
			User._userprovider = userprovider;
			User._worker = new BackgroundWorker();
			User._worker.DoWork += User._worker_DoWork;
			User._worker.RunWorkerCompleted += User._worker_RunWorkerCompleted;
			User._workerqueue = new Queue<User>();
		}

		/// <summary>
		/// Runs on the worker thread. Each pass copies the queue under its lock and empties it, so
		/// users queued during a fetch are picked up by the next pass of the same run.
		/// </summary>
		private static void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			while (User._workerqueue.Count > 0)
			{
				User[] queuedUsers;
				using (ZyLock.Lock(User._workerqueue, "User._worker_DoWork (_workerqueue)"))
				{
					queuedUsers = User._workerqueue.ToArray();
					User._workerqueue.Clear();
				}
				// Keeps the first User seen for each Dn, so each Dn is requested once even if it
				// was queued several times. Other instances with that Dn still get the values
				// through the map keyed by Dn.
				Dictionary<string, User> usersByDn = new Dictionary<string, User>();
				for (int i = 0; i < queuedUsers.Length; i++)
				{
					string dn = queuedUsers[i].Dn;
					if (!usersByDn.ContainsKey(dn))
					{
						usersByDn[dn] = queuedUsers[i];
					}
				}
				User.ProxyValues[] userProxyValues;
				try
				{
					// One provider call fetches the values for the whole batch.
					userProxyValues = User._userprovider.GetUserProxyValues(new List<string>(usersByDn.Keys).ToArray());
				}
				catch
				{
					// Clears the stored and requested state of each batch member, so a later
					// BeginLoad can ask for it again. The rethrow ends this run and reaches the
					// completion handler as e.Error.
					foreach (User failed in usersByDn.Values)
					{
						failed.DBReader.ClearProxyValues();
					}
					throw;
				}
				// Results are matched back to users by Dn, and a result whose Dn was not in the
				// batch is ignored. A Dn that gets no result keeps the Empty values but still
				// counts as requested.
				for (int j = 0; j < userProxyValues.Length; j++)
				{
					User u;
					if (usersByDn.TryGetValue(userProxyValues[j].Dn, out u))
					{
						u.DBReader.EndLoadProxyValues(userProxyValues[j]);
					}
				}
			}
		}

		/// <summary>
		/// Restarts the worker when users were queued after its last pass, and otherwise announces
		/// completion. Errors from the run are logged here, and any exception inside this handler
		/// is logged rather than passed on.
		/// </summary>
		private static void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				if (e.Error != null)
				{
					Log.LogExceptionTopLevel(User.logId, "_worker_RunWorkerCompleted, loading users failed: ", e.Error);
				}
				if (User._workerqueue.Count > 0)
				{
					// Waits at most two rounds of 200 ms for the worker to report idle before
					// restarting it. If it is still busy, RunWorkerAsync throws and the catch
					// below logs the exception.
					int attempts = 0;
					while (User._worker.IsBusy && attempts < 2)
					{
						Log.LogErrorMiddleLevel(User.logId, "_worker_RunWorkerCompleted, Baggroundworker busy: " + User._worker.ToString(), new object[0]);
						Thread.Sleep(200);
						attempts++;
					}
					Log.LogOkLowLevel(User.logId, "_worker_RunWorkerCompleted. Start loading users", new object[0]);
					User._worker.RunWorkerAsync();
				}
				else
				{
					Log.LogOkLowLevel(User.logId, "_worker_RunWorkerCompleted. Send UserLoadCompleted event", new object[0]);
					// A run that failed does not raise the event, even when the queue is now
					// empty.
					if (e.Error == null && User.UserLoadCompleted != null)
					{
						User.UserLoadCompleted(null, EventArgs.Empty);
					}
				}
			}
			catch (Exception e2)
			{
				Log.LogExceptionTopLevel(User.logId, "_worker_RunWorkerCompleted error: ", e2);
			}
		}

		/// <summary>
		/// Does the worker's job for a single Dn on the calling thread: fetches its values and
		/// stores them.
		/// </summary>
		private static void Load(User u)
		{
			User.ProxyValues values = User._userprovider.GetUserProxyValues(u.Dn);
			u.DBReader.EndLoadProxyValues(values);
		}

		/// <summary>
		/// Starts the worker only when it is idle. A running worker either finds the new entry in
		/// its loop or is restarted by the completion handler.
		/// </summary>
		private static void BeginLoad(User u)
		{
			using (ZyLock.Lock(User._workerqueue, "User.BeginLoad (_workerqueue)"))
			{
				User._workerqueue.Enqueue(u);
				if (!User._worker.IsBusy)
				{
					Log.LogOkLowLevel(User.logId, "BeginLoad. Start loading users", new object[0]);
					User._worker.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Reads each field from the proxy values, so results stay empty until the Dn is loaded.
		/// Property.Office reads the proxy Office field, while the Office property reads the user
		/// base. extensionNumber has no case and returns null, as does any other unlisted value.
		/// </summary>
		public string Get(User.Property property)
		{
			switch (property)
			{
			case User.Property.Dn:
				return this.DBReader.ProxyValues.Dn;
			case User.Property.Alias:
				return this.DBReader.ProxyValues.Alias;
			case User.Property.City:
				return this.DBReader.ProxyValues.City;
			case User.Property.Company:
				return this.DBReader.ProxyValues.Company;
			case User.Property.Country:
				return this.DBReader.ProxyValues.Country;
			case User.Property.Department:
				return this.DBReader.ProxyValues.Department;
			case User.Property.FaxPhonenumber:
				return this.DBReader.ProxyValues.FaxPhonenumber;
			case User.Property.HomePhonenumber:
				return this.DBReader.ProxyValues.HomePhonenumber;
			case User.Property.Initials:
				return this.DBReader.ProxyValues.Initials;
			case User.Property.MobilePhonenumber:
				return this.DBReader.ProxyValues.MobilePhonenumber;
			case User.Property.Name:
				return this.DBReader.ProxyValues.Name;
			case User.Property.NtAccount:
				return this.DBReader.ProxyValues.NtAccount;
			case User.Property.NtDomain:
				return this.DBReader.ProxyValues.NtDomain;
			case User.Property.Office:
				return this.DBReader.ProxyValues.Office;
			case User.Property.OfficePhonenumber:
				return this.DBReader.ProxyValues.OfficePhonenumber;
			case User.Property.PagerPhonenumber:
				return this.DBReader.ProxyValues.PagerPhonenumber;
			case User.Property.PostalCode:
				return this.DBReader.ProxyValues.PostalCode;
			case User.Property.StateProvince:
				return this.DBReader.ProxyValues.StateProvince;
			case User.Property.StreetAddress:
				return this.DBReader.ProxyValues.StreetAddress;
			case User.Property.Surname:
				return this.DBReader.ProxyValues.Surname;
			case User.Property.Title:
				return this.DBReader.ProxyValues.Title;
			case User.Property.PBXId:
				return this.DBReader.ProxyValues.PBXId;
			case User.Property.XDomMailServer:
				return this.DBReader.ProxyValues.XDomMailServer;
			case User.Property.XDomMailFile:
				return this.DBReader.ProxyValues.XDomMailFile;
			case User.Property.Organization:
				return this.DBReader.ProxyValues.Organization;
			case User.Property.OrganizationDn:
				return this.DBReader.ProxyValues.OrganizationDn;
			case User.Property.ShortPhoneNumber:
				return this.DBReader.ProxyValues.ShortPhoneNumber;
			case User.Property.LyncNumber:
				return this.DBReader.ProxyValues.LyncNumber;
			case User.Property.LyncSipUri:
				return this.DBReader.ProxyValues.LyncSipUri;
			default:
				return null;
			}
		}

		/// <summary>
		/// Sets the form's recipient to the SMTP address taken from the user base.
		/// </summary>
		void IPhoneMessageProvider.SetValues(IPhoneMessageForm form)
		{
			form.SendTo = this.SmtpAddress;
		}

		string IRecipent.MailFile
		{
			get
			{
				return this.XDomMailFile;
			}
		}

		string IRecipent.MailServer
		{
			get
			{
				return this.XDomMailServer;
			}
		}

		/// <summary>
		/// Mail items are identified by their Dn.
		/// </summary>
		string IMailItem.MailItemString
		{
			get
			{
				return this.Dn;
			}
		}

		UsrTypeName IMailItem.MailItemType
		{
			get
			{
				return this.TypeName;
			}
		}

		string IMailItem.MailAddress
		{
			get
			{
				return this.SmtpAddress;
			}
		}

		/// <summary>
		/// Fetched from the user-base provider on first read and kept for this instance. A null
		/// result is fetched again on the next read.
		/// </summary>
		public UserBase CachedUserBase
		{
			get
			{
				if (this.cachedUserBase == null)
				{
					this.cachedUserBase = User._userbaseprovider.GetUserBaseFromDn(this.Dn);
					return this.cachedUserBase;
				}
				return this.cachedUserBase;
			}
		}

		/// <summary>
		/// The three AD sync names map to SourceType.AD, and any other original sync name maps to
		/// Custom.
		/// </summary>
		public SourceType SourceType
		{
			get
			{
				switch (this.OrigSyncName)
				{
				case SyncName.AD:
				case SyncName.ADGlobalContacts:
				case SyncName.ADPublicFolder:
					return SourceType.AD;
				default:
					return SourceType.Custom;
				}
			}
		}

		/// <summary>
		/// Created on first use, and bound to whichever provider Init had set at that moment.
		/// </summary>
		public User.UserDBReader DBReader
		{
			get
			{
				if (this.dbreader == null)
				{
					this.dbreader = new User.UserDBReader(User._userprovider, this);
				}
				return this.dbreader;
			}
		}

		/// <summary>
		/// Each property below reads from one of two sources: the shared proxy values, which stay
		/// empty until loaded, or the user base fetched by CachedUserBase. The source differs from
		/// property to property.
		/// </summary>
		public string Alias
		{
			get
			{
				return this.DBReader.ProxyValues.Alias;
			}
		}

		public string NtAccount
		{
			get
			{
				return this.DBReader.ProxyValues.NtAccount;
			}
		}

		public string NtDomain
		{
			get
			{
				return this.DBReader.ProxyValues.NtDomain;
			}
		}

		public string Name
		{
			get
			{
				return this.DBReader.ProxyValues.Name;
			}
		}

		public string Surname
		{
			get
			{
				return this.DBReader.ProxyValues.Surname;
			}
		}

		public string Initials
		{
			get
			{
				return this.DBReader.ProxyValues.Initials;
			}
		}

		public string Office
		{
			get
			{
				return this.CachedUserBase.OfficeName;
			}
		}

		public string Department
		{
			get
			{
				return this.CachedUserBase.Department;
			}
		}

		public string Company
		{
			get
			{
				return this.CachedUserBase.Company;
			}
		}

		public string Custom01
		{
			get
			{
				return this.CachedUserBase.Custom01;
			}
		}

		public string StreetAddress
		{
			get
			{
				return this.DBReader.ProxyValues.StreetAddress;
			}
		}

		public string City
		{
			get
			{
				return this.DBReader.ProxyValues.City;
			}
		}

		public string StateProvince
		{
			get
			{
				return this.DBReader.ProxyValues.StateProvince;
			}
		}

		public string PostalCode
		{
			get
			{
				return this.DBReader.ProxyValues.PostalCode;
			}
		}

		public string Country
		{
			get
			{
				return this.DBReader.ProxyValues.Country;
			}
		}

		public string XDomMailServer
		{
			get
			{
				return this.DBReader.ProxyValues.XDomMailServer;
			}
		}

		public string XDomMailFile
		{
			get
			{
				return this.DBReader.ProxyValues.XDomMailFile;
			}
		}

		public string PBXId
		{
			get
			{
				return this.DBReader.ProxyValues.PBXId;
			}
		}

		public string Organization
		{
			get
			{
				return this.CachedUserBase.OrganizationDisplayname;
			}
		}

		public string OrganizationDn
		{
			get
			{
				return this.CachedUserBase.Organization;
			}
		}

		public string LyncSipUri
		{
			get
			{
				return this.DBReader.ProxyValues.LyncSipUri;
			}
		}

		public bool LyncVoicemailEnabled
		{
			get
			{
				return this.DBReader.ProxyValues.LyncVoicemailEnabled;
			}
		}

		public string Keywords
		{
			get
			{
				return this.CachedUserBase.Keywords;
			}
		}

		public string KeywordsSorted
		{
			get
			{
				return this.CachedUserBase.KeywordsSorted;
			}
		}

		public string HomePhonenumber
		{
			get
			{
				return this.CachedUserBase.HomePhonenumber;
			}
		}

		public string OfficePhonenumber
		{
			get
			{
				return this.CachedUserBase.OfficePhonenumber;
			}
		}

		public string PagerPhonenumber
		{
			get
			{
				return this.CachedUserBase.PagerPhonenumber;
			}
		}

		public string MobilePhonenumber
		{
			get
			{
				return this.CachedUserBase.MobilePhonenumber;
			}
		}

		public string FaxPhonenumber
		{
			get
			{
				return this.CachedUserBase.FaxPhonenumber;
			}
		}

		public string ShortPhonenumber
		{
			get
			{
				return this.CachedUserBase.ShortPhonenumber;
			}
		}

		public string LyncNumber
		{
			get
			{
				return this.CachedUserBase.LyncPhonenumber;
			}
		}

		public string OfficePhonenumberFiltered
		{
			get
			{
				return this.CachedUserBase.OfficePhonenumberFiltered;
			}
		}

		public string MobilePhonenumberFiltered
		{
			get
			{
				return this.CachedUserBase.MobilePhonenumberFiltered;
			}
		}

		public string ShortPhonenumberFiltered
		{
			get
			{
				return this.CachedUserBase.ShortPhonenumberFiltered;
			}
		}

		public string LyncNumberFiltered
		{
			get
			{
				return this.CachedUserBase.LyncPhonenumberFiltered;
			}
		}

		public int RoutingPriority
		{
			get
			{
				return this.CachedUserBase.RoutingPriority;
			}
		}

		public string Title
		{
			get
			{
				return this.CachedUserBase.Title;
			}
		}

		public string Manager
		{
			get
			{
				return this.CachedUserBase.Manager;
			}
		}

		public string Smtp
		{
			get
			{
				return this.CachedUserBase.Smtp;
			}
		}

		/// <summary>
		/// Proxy values are shared by Dn, so a UserAlt set here is seen by every User with the same
		/// Dn.
		/// </summary>
		public UserAlt UserAlt
		{
			get
			{
				return this.DBReader.ProxyValues.UserAlt;
			}
			set
			{
				User.ProxyValues proxyValues = this.DBReader.ProxyValues;
				if (!proxyValues.IsEmpty)
				{
					proxyValues.UserAlt = value;
				}
			}
		}

		public string DnOU1
		{
			get
			{
				return User.DnOU1FromDN(this.Dn);
			}
		}

		public string SmtpAddress
		{
			get
			{
				return this.CachedUserBase.Smtp;
			}
		}

		public SyncName SyncName
		{
			get
			{
				return this.CachedUserBase.SyncName;
			}
		}

		public SyncName OrigSyncName
		{
			get
			{
				return this.CachedUserBase.OrgSyncName;
			}
		}

		public UsrTypeName TypeName
		{
			get
			{
				return this.CachedUserBase.UsrTypeName;
			}
		}

		/// <summary>
		/// Becomes true once values for this Dn are stored, even if another User instance with the
		/// same Dn stored them.
		/// </summary>
		public bool IsLoaded
		{
			get
			{
				return !this.DBReader.ProxyValues.IsEmpty;
			}
		}

		/// <summary>
		/// Loads on the calling thread only when the Dn has not been requested yet. If a background
		/// load is pending or finished, it returns at once, and the values may still be Empty.
		/// </summary>
		public User Loaded
		{
			get
			{
				if (this.DBReader.BeginLoadProxyValues())
				{
					User.Load(this);
				}
				return this;
			}
		}

		/// <summary>
		/// Holds only the id, Dn and display name directly; every other attribute is looked up by
		/// Dn when it is read.
		/// </summary>
		public User(int usr_id, string dn, string display_name)
		{
			this.Id = usr_id;
			this.Dn = dn;
			this.DisplayName = display_name;
		}

		/// <summary>
		/// Checks for the Dn under the provider's lock, then asks for a load after releasing it, so
		/// the request runs outside the lock.
		/// </summary>
		public void EnsureUserBaseProviderData()
		{
			bool notLoaded;
			using (User._userbaseprovider.RequireLock())
			{
				notLoaded = !User._userbaseprovider.ContainsDn(this.Dn);
			}
			if (notLoaded)
			{
				User._userbaseprovider.RequestUserLoad(this.Dn);
			}
		}

		public void ClearProxyValues()
		{
			this.DBReader.ClearProxyValues();
		}

		/// <summary>
		/// Queues a background load once per Dn. Later calls do nothing until ClearProxyValues or
		/// ClearProxyValueMap resets the requested state.
		/// </summary>
		public void BeginLoad()
		{
			if (this.DBReader.BeginLoadProxyValues())
			{
				User.BeginLoad(this);
			}
		}

		/// <summary>
		/// Reads through the public properties, so each field comes from whichever source its
		/// property uses. Unlisted field names give an empty string, and the routing priority is
		/// returned as its text form.
		/// </summary>
		public string GetUserValue(ExtendedDirectory.FieldName colenum)
		{
			switch (colenum)
			{
			case ExtendedDirectory.FieldName.alias:
				return this.Alias;
			case ExtendedDirectory.FieldName.city:
				return this.City;
			case ExtendedDirectory.FieldName.company:
				return this.Company;
			case ExtendedDirectory.FieldName.country:
				return this.Country;
			case ExtendedDirectory.FieldName.department:
				return this.Department;
			case ExtendedDirectory.FieldName.displayname:
				return this.DisplayName;
			case ExtendedDirectory.FieldName.dn:
				return this.Dn;
			case ExtendedDirectory.FieldName.fax_phonenumber:
				return this.FaxPhonenumber;
			case ExtendedDirectory.FieldName.home_phonenumber:
				return this.HomePhonenumber;
			case ExtendedDirectory.FieldName.initials:
				return this.Initials;
			case ExtendedDirectory.FieldName.mobile_phonenumber:
				return this.MobilePhonenumber;
			case ExtendedDirectory.FieldName.name:
				return this.Name;
			case ExtendedDirectory.FieldName.nt_account:
				return this.NtAccount;
			case ExtendedDirectory.FieldName.nt_domain:
				return this.NtDomain;
			case ExtendedDirectory.FieldName.office:
				return this.Office;
			case ExtendedDirectory.FieldName.office_phonenumber:
				return this.OfficePhonenumber;
			case ExtendedDirectory.FieldName.dn_ou1:
				return this.DnOU1;
			case ExtendedDirectory.FieldName.pager_phonenumber:
				return this.PagerPhonenumber;
			case ExtendedDirectory.FieldName.postal_code:
				return this.PostalCode;
			case ExtendedDirectory.FieldName.smtp_address:
				return this.SmtpAddress;
			case ExtendedDirectory.FieldName.state:
				return this.StateProvince;
			case ExtendedDirectory.FieldName.streetaddress:
				return this.StreetAddress;
			case ExtendedDirectory.FieldName.surname:
				return this.Surname;
			case ExtendedDirectory.FieldName.title:
				return this.Title;
			case ExtendedDirectory.FieldName.routingPriority:
				return this.RoutingPriority.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Any IDn with the same Dn counts as equal, compared ordinally and case-sensitively,
		/// including objects that are not a User.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is IDn))
			{
				return false;
			}
			IDn idn = obj as IDn;
			return this.Dn.Equals(idn.Dn);
		}

		/// <summary>
		/// Hashes the Dn alone, which keeps it consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Dn.GetHashCode();
		}

		/// <summary>
		/// Orders by display name ignoring case in the current culture, then by Dn. "anna" and
		/// "Anna" tie on the name, so the Dn comparison decides.
		/// </summary>
		public int CompareTo(User user)
		{
			int byName = string.Compare(this.DisplayName, user.DisplayName, StringComparison.CurrentCultureIgnoreCase);
			if (byName == 0)
			{
				return this.Dn.CompareTo(user.Dn);
			}
			return byName;
		}

		public override string ToString()
		{
			return this.DisplayName;
		}

		string IDn.Dn
		{
			get
			{
				return this.Dn;
			}
		}

		bool IEquatable<User>.Equals(User other)
		{
			return this.Dn == other.Dn;
		}

		private static string logId = "User";

		private static UserBaseProvider s_userbaseprovider = null;

		/// <summary>
		/// Users waiting for the background worker. BeginLoad fills it and the worker empties it,
		/// each under the queue's lock.
		/// </summary>
		private static Queue<User> _workerqueue;

		private static BackgroundWorker _worker;

		private static UserBaseProvider _userbaseprovider;

		/// <summary>
		/// Source of proxy values for both the worker and the synchronous Load.
		/// </summary>
		private static UserProvider _userprovider;

		public readonly int Id;

		public readonly string Dn;

		public readonly string DisplayName;

		private UserBase cachedUserBase;

		private User.UserDBReader dbreader;

		/// <summary>
		/// Holds one Dn's directory attributes as returned by the user provider. Every field is
		/// read-only except UserAlt.
		/// </summary>
		public class ProxyValues
		{
			public ProxyValues(string dn, string alias, string city, string company, string country, string department, string faxPhonenumber, string homePhonenumber, string initials, string mobilePhonenumber, string name, string ntAccount, string ntDomain, string office, string officePhonenumber, string pagerPhonenumber, string postalCode, string stateProvince, string streetAddress, string surname, string title, string xdomMailServer, string xdomMailFile, string zcdid, string organization, string organizationdn, string shortphonenumber, string lyncnumber, string lyncSipUri, bool lyncVoicemailEnabled,string displayName, string smtpAddress, string routingPriority)
			{
				this.Dn = dn;
				// Alias is stored in lower case, and a null alias throws here.
				this.Alias = alias.ToLower();
				this.City = city;
				this.Company = company;
				this.Country = country;
				this.Department = department;
				this.FaxPhonenumber = faxPhonenumber;
				this.HomePhonenumber = homePhonenumber;
				this.Initials = initials;
				this.MobilePhonenumber = mobilePhonenumber;
				this.Name = name;
				this.NtAccount = ntAccount;
				this.NtDomain = ntDomain;
				this.Office = office;
				this.OfficePhonenumber = officePhonenumber;
				this.PagerPhonenumber = pagerPhonenumber;
				this.PostalCode = postalCode;
				this.StateProvince = stateProvince;
				this.StreetAddress = streetAddress;
				this.Surname = surname;
				this.Title = title;
				this.PBXId = zcdid;
				this.XDomMailServer = xdomMailServer;
				this.XDomMailFile = xdomMailFile;
				this.Organization = organization;
				this.OrganizationDn = organizationdn;
				this.ShortPhoneNumber = shortphonenumber;
				this.LyncNumber = lyncnumber;
				this.LyncSipUri = lyncSipUri;
				this.LyncVoicemailEnabled = lyncVoicemailEnabled;
				this.DisplayName = displayName;
				this.SmtpAddress = smtpAddress;
				this.RoutingPriority = routingPriority;
			}

			/// <summary>
			/// Uses a reference comparison, so only the shared Empty instance counts, not a
			/// separately built instance with the same field values.
			/// </summary>
			public bool IsEmpty
			{
				get
				{
					return this == User.ProxyValues.Empty;
				}
			}

			public readonly string Dn;

			public readonly string Alias;

			public readonly string City;

			public readonly string Company;

			public readonly string Country;

			public readonly string Department;

			public readonly string FaxPhonenumber;

			public readonly string HomePhonenumber;

			public readonly string Initials;

			public readonly string MobilePhonenumber;

			public readonly string Name;

			public readonly string NtAccount;

			public readonly string NtDomain;

			public readonly string Office;

			public readonly string OfficePhonenumber;

			public readonly string PagerPhonenumber;

			public readonly string PostalCode;

			public readonly string StateProvince;

			public readonly string StreetAddress;

			public readonly string Surname;

			public readonly string Title;

			public readonly string PBXId;

			public readonly string XDomMailServer;

			public readonly string XDomMailFile;

			public readonly string Organization;

			public readonly string OrganizationDn;

			public readonly string ShortPhoneNumber;

			public readonly string LyncNumber;

			public readonly string LyncSipUri;

			public readonly bool LyncVoicemailEnabled;

			public readonly string DisplayName;

			public readonly string SmtpAddress;

			public readonly string RoutingPriority;

			/// <summary>
			/// This field is mutable and shared. User.UserAlt is not written while the values are
			/// the shared Empty instance, which every unloaded user sees.
			/// </summary>
			public UserAlt UserAlt = UserAlt.Empty;

			/// <summary>
			/// Shared placeholder returned for every Dn that has no stored values.
			/// </summary>
			public static readonly User.ProxyValues Empty = new User.ProxyValues("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",false, "", "","");
		}

		/// <summary>
		/// Gives each user a view onto two static collections shared by all users. proxymap holds
		/// loaded values by Dn, and proxymapqueue lists the Dns already requested or loaded. The
		/// queue is used as a set: Contains checks keep each Dn in it at most once.
		/// </summary>
		public class UserDBReader
		{
			/// <summary>
			/// Forgets all loaded values and all requested marks, so every Dn can be loaded again.
			/// </summary>
			public static void ClearProxyValueMap()
			{
				using (ZyLock.Lock(User.UserDBReader.proxymap, "User.ClearProxyValueMap (proxymap)"))
				{
					User.UserDBReader.proxymap.Clear();
				}
				using (ZyLock.Lock(User.UserDBReader.proxymapqueue, "User.ClearProxyValueMap (proxymapqueue)"))
				{
					User.UserDBReader.proxymapqueue.Clear();
				}
			}

			/// <summary>
			/// Fetched from the UserProvider captured at creation, not from the user-base provider
			/// that CachedUserBase uses.
			/// </summary>
			public UserBase UserBase
			{
				get
				{
					if (this.userbase == null)
					{
						this.userbase = this.userprovider.GetUserBaseFromDn(this.user.Dn);
					}
					return this.userbase;
				}
			}

			public User.ProxyValues ProxyValues
			{
				get
				{
					User.ProxyValues result;
					// This read takes the same lock as the writes to proxymap. The lock
					// names suggest ZyLock locks on the collection object.
					using (ZyLock.Lock(User.UserDBReader.proxymap, "User.ProxyValues (proxymap)"))
					{
						if (User.UserDBReader.proxymap.TryGetValue(this.user.Dn, out result))
						{
							return result;
						}
					}
					// A Dn with no stored values gets the shared Empty instance, never null.
					return User.ProxyValues.Empty;
				}
			}

			public UserDBReader(UserProvider userprovider, User user)
			{
				this.user = user;
				this.userprovider = userprovider;
			}

			/// <summary>
			/// Removes the Dn from both collections, so IsLoaded turns false and the next BeginLoad
			/// requests it again.
			/// </summary>
			internal void ClearProxyValues()
			{
				using (ZyLock.Lock(User.UserDBReader.proxymap, "User.ClearProxyValues (proxymap)"))
				{
					User.UserDBReader.proxymap.Remove(this.user.Dn);
				}
				using (ZyLock.Lock(User.UserDBReader.proxymapqueue, "User.ClearProxyValues (proxymapqueue)"))
				{
					if (User.UserDBReader.proxymapqueue.Contains(this.user.Dn))
					{
						// Queue cannot remove a value from the middle, so it is rebuilt from a
						// list without this Dn, keeping the others in their order.
						List<string> list = new List<string>(User.UserDBReader.proxymapqueue.ToArray());
						list.Remove(this.user.Dn);
						User.UserDBReader.proxymapqueue = new Queue<string>(list);
					}
				}
			}

			/// <summary>
			/// Works as a test-and-set under the queue's lock. True means this caller made the
			/// request and must start the load; false means a request or load already exists.
			/// </summary>
			internal bool BeginLoadProxyValues()
			{
				bool result;
				using (ZyLock.Lock(User.UserDBReader.proxymapqueue, "User.BeginLoadProxyValues (proxymapqueue)"))
				{
					if (User.UserDBReader.proxymapqueue.Contains(this.user.Dn))
					{
						result = false;
					}
					else
					{
						User.UserDBReader.proxymapqueue.Enqueue(this.user.Dn);
						result = true;
					}
				}
				return result;
			}

			/// <summary>
			/// Stores the values, then marks the Dn as requested, so values stored through Load
			/// without BeginLoad also block later requests. Values stored later for the same Dn
			/// replace earlier ones.
			/// </summary>
			internal void EndLoadProxyValues(User.ProxyValues val)
			{
				using (ZyLock.Lock(User.UserDBReader.proxymap, "User.EndLoadProxyValues (proxymap)"))
				{
					User.UserDBReader.proxymap[this.user.Dn] = val;
				}
				using (ZyLock.Lock(User.UserDBReader.proxymapqueue, "User.EndLoadProxyValues (proxymapqueue)"))
				{
					if (!User.UserDBReader.proxymapqueue.Contains(this.user.Dn))
					{
						User.UserDBReader.proxymapqueue.Enqueue(this.user.Dn);
					}
				}
			}

			private UserProvider userprovider;

			private User user;

			private UserBase userbase;

			private static Queue<string> proxymapqueue = new Queue<string>();

			private static Dictionary<string, User.ProxyValues> proxymap = new Dictionary<string, User.ProxyValues>();
		}

		/// <summary>
		/// Selector for Get, whose members from Dn to LyncSipUri take the values 0 to 28 in order.
		/// </summary>
		public enum Property
		{
			Dn,
			Alias,
			City,
			Company,
			Country,
			Department,
			FaxPhonenumber,
			HomePhonenumber,
			Initials,
			MobilePhonenumber,
			Name,
			NtAccount,
			NtDomain,
			Office,
			OfficePhonenumber,
			PagerPhonenumber,
			PostalCode,
			StateProvince,
			StreetAddress,
			Surname,
			Title,
			PBXId,
			XDomMailServer,
			XDomMailFile,
			Organization,
			OrganizationDn,
			ShortPhoneNumber,
			LyncNumber,
			LyncSipUri,
			// property ZyDesk's custom presence reads
			extensionNumber = 29,
		}
	}
}
