/*
 * Holds one call-history record as read-only properties set through its constructors; only the end
 * time can change afterward, through UpdateEnded. Records made with the public four-argument
 * constructor get a fresh GUID and start with equal start and end times. Records built from call
 * data carry a start time, duration and contact details and have no GUID. Equality and hashing
 * follow the GUID when there is one. ToString shows the start time, elapsed time, number and call
 * type.
 */
namespace Brivevan.Cs.Mod.Switch
{
	using System;
	using System.Text;

	public class CallHistoryItem
	{
		private string guid;
		private string owner_dn;
		private string number;
		private CallHistoryItem.CallType calltype;
		private DateTime created;
		private DateTime ended;
		private int id;
		private string result;
		private int duration;
		private string callerNum;
		private string zyTag;
		private string channelID;
		/// <summary>
		/// No constructor assigns this, so it keeps its initial value of -1.
		/// </summary>
		private int receptID = -1;
		private int answerSecs = 0;
		private int transferSecs = 0;
		private string forwardedBy;
		private string note;
		private string name;
		private string company;
		private string numberType;
		private string title;
		private string city;
		private string streetAddress;
		private string mediaType;

		#region Property
		public string Guid
		{
			get
			{
				return this.guid;
			}
		}
		public string OwnerDn
		{
			get
			{
				return this.owner_dn;
			}
		}
		public string Number
		{
			get
			{
				return this.number;
			}
		}
		public CallHistoryItem.CallType ItemCallType
		{
			get
			{
				return this.calltype;
			}
		}
		public DateTime Created
		{
			get
			{
				return this.created;
			}
		}
		public DateTime Ended
		{
			get
			{
				return this.ended;
			}
		}
		public int ID
		{
			get
			{
				return this.id;
			}
		}
		public string Result
		{
			get
			{
				return this.result;
			}
		}
		public int Duration
		{
			get
			{
				return this.duration;
			}
		}
		public string CallerNum
		{
			get
			{
				return this.callerNum;
			}
		}
		public string ZyTag
		{
			get
			{
				return this.zyTag;
			}
		}
		public string ChannelID
		{
			get
			{
				return this.channelID;
			}
		}
		public int ReceptID
		{
			get
			{
				return this.receptID;
			}
		}
		public int AnswerSecs
		{
			get
			{
				return this.answerSecs;
			}
		}
		public int TransferSecs
		{
			get
			{
				return this.transferSecs;
			}
		}
		public string ForwardedBy
		{
			get
			{
				return this.forwardedBy;
			}
		}
		public string Note
		{
			get
			{
				return this.note;
			}
		}
		public string Name
		{
			get
			{
				return this.name;
			}
		}
		public string Company
		{
			get
			{
				return this.company;
			}
		}
		public string NumberType
		{
			get
			{
				return this.numberType;
			}
		}
		public string Title
		{
			get
			{
				return this.title;
			}
		}
		public string City
		{
			get
			{
				return this.city;
			}
		}
		public string StreetAddress
		{
			get
			{
				return this.streetAddress;
			}
		}
		public string MediaType
		{
			get
			{
				return this.mediaType;
			}
		}
		#endregion

		#region Konstruktorer

		/// <summary>
		/// Generates the GUID as 32 hex digits without hyphens (format "N") and uses the creation
		/// time as the end time too. The elapsed time therefore stays zero until UpdateEnded is
		/// called.
		/// </summary>
		public CallHistoryItem(string owner_dn, string number, CallType calltype, System.DateTime created)
			: this(System.Guid.NewGuid().ToString("N"), owner_dn, number, calltype, created, created)
		{ }

		internal CallHistoryItem(string guid, string owner_dn, string number,
			CallType calltype, System.DateTime created, DateTime ended)
		{
			// The internal constructor sets the ID to -1, whereas the call-data constructor uses
			// 0.
			this.id = -1;
			this.guid = guid;
			this.calltype = calltype;
			this.created = created;
			this.ended = ended;
			this.number = number;
			this.owner_dn = owner_dn;
		}

		public CallHistoryItem(string ZyTag, DateTime StartTime, string Result, String Number,
			int Duration, int AnswerSecs, int TransferSecs, TimeSpan serverDif, bool useServerDif, string owner_dn, string forwardedBy, string note,
			string name, string company, string numberType, string title, string city, string streetaddress, string mediatype)
		{

            // A record built from call data has a null guid, so Equals and GetHashCode fall back
            // to reference identity for it.
            id = 0;
            guid = null;
            result = Result;
			duration = Duration;
			number = Number;
			callerNum = Number;
			zyTag = ZyTag;
			channelID = ChannelID;
			// Shifting by serverDif moves both ends by the same amount. StartTime 10:00:00,
			// Duration 90 and serverDif +00:00:02 give Created 10:00:02 and Ended 10:01:32.
			if (useServerDif == true)
			{
				created = StartTime + serverDif;
				ended = StartTime + TimeSpan.FromSeconds(Duration) + serverDif;
			}
			else
			{
				created = StartTime;
				ended = StartTime + TimeSpan.FromSeconds(Duration);
			}
			answerSecs = AnswerSecs;
			transferSecs = TransferSecs;
			this.owner_dn = owner_dn;
			this.forwardedBy = forwardedBy;
			this.note = note;
			this.name = name;
			this.company = company;
			this.numberType = numberType;
			this.title = title;
			this.city = city;
			this.streetAddress = streetaddress;
			this.mediaType = mediatype;
		}
		#endregion

		public void UpdateEnded()
		{
			// Takes local time from DateTime.Now, so the elapsed time shown by ToString is
			// measured against the local clock.
			ended = DateTime.Now;
		}

		public override bool Equals(object obj)
		{
			if (obj is CallHistoryItem)
			{
				
					CallHistoryItem c = (obj as CallHistoryItem);
					// A record without a GUID equals only itself. Otherwise two records match when
					// their GUID strings match, whatever their other fields hold.
					return this.guid == null ? ReferenceEquals(this, c) : this.guid.Equals(c.guid);
				
			}
			else
				return false;
		}

		public override int GetHashCode()
		{
            
				// Follows Equals: it uses the GUID's hash when there is a GUID and the
				// object-identity hash otherwise, so equal records always get equal hashes.
				return this.guid == null ? base.GetHashCode() : this.guid.GetHashCode();
            
		}

		public override string ToString()
		{
			StringBuilder b = new StringBuilder();
			b.Append(this.created.ToString());
			b.Append(" (");
			// Minutes and seconds are each padded to two digits. An elapsed 75 seconds appends
			// "(01:15) ", followed by text such as "555 (Incoming)".
			TimeSpan r = this.ended - this.created;
			if (r.Minutes < 10)
			{
				b.Append("0");
			}
			b.Append(r.Minutes);
			b.Append(":");
			if (r.Seconds < 10)
			{
				b.Append("0");
			}
			b.Append(r.Seconds);
			b.Append(") ");
			b.Append(String.Format("{0} ({1})", this.number, this.calltype.ToString()));
			return b.ToString();
		}

       #region Delte

		/// <summary>
		/// The call-data constructor never sets calltype, so such records hold 0. That value
		/// matches no member here and prints as "0" in ToString.
		/// </summary>
		public enum CallType
		{
			Incoming = 1,
			Outgoing = 2,
			OutgoingTransfer = 3,
			CallBack = 4
		}

		#endregion
	}
}
