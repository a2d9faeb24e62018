/*
 * Parses one XML presence document for a contact into read-only fields. The constructor passes the
 * text to constructFromXmlData, which walks each element once and fills in the URI, status, note,
 * location, activity, publish time and call-forwarding data. Status strings go through ParseState,
 * and an active call-forwarding block overrides the parsed status with Forwarded or
 * ForwardedPermanent. The publish time is converted to local time, and a coarse age text such as
 * "3:hours" is computed from it while parsing and again on every read of StatePublishDuration.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using System.IO;
using System.Xml;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
	public class LyncState
	{
		private const string logId = "LyncState";
		/// <summary>
		/// Remembers the last container element opened and is never reset on end tags, so its only
		/// effect is to tell an Active element seen after CallForwardingAlways from one seen before
		/// it.
		/// </summary>
		private enum LyncXMLSection { NA, LyncPresenceData, Data, LyncStateData, CallForwardingAlways }
		public enum LyncForwardingLevel { Unknown, Normal, Calendar, Permanent };
		private string uri = "";
		private LyncStatus status = LyncStatus.Unknown;
		private LyncStatus aggregatedStatus = LyncStatus.Unknown;
		private string note = "";
		private DateTime statePublishTime;
		private string statePublishDuration;
		private string location = "";
		private string lyncactivity = "";
		private string ipPhoneNumber;
		private string checkPublishTime = string.Empty;
		private bool forwardActive;
		private string forwardNumber;
		private string forwardLevel;

		public string Uri
		{
			get { return uri; }
		}

		public LyncStatus State
		{
			get { return status; }
		}

		public LyncStatus AggregatedStatus
		{
			get { return aggregatedStatus; }
		}

		public string Note
		{
			get { return note; }
		}

		/// <summary>
		/// last time last activity and calender state where changed
		/// </summary>
		public DateTime StatePublishTime
		{
			get { return statePublishTime; }
		}

		/// <summary>
		/// Recomputes the age against the current clock on every read; if no publish time was
		/// parsed, StatePublishTime is the DateTime default and the text is a very large day count.
		/// </summary>
		public string StatePublishDuration
		{
			get
			{
				CalcDuration(StatePublishTime);
				return statePublishDuration;
			}
		}

		public string Location
		{
			get { return location; }
		}

		public string LyncActivity
		{
			get { return lyncactivity; }
		}


		private System.Text.Encoding Utf8Encoding
		{
			get { return new System.Text.UTF8Encoding(false); }
		}

		public string IpPhoneNumber
		{
			get
			{
				return ipPhoneNumber;
			}
			set
			{
				ipPhoneNumber = value;
			}
		}
		public bool ForwardActive
		{
			get { return forwardActive; }
			set { forwardActive = value; }
		}
		public string ForwardNumber
		{
			get { return forwardNumber; }
			set { forwardNumber = value; }
		}
		public string ForwardLevel
		{
			get { return forwardLevel; }
			set { forwardLevel = value; }
		}

		/// <summary>
		/// Null or empty input leaves every field at its initializer; any exception during parsing,
		/// including a malformed publish time, is only logged, so the object keeps whatever fields
		/// were read before the failure.
		/// </summary>
		public LyncState(string xmldata)
		{
			constructFromXmlData(xmldata);
		}

		private void constructFromXmlData(string xmlData)
		{
			TextReader tr = null;
			XmlTextReader xmlReader = null;
			LyncXMLSection section = LyncXMLSection.NA;

			if (!string.IsNullOrEmpty(xmlData))
			{
				try
				{
					tr = new StringReader(xmlData);
					xmlReader = new XmlTextReader((tr));
					// Stops the reader from fetching DTDs or external entities referenced by the
					// document.
					xmlReader.XmlResolver = null;

					// The hierarchy is flattened: leaf elements such as State or LyncNote are
					// matched by name wherever they appear, ReadString takes their text content,
					// and a repeated name keeps its last value.
					while (xmlReader.Read())
					{
						if (xmlReader.NodeType == XmlNodeType.Element)
						{
							if (xmlReader.Name == "LyncPresenceData")
								section = LyncXMLSection.LyncPresenceData;
							else if (xmlReader.Name == "Data")
								section = LyncXMLSection.Data;
							else if (xmlReader.Name == "LyncStateData")
								section = LyncXMLSection.LyncStateData;
							else if (xmlReader.Name == "CallForwardingAlways")
								section = LyncXMLSection.CallForwardingAlways;
							else if (xmlReader.Name == "ContactURI")
								uri = xmlReader.ReadString();
							else if (xmlReader.Name == "State")
								status = ParseState(xmlReader.ReadString());
							else if (xmlReader.Name == "LyncStateAggregateState")
								aggregatedStatus = ParseState(xmlReader.ReadString());
							else if (xmlReader.Name == "LyncNote")
								note = xmlReader.ReadString();
							else if (xmlReader.Name == "LyncLocation")
								location = xmlReader.ReadString();
							else if (xmlReader.Name == "LyncActivity")
								lyncactivity = xmlReader.ReadString();
							else if (xmlReader.Name == "StatePublishTime")
							{
								statePublishTime = ParseStatePublishTimeAndDuration(xmlReader.ReadString());
							}
							else if (xmlReader.Name == "Active")
							{
								// An active forward replaces whatever status State set so far, but
								// a State element later in the document overwrites it again.
								if (section == LyncXMLSection.CallForwardingAlways)
								{
									this.ForwardActive = (xmlReader.ReadString().ToLower().Trim() == "true");

									if (this.ForwardActive)
									{
										this.status = LyncStatus.Forwarded;
									}
								}
							}
							else if (xmlReader.Name == "ForwardNumber")
							{
								this.ForwardNumber = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "ForwardLevel")
							{
								this.ForwardLevel = xmlReader.ReadString();
								// Relies on document order: ForwardLevel upgrades the status to
								// ForwardedPermanent only if Active was already read as true, and
								// the comparison with "Permanent" is case-sensitive.
								if (this.ForwardActive && this.ForwardLevel == LyncForwardingLevel.Permanent.ToString())
								{
									this.status = LyncStatus.ForwardedPermanent;
								}                                
							}
						}
					}
				}
				catch (Exception ex)
				{
					Log.LogExceptionLowLevel(logId, "constructFromXmlData error: ", ex);
				}
				finally
				{
					if (xmlReader != null)
					{
						try
						{
							xmlReader.Close();
						}
						catch (Exception ex)
						{
							Log.LogExceptionLowLevel(logId, "constructFromXmlData, xmlWriter.Close error: ", ex);
						}
					}

					if (tr != null)
					{
						try
						{
							tr.Close();
						}
						catch (Exception ex)
						{
							Log.LogExceptionLowLevel(logId, "constructFromXmlData, tr.Close error: ", ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Folds synonym tokens together, for example Online and Free into Available and IdleBusy
		/// into BusyInactive; matching is case-sensitive, and anything unlisted, including null,
		/// becomes Unknown.
		/// </summary>
		private LyncStatus ParseState(string state)
		{
			switch (state)
			{
				case "Available":
				case "Online":
				case "Free":
					return LyncStatus.Available;
				case "Inactive":
					return LyncStatus.Inactive;
				case "Away":
				case "Idle":
				case "IdleOnline":
					return LyncStatus.Away;
				case "BusyInactive":
				case "IdleBusy":
					return LyncStatus.BusyInactive;
				case "BeRightBack":
					return LyncStatus.BeRightBack;
				case "Busy":
					return LyncStatus.Busy;
				case "DoNotDisturb":
					return LyncStatus.DoNotDisturb;
				case "Offline":
					return LyncStatus.Offline;
				case "Other":
					return LyncStatus.Other;
				default:
					return LyncStatus.Unknown;
			}
		}

		private DateTime ParseStatePublishTimeAndDuration(string datePublished)
		{
			this.checkPublishTime = datePublished; //for debug

			// Expects yyyy-MM-ddTHH:mm:ss, with the date split on '-' and the time on ':'. Input
			// without a 'T', or seconds with a fraction or zone suffix, throws here and ends
			// parsing in the caller's catch.
			string[] second = datePublished.Split('T');
			string[] toString = second[0].ToString().Split('-');
			string[] toInteger = Convert.ToString(second[1]).Split(':');

			DateTime publish = new DateTime(Convert.ToInt32(toString[0]), Convert.ToInt32(toString[1]),
				  Convert.ToInt32(toString[2]), Convert.ToInt32(toInteger[0]),
				  Convert.ToInt32(toInteger[1]), Convert.ToInt32(toInteger[2]));

			// The parsed value has Unspecified kind, which ToLocalTime treats as UTC, so the text
			// is read as UTC and shifted to the machine's zone.
			publish = publish.ToLocalTime();

			this.CalcDuration(publish);

			return publish;
		}

		/// <summary>
		/// Uses only the largest non-zero unit, as count and unit joined by a colon: 26 hours gives
		/// "1:day", 90 minutes "1:hour", 30 seconds "0:minutes". A future date whose minutes
		/// component is negative matches no branch and keeps the previous text.
		/// </summary>
		private void CalcDuration(DateTime date)
		{
			TimeSpan durationTime = DateTime.Now - date;

			if (durationTime.Days > 0)
			{
				if (durationTime.Days == 1)
				{
					this.statePublishDuration = string.Format("{0}:day",durationTime.Days);
				}
				else
				{
					this.statePublishDuration = string.Format("{0}:days",durationTime.Days);
				}

			}
			else if (durationTime.Hours > 0)
			{
				if (durationTime.Hours == 1)
				{
					this.statePublishDuration = string.Format("{0}:hour",durationTime.Hours);
				}
				else
				{
					this.statePublishDuration = string.Format("{0}:hours",durationTime.Hours);
				}
			}
			else if (durationTime.Minutes >= 0)
			{
				if (durationTime.Minutes == 1)
				{
					this.statePublishDuration = string.Format("{0}:minute",durationTime.Minutes);
				}
				else
				{
					this.statePublishDuration = string.Format("{0}:minutes",durationTime.Minutes);
				}
			}
		}

		/// <summary>
		/// Rounds to the nearest multiple with halves going away from zero; integer division
		/// truncates toward zero, so negatives subtract half a step. With step 10, -25 gives
		/// (-30/10)*10 = -30.
		/// </summary>
		private int RoundToMultiple(int num, int step)
		{
			// examples
			//  step=10
			// 20->20
			// 21->20  --> + 5
			// 22->20 

			// 25->30 --> +5
			// 27->30 
			if (num < 0)
				return  ((num - step / 2) / step) * step;
			else
				return ((num +step/2) / step) * step;
		}
	}
}
