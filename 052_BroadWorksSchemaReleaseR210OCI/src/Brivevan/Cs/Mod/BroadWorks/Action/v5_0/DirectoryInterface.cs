/*
 * Runs a group directory search over HTTP and gathers the pages of the result into one Group
 * object. DirectorySearchParameters carries the filters and the paging window and renders them as
 * a query string. SendReceive appends that string to the base URL, sends a GET and deserializes
 * the reply into the requested type. SendGroupDirectorySearchRequest resets the window to the
 * first record, then keeps moving StartIndex and calling SendReceive until the reported counts say
 * the end is reached, merging entries by userId along the way. The same parameter object is
 * changed across these calls, so the caller's instance ends up holding the last StartIndex used.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v5_0
{
	#region Searchparameters
	/// <summary>
	/// Filter and paging values for one directory query, also marked for XML serialization in the
	/// xsi-actions namespace; the properties read and write the fields with no checks.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[XmlType(AnonymousType = true, Namespace = "http://schema.broadsoft.com/xsi-actions")]
	[XmlRoot(Namespace="http://schema.broadsoft.com/xsi-actions", IsNullable=false)]
	public class DirectorySearchParameters
	{
		private string lastName;
		private string firstName;
		private string userId;
		private string number;
		private string extension;
		private string department;
		private string emailAddress;

		/// <summary>
		/// Paging is one-based, starting at record 1, and asks for up to 50 records per page unless
		/// changed.
		/// </summary>
		private int startIndex = 1;
		private int maxNumberOfResults = 50;

		public int MaxNumberOfResults
		{
			get
			{
				return maxNumberOfResults;
			}
			set
			{
				maxNumberOfResults = value;
			}
		}

		public int StartIndex
		{
			get
			{
				return startIndex;
			}
			set
			{
				startIndex = value;
			}
		}

		public string LastName
		{
			get
			{
				return lastName;
			}
			set
			{
				lastName = value;
			}
		}
		public string FirstName
		{
			get
			{
				return firstName;
			}
			set
			{
				firstName = value;
			}
		}
		public string UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}
		public string Number
		{
			get
			{
				return number;
			}
			set
			{
				number = value;
			}
		}
		public string Extension
		{
			get
			{
				return extension;
			}
			set
			{
				extension = value;
			}
		}
		public string Department
		{
			get
			{
				return department;
			}
			set
			{
				department = value;
			}
		}
		public string EmailAddress
		{
			get
			{
				return emailAddress;
			}
			set
			{
				emailAddress = value;
			}
		}
		/// <summary>
		/// Sets only the filters, so paging keeps its defaults of start 1 and 50 results; a null
		/// filter is later sent as an empty value by EscapeValue.
		/// </summary>
		public DirectorySearchParameters(string lastName, string firstName, string userId, string number, string extension, string deparment, string emailAddress)
		{
			this.lastName = lastName;
			this.firstName = firstName;
			this.userId = userId;
			this.number = number;
			this.extension = extension;
			this.department = deparment;
			this.emailAddress = emailAddress;
		}

		/// <summary>
		/// All filters start as empty strings, so AsUrlString still emits every key, each with an
		/// empty value.
		/// </summary>
		public DirectorySearchParameters()
		{
			this.lastName = "";
			this.firstName = "";
			this.userId = "";
			this.number = "";
			this.extension = "";
			this.department = "";
			this.emailAddress = "";
		}

		public virtual string AsUrlString()
		{
			// Every field is appended even when empty, and each value is URL-escaped.
			return string.Format("?start={0}&results={1}&userId={2}&firstName={3}&lastName={4}&number={5}&extension={6}&department={7}&emailAddress={8}", startIndex, maxNumberOfResults, EscapeValue(userId), EscapeValue(firstName), EscapeValue(lastName), EscapeValue(number), EscapeValue(extension), EscapeValue(department), EscapeValue(emailAddress));
		}

		/// <summary>
		/// Null becomes an empty string; otherwise reserved characters are percent-encoded, so "Foo
		/// Bar" becomes "Foo%20Bar" and "a&amp;b" becomes "a%26b", which keeps a value from
		/// splitting the query.
		/// </summary>
		private static string EscapeValue(string value)
		{
			return value == null ? "" : Uri.EscapeDataString(value);
		}
	}
	#endregion

	public class DirectoryInterface
	{
		#region Testing
		/// <summary>
		/// Sample Group reply with one entry, reporting numberOfRecords 1 against
		/// totalAvailableRecords 5.
		/// </summary>
		public const string testGroupDirectoryResponse = @"<?xml version=""1.0"" encoding=""UTF-8""?>
                                                            <Group xmlns=""http://schema.broadsoft.com/xsi-actions"">
                                                                <startIndex>1</startIndex>
                                                                <numberOfRecords>1</numberOfRecords>
                                                                <totalAvailableRecords>5</totalAvailableRecords>
                                                                <entry>
                                                                    <lastName>Bar</lastName>
                                                                    <firstName>Foo</firstName>
                                                                    <userId>foo@bar.com</userId>
                                                                    <groupId>fooGroup</groupId>
                                                                    <number>2401000000</number>
                                                                    <extension>0000</extension>
                                                                    <mobile>2402000000</mobile>
                                                                    <pager>981075786</pager>
                                                                    <emailAddress>foo@bar.com</emailAddress>
                                                                    <title>CEO</title>
                                                                    <location>Chicago</location>
                                                                    <addressLine1>token</addressLine1>
                                                                    <addressLine2>token</addressLine2>
                                                                    <city>token</city>
                                                                    <state>token</state>
                                                                    <zip>token</zip>
                                                                    <country>token</country>
                                                                    <department>token</department>
                                                                </entry>
                                                            </Group>";
		#endregion

		/// <summary>
		/// {0} is the user id and {1} the base action URL from the config; both are inserted as
		/// given, without escaping, and the result is appended to the host part returned by
		/// ConnectString.
		/// </summary>
		private const string groupUrlTemplate = @"/{1}/v1.0/user/{0}/directories/group";

		/// <summary>
		/// Searches with a new default parameter object: no filters and pages of 50.
		/// </summary>
		public static BroadWorksSchema.Release.R14.Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig)
		{
			return SendGroupDirectorySearchRequest(userID, connectConfig, new DirectorySearchParameters());
		}

		/// <summary>
		/// Returns the first page's Group object with its entry array replaced by the merged
		/// entries of every page fetched; the filters in searchParameters are kept, but its
		/// StartIndex is overwritten.
		/// </summary>
		public static BroadWorksSchema.Release.R14.Group SendGroupDirectorySearchRequest(string userID, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters)
		{
			BroadWorksSchema.Release.R14.Group returnvalue = null;
			string url = connectConfig.HttpConnectConfig.ConnectString() + String.Format(groupUrlTemplate, userID, connectConfig.BaseXsiActionUrl);

			// Forced to 1 so a search always begins at the first record, whatever StartIndex the
			// caller set.
			searchParameters.StartIndex = 1;

			BwLog.LogOkMiddleLevel(String.Format("Requesting Group Directory information for user:{0} at BroadWorks address {1}:{2}",
								userID, connectConfig.HttpConnectConfig.Address,
								connectConfig.HttpConnectConfig.Port), connectConfig.TenantId);

			// Keyed by userId so an entry returned on two overlapping pages is kept once, with the
			// later copy replacing the earlier; every entry needs a non-null userId, because
			// Dictionary does not accept a null key.
			var entryDictionary = new System.Collections.Generic.Dictionary<string, BroadWorksSchema.Release.R14.GroupOrEnterpriseEntry>();
            // The first page; its numberOfRecords and totalAvailableRecords decide whether the
            // paging loop below runs at all.
            returnvalue = (BroadWorksSchema.Release.R14.Group)SendReceive(url, connectConfig, searchParameters, typeof(BroadWorksSchema.Release.R14.Group));
            if (returnvalue.entry != null)
            {
                foreach (BroadWorksSchema.Release.R14.GroupOrEnterpriseEntry entry in returnvalue.entry)
                {
                    entryDictionary[entry.userId] = entry;
                }
            }

			//If totalAvailableRecords == numberOfRecords it means this search is completed. We can not do anything else.
			//If not means that we need to make another request by updating the startIndex value.

			if (returnvalue.numberOfRecords < returnvalue.totalAvailableRecords)
			{
				// BroadWorks for some reason count wrong when we ask for max 50 records
				returnvalue.numberOfRecords -= returnvalue.numberOfRecords > 10 ? 10 : 0; // new request needed. However, the numberOfRecords must be reduced by 10 to avoud infinitive looping...

				// Repeats while the running counter is below the total, fetching one page per
				// pass.
				while (returnvalue.numberOfRecords < returnvalue.totalAvailableRecords)
				{
					// With one-based indexes, counter + 1 is the first record not yet counted.
					searchParameters.StartIndex = returnvalue.numberOfRecords + 1;
					//Starting search where the first one ended.
					BroadWorksSchema.Release.R14.Group additionalResults = null;
					additionalResults = (BroadWorksSchema.Release.R14.Group)SendReceive(url, connectConfig, searchParameters, typeof(BroadWorksSchema.Release.R14.Group));
					// The counter moves to the last record this page reached, and the back-off
					// below is taken from that. For example, from 40 with a 50-record page it goes
					// to 90, then 80.
					returnvalue.numberOfRecords = returnvalue.numberOfRecords + additionalResults.numberOfRecords;
					// A page with no entries still adds its numberOfRecords to the counter, so
					// only the counts decide when paging ends.
					if (additionalResults.entry != null && additionalResults.entry.Length > 0)
					{
						foreach (BroadWorksSchema.Release.R14.GroupOrEnterpriseEntry entry in additionalResults.entry)
						{
							entryDictionary[entry.userId] = entry;
						}
					}

					// Tests the end of this page, not the running counter. Continuing from a
					// counter of 80 with 120 records in total, start 81 returning 40 records gives
					// 81 + 40 - 1 = 120, which is not below 120, so the loop leaves; records 81 to
					// 90 were fetched twice, and the dictionary absorbs that. The back-off never
					// goes below StartIndex, so the next start always lies past the current one.
					if (searchParameters.StartIndex + additionalResults.numberOfRecords - 1 < returnvalue.totalAvailableRecords)
					{
						// BroadWorks for some reason count wrong when we ask for max 50 records, check that here...
						returnvalue.numberOfRecords = Math.Max(searchParameters.StartIndex, returnvalue.numberOfRecords - (additionalResults.numberOfRecords > 10 ? 10 : 0)); // new request needed
						                                                                                                                 // However, the numberOfRecords must be reduced by 10 to avoud infinitive looping...
					}
					else
					{
						// Leaving here keeps the running counter. The caller should read the
						// result size from entry, not numberOfRecords.
						break;
					}
				}

			}

			// Replaces the first page's entries with the merged set, so entry can hold fewer items
			// than the counters suggest when pages overlapped.
			returnvalue.entry = entryDictionary.Values.ToArray();
			// Logs the merged count, taken after duplicates are removed.
			BwLog.LogOkMiddleLevel(String.Format("BroadWorks Group Directory search returned {0} results", returnvalue.entry.Count()), connectConfig.TenantId);

			return returnvalue;
		}

		#region Private methods
		/// <summary>
		/// A null parameter object sends the bare URL with no paging or filter query. The values
		/// are inserted as AsUrlString formats them.
		/// </summary>
		private static object SendReceive(string url, BroadWorksConnectConfig connectConfig, DirectorySearchParameters searchParameters, Type returnType)
		{
			string fullUrl = url;
			if (searchParameters != null)
				fullUrl += searchParameters.AsUrlString();
			// Each call builds a new GET request with the user and password from the connection
			// config and with the tenant id.
			BroadWorksWebRequest req = new BroadWorksWebRequest(fullUrl, connectConfig.HttpConnectConfig.User, connectConfig.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectConfig.TenantId);

			// The reply is deserialized into returnType, and callers cast the returned object back
			// to that type.
			return req.SendReceive(returnType);
		}
		#endregion
	}
}
