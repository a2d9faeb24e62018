/*
 * Parses an XML snapshot of a Lync chat agent's state (URI, DN, chat type, timestamp, active chat
 * count and chat IDs) in the constructor; no other member sets these fields. Elements are matched
 * by name anywhere in the document. Any parsing error is logged with the raw XML and stops
 * parsing, so later fields keep their defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
	public class ZyLyncChatState
	{
		private const string logId = "ZyLyncChatState";

		private string agenturi = "";
		private string agentdn = "";
		/// <summary>
		/// Has no initializer, so it stays null when ChatType is absent, while the URI and DN
		/// default to empty strings.
		/// </summary>
		private string chattype;
		private DateTime timestamp = DateTime.MinValue;
		private int activechatcount = 0;
		private List<string> activechatids = new List<string>();

		public string AgentURI { get { return agenturi; } }
		public string AgentDN { get { return agentdn; } }
		public string ChatType { get { return chattype; } }
		public DateTime Timestamp { get { return timestamp; } }
		public int ActiveChatCount { get { return activechatcount; } }
		/// <summary>
		/// Returns the internal list itself, so a caller that changes it changes this object's
		/// state.
		/// </summary>
		public List<string> ActiveChatIDs { get { return activechatids; } }

		public ZyLyncChatState(string xmldata)
		{
			constructFromXmlData(xmldata);
		}

		private void constructFromXmlData(string xmlData)
		{
			TextReader tr = null;
			XmlTextReader xmlReader = null;

			if (!String.IsNullOrEmpty(xmlData))
			{
				try
				{
					tr = new StringReader(xmlData);
					xmlReader = new XmlTextReader(tr);
					xmlReader.DtdProcessing = DtdProcessing.Prohibit;
					while (xmlReader.Read())
					{
						if (xmlReader.NodeType == XmlNodeType.Element)
						{
							if (xmlReader.Name == "AgentURI")
							{
								agenturi = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "AgentDN")
							{
								agentdn = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "ChatType")
							{
								chattype = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "Timestamp")
							{
								// Convert.ToDateTime parses with the current culture, and it and
								// int.Parse below throw on bad text. That exception ends the whole
								// loop through the catch below.
								timestamp = Convert.ToDateTime(xmlReader.ReadString());
							}
							else if (xmlReader.Name == "ActiveChatCount")
							{
								activechatcount = int.Parse(xmlReader.ReadString());
							}
							else if (xmlReader.Name == "ActiveChatIDs")
							{
								// Cleared first, so a repeated ActiveChatIDs element replaces the
								// list. "a,b" adds two IDs; empty text splits into one empty piece
								// and adds none. Any list whose first piece is empty, such as
								// ",b", adds nothing, while "a," adds "a" and an empty ID.
								activechatids.Clear();
								string xmlStr = xmlReader.ReadString();
								string[] activechatidsarray = xmlStr.Split(',');

								if (activechatidsarray.Length > 0 && !string.IsNullOrEmpty(activechatidsarray[0]))
									activechatids.AddRange(activechatidsarray);
							}
						}
					}
				}
				catch (Exception e)
				{
					// Logged under a different tag from logId, with the whole input text appended
					// to the message.
					Log.LogExceptionLowLevel("ZyLyncChat", "Failed to parse xml data " + xmlData, e);
				}
				finally
				{
					if (xmlReader != null)
					{
						try
						{
							xmlReader.Close();
						}
						catch (Exception e)
						{
							Log.LogExceptionLowLevel(logId, "constructFromXmlData, xmlReader.Close error: ", e);
						}
					}
					if (tr != null)
					{
						try
						{
							tr.Close();
						}
						catch (Exception e)
						{
							Log.LogExceptionLowLevel(logId, "constructFromXmlData, tr.Close error: ", e);
						}
					}
				}
			}
		}
	}
}
