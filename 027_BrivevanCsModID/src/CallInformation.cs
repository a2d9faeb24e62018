/*
 * Holds caller details for one phone number and renders chosen fields as text through format
 * tokens. The details come from one of four Update overloads: key/value lines, a GateKeeper
 * channel record, another instance, or explicit values. Each of these overloads recomputes the
 * number-only flag and then raises Updated. Raising Updated marks the instance as updated once and
 * calls every handler added through RegisterSubscriber. UpdateNumber and UpdateNumbertype raise
 * nothing. The shared Empty instance is recognised by reference, and the Update overloads and
 * UpdateNumbertype throw rather than change it.
 */
using System.Text;
using System.Collections.Generic;
using System;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.ID
{
	public class CallInformation
	{
		/// <summary>
		/// Single shared instance; IsEmpty compares references, so a separately built instance with
		/// the same blank values does not count as empty.
		/// </summary>
		public static CallInformation Empty
		{
			get { return empty; }
		}
		private static CallInformation empty = new CallInformation("", "");
		
		/// <summary>
		/// Set by OnUpdated and never reset, so it stays true after the first update.
		/// </summary>
		private bool updatedonce = false;
		private string city;
		/// <summary>
		/// Starts true and is recomputed by SetHasNumberOnly after every change to the descriptive
		/// fields.
		/// </summary>
		private bool hasnumberonly = true;
		private bool matchFound = false;
		private string company;
		private string name;
		private string number;
		private string zapZyTag;
		private string phonetype;
		private string street;
		private string title;
		private string email;
		private string organization;
		private string department;
		private string info;
		private string dn;
		private string priority;
		private string queueweight;
		private string customerId;
		private string customerSegmentName;
		public bool IsUpdatedOnce
		{
			get
			{
				return updatedonce;
			}
		}
		/// <summary>
		/// True only for a non-Empty instance with at least one descriptive field set; number and
		/// tag alone give false.
		/// </summary>
		public bool HasMetaData {get {return !IsEmpty && !hasnumberonly;}}
		public bool IsEmpty {get {return this == empty;}}
		public bool HasCity	{ get { return !string.IsNullOrEmpty(city); }}
		public string City { get { return city;	} }
		public bool MatchFound { get { return matchFound; }	}	
		/// <summary>
		/// A company equal to the name is treated as absent. For example, name "Nordic Ltd" with
		/// company "Nordic Ltd" gives false, so ToString skips the company.
		/// </summary>
		public bool HasCompany	{ get { return !string.IsNullOrEmpty(company) && !company.Equals(name); }}
		public string Company { get { return company; }	}
		public bool HasName { get { return !string.IsNullOrEmpty(name); }}
		public string Name { get { return name; }
			set { name = value; }
		}
		public bool HasNumber { get { return !string.IsNullOrEmpty(number); }}
		public string Number { get {return number;}	}
		public string ZapZyTag { get {return zapZyTag;}}
		public bool HasZapZyTag {get{return !string.IsNullOrEmpty(zapZyTag);}}
		public bool HasPhoneType { get { return !string.IsNullOrEmpty(phonetype); }}
		public string PhoneType { get { return phonetype; }	}
		public bool HasStreet { get { return !string.IsNullOrEmpty(street); }}
		public string Street { get { return street; }	}
		/// <summary>
		/// A title counts only when a name is also present.
		/// </summary>
		public bool HasTitle { get { return !string.IsNullOrEmpty(title) && HasName; }}
		public string Title { get { return title; }	}
		public bool HasEmail { get { return !string.IsNullOrEmpty(email); } }
		public string Email { get { return email; } }
		public bool HasOrganization { get { return !string.IsNullOrEmpty(organization); } }
		public string Organization { get { return organization; } }
		public bool HasDepartment { get { return !string.IsNullOrEmpty(department); } }
		public string Department { get { return department; } }
		public bool HasInfo { get { return !string.IsNullOrEmpty(info); } }
		public string Info { get { return info; } }
		public bool HasDn {get { return !string.IsNullOrEmpty(dn); }}
		public string Dn { get { return dn; } }
		public bool HasPriority { get { return !string.IsNullOrEmpty(priority); } }
		public string Priority { get { return priority; } }
		public bool HasQueueWeight { get { return !string.IsNullOrEmpty(queueweight); } }
		public string QueueWeight { get { return queueweight; } }
		public bool HasCustomerId { get { return !string.IsNullOrEmpty(customerId); } }
		public string CustomerId { get { return customerId; } }
		public bool HasCustomerSegmentName { get { return !string.IsNullOrEmpty(customerSegmentName); } }
		public string CustomerSegmentName { get { return customerSegmentName; } }
		
		
		/// <summary>
		/// Update raises Updated during construction, so IsUpdatedOnce is already true here,
		/// although no subscriber can be attached yet.
		/// </summary>
		public CallInformation(IEnumerable<string> content, char delimiter)
		{
			Update(content, delimiter);
			SetHasNumberOnly();
		}
				
		/// <summary>
		/// Builds a number-only record without raising Updated, so IsUpdatedOnce stays false and
		/// HasMetaData is false until an update supplies a descriptive field.
		/// </summary>
		public CallInformation(string number, string zapZyTag = "")
		{
			this.number = number;
			this.zapZyTag = zapZyTag;
			SetHasNumberOnly();
		}
		/// <summary>
		/// Number, zapZyTag and queueweight are not consulted, so a record carrying only a queue
		/// weight still counts as number-only. Rerun this after any field change, or HasMetaData
		/// goes stale.
		/// </summary>
		private void SetHasNumberOnly()
		{
			hasnumberonly = !HasCity && 
				!HasCompany && 
				!HasDepartment && 
				!HasEmail && 
				!HasName && 
				!HasOrganization && 
				!HasPhoneType && 
				!HasStreet && 
				!HasTitle &&
				!HasInfo &&
				!HasDn &&
				!HasPriority &&
				!HasCustomerId &&
				!HasCustomerSegmentName;
		}
		/// <summary>
		/// Raised synchronously on the thread that performs the update.
		/// </summary>
		public event EventHandler Updated;
		/// <summary>
		/// Overwrites every descriptive field and the number, nulls included, and leaves matchFound
		/// and zapZyTag untouched. Arguments are taken by position, and queueweight comes last even
		/// though the fields are assigned in a different order. Returns this so calls can be
		/// chained.
		/// </summary>
		public CallInformation Update(string city, string company, string name, string number, string phonetype, string street, string title, string email,
		                              string organization, string department, string info, string dn, string priority, string customerId, string customerSegmentName, string queueweight)
		{
			if (IsEmpty) {
				throw new Exception("Cannot not update CallInformation.Empty");
			}
			
			this.city = city;
			this.company = company;
			this.name = name;
			this.number = number;
			this.phonetype = phonetype;	
			this.street = street;	
			this.title = title;	
			this.email = email;	
			this.organization = organization;
			this.department = department;
			this.info = info;
			this.dn = dn;
			this.priority = priority;
			this.queueweight = queueweight;
			this.customerId = customerId;
			this.customerSegmentName = customerSegmentName;
			
			
			SetHasNumberOnly();
			
			// Event
			OnUpdated(EventArgs.Empty);
			return this;
		}
		/// <summary>
		/// Changes only the number: no event is raised, and the number-only flag does not depend on
		/// this field.
		/// </summary>
		public void UpdateNumber(string number)
		{
			this.number = number;
		}
		
		/// <summary>
		/// Call subscribers with CallInformation every time we are updated
		/// </summary>
		public delegate void SetInformationHandler(CallInformation callinfo);
		/// <summary>
		/// Each call adds another anonymous wrapper, so registering the same handler twice calls it
		/// twice per update. Because the wrapper is anonymous, it cannot be removed with -=.
		/// </summary>
		public void RegisterSubscriber(SetInformationHandler handler)
		{
			Updated += delegate(object o, EventArgs e) {
				this.MetaHandler(handler);
			};
		}
		private void MetaHandler(SetInformationHandler handler)
		{
			handler(this);
		}
		
		
		/// <summary>
		/// Copies every field except matchFound and zapZyTag. An Empty source returns early without
		/// raising Updated.
		/// </summary>
		public void Update(CallInformation callinformation)
		{
			if (IsEmpty) {
				throw new Exception("Cannot not update CallInformation.Empty");
			}
			
			if (callinformation.IsEmpty) { return; }
			
			city = callinformation.city;
			company = callinformation.company;
			name = callinformation.name;
			number = callinformation.number;
			phonetype = callinformation.phonetype;	
			street = callinformation.street;	
			title = callinformation.title;	
			email = callinformation.email;	
			organization = callinformation.organization;
			department = callinformation.department;
			info = callinformation.info;
			dn = callinformation.dn;
			priority = callinformation.priority;
			queueweight = callinformation.queueweight;
			customerId = callinformation.customerId;
			customerSegmentName = callinformation.customerSegmentName;
			
			SetHasNumberOnly();
			
			// Event
			OnUpdated(EventArgs.Empty);
		}
		
		/// <summary>
		/// Walks the formatters in order and appends each field that passes its Has check, using
		/// Format with the value as {0}. For example, (Name, "{0}") and (Company, " ({0})") with
		/// name "Kim" and company "Acme" give "Kim (Acme)". With no formatters the result is "".
		/// </summary>
		public string ToString(params ToStringFormat[] formatters)
		{
			StringBuilder sb = new StringBuilder();
			
			foreach (ToStringFormat stringFormat in formatters)
			{
				string value = string.Empty;
				switch (stringFormat.Token)
				{
					case Tokens.City:
						if (HasCity) {
							value = city;
						}
						break;
					case Tokens.Department:
						if (HasDepartment) {
							value = department;
						}
						break;
					case Tokens.Email:
						if (HasEmail) {
							value = email;
						}
						break;
					case Tokens.Company:
						if (HasCompany) {
							value = company;
						}
						break;
					case Tokens.Name:
						if (HasName) {
							value = name;
						}
						break;
					case Tokens.Number:
						if (HasNumber) {
							value = number;
						}
						break;
					case Tokens.Organization:
						if (HasOrganization) {
							value = organization;
						}
						break;
					case Tokens.Phonetype:
						if (HasPhoneType) {
							value = phonetype;
						}
						break;
					case Tokens.Street:
						if (HasStreet) {
							value = street;
						}
						break;
					case Tokens.Title:
						if (HasTitle) {
							value = title;
						}
						break;
					case Tokens.Info:
						if (HasInfo) {
							value = info;
						}
						break;
					case Tokens.Dn:
						if (HasDn) {
							value = dn;
						}
						break;
					case Tokens.Priority:
						if (HasPriority) {
							value = priority;
						}
						break;
					case Tokens.QueueWeight:
						if (HasQueueWeight) {
							value = queueweight;
						}
						break;
					case Tokens.CustomerId:
						if (HasCustomerId) {
							value = customerId;
						}
						break;
					case Tokens.CustomerSegmentName:
						if (HasCustomerSegmentName) {
							value = customerSegmentName;
						}
						break;
					default:
						break;
				}
				
				// Missing fields are skipped entirely, so the separators written inside Format
				// appear only around present values.
				if (!string.IsNullOrEmpty(value)) {				
					sb.AppendFormat(stringFormat.Format, stringFormat.PrepareValue(value));
				}
			}
					
			return sb.ToString();
		}
		
		
		#region older

		/// <summary>
		/// Recomputes the number-only flag but raises no event.
		/// </summary>
		public void UpdateNumbertype(string numbertype)
		{
			if (IsEmpty) {
				throw new Exception("Cannot not update CallInformation.Empty");
			}
			phonetype = numbertype;
			SetHasNumberOnly();
		}

		
		/// <summary>
		/// Each entry is a "KEY&lt;delimiter&gt;value" pair. Keys are trimmed and case-insensitive,
		/// and unknown keys are ignored.
		/// </summary>
		public void Update(IEnumerable<string> content, char delimiter)
		{
			if (IsEmpty) {
				throw new Exception("Cannot not update CallInformation.Empty");
			}
			
			// Only these fields are cleared first. Phonetype, info, queueweight, email,
			// organization, department and matchFound keep earlier values when the content omits
			// them.
			city = customerSegmentName = company = name = number = street = title = dn = 
				priority = customerId = null;
			
			foreach (string line in content)
			{
				// With '=' as delimiter, "CITY=Oslo" yields two parts. "A=b=c" yields three parts
				// and "CITY" alone yields one, and both are skipped.
				string[] data = line.Split(new char[] { delimiter });
			
				if (data.Length != 2) { continue;}
				
				string value = data[1].Trim();
				// for the love of god: never send "NULL" or get an empty value in the channel information for the agent!!!
				if (value.Equals("") || value.ToUpper().Equals("NULL")) { 
					continue;
				}
				// No EMAIL, ORGANIZATION or DEPARTMENT key is handled here, so those fields are
				// never set from content.
				switch (data[0].Trim().ToUpper())
				{
					case "FOUNDMATCH":
						// Only the exact value "1" sets a match; any other non-empty value clears
						// it.
						matchFound = "1".Equals(value);
						break;
					case "CITY":
						city = value;
						break;
					case "COMPANY":
						company = value;
						break;
					case "NAME":
						name = value;
						break;
					case "NUMBER":
						number = value;
						break;
					case "NUMBERTYPE":
						phonetype = value;
						break;
					case "STREETADDRESS":
						street = value;
						break;
					case "TITLE":
						title = value;
						break;
					case "INFO":
						info = value;
						break;
					case "DN":
						dn = value;
						break;
					case "PRIORITY":
						priority = value;
						break;
					case "QUEUEWEIGHT":
						queueweight = value;
						break;
					case "CUSTOMERID":
						customerId = value;
						break;
					case "CUSTOMERSEGMENTNAME":
						customerSegmentName = value;
						break;
					default:
						break;
				}
			}
			
			SetHasNumberOnly();
			
			// Event
			OnUpdated(EventArgs.Empty);
		}
		/// <summary>
		/// Copies the channel record's fields even when they are null. It leaves number, email,
		/// organization, department and zapZyTag unchanged, and stores the queue weight as its
		/// ToString text.
		/// </summary>
		public void Update(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelInformation ci)
		{
			if (IsEmpty) {
				throw new Exception("Cannot not update CallInformation.Empty");
			}
			matchFound = ci.FoundMatch;
			city = ci.City;
			company = ci.Company;
			name = ci.Name;;
			phonetype = ci.NumberType;
			street = ci.StreetAddress;
			title = ci.Title;
			info = ci.Info;
			dn = ci.Dn;
			priority = ci.Priority;
			queueweight = ci.QueueWeight.ToString();
			customerId = ci.CustomerId;
			customerSegmentName = ci.CustomerSegmentName;
			
			SetHasNumberOnly();
			
			// Event
			OnUpdated(EventArgs.Empty);
		}
		#endregion
	
		#region events
		
		// Fire the event
		private void OnUpdated(EventArgs e)
		{
			// Set before raising the event, so it becomes true even when there are no subscribers.
			updatedonce = true;
			if (Updated != null) {
				Updated(this, e);
			}
		}
		#endregion
		
		public enum Tokens
		{
			City,
			Company,
			Department,
			Email,
			Name,
			Number,
			Organization,
			Phonetype,
			Street,
			Title,
			Info,
			Dn,
			Priority,
			QueueWeight,
			CustomerId,
			CustomerSegmentName
			
		}
		
		/// <summary>
		/// Pairs a token with a composite format whose {0} receives the field value, plus an
		/// optional formatter applied to the value first.
		/// </summary>
		public struct ToStringFormat
		{
			private StringFormatter formatter;
			
			public readonly Tokens Token;
			public readonly string Format;
			public ToStringFormat(Tokens token, string format)
			{
				Token = token;
				Format = format;
				formatter = null;
			}
			public ToStringFormat(Tokens token, string format, StringFormatter formatter) : this(token, format)
			{
				this.formatter = formatter;			
			}
			
			/// <summary>
			/// Without a formatter the value passes through unchanged.
			/// </summary>
			public string PrepareValue(string value)
			{
				if (formatter != null) {
					return formatter.FormatString(value);
				}
				return value;
			}
			
		}
	}
}
