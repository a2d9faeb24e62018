/*
 * Holds one Sametime contact's presence (ID, display name, group, state code, message and a second
 * state code) and converts it to and from a small XML document. An instance is built either from
 * explicit values or by parsing XML. XmlData writes element names that constructFromXmlData reads
 * back, so the two must change together. Both state codes are kept as raw ints, with -1 meaning
 * not set, and are exposed both raw and cast to the status enums. Failures in either direction are
 * logged and swallowed, not thrown.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
	public class SametimeState
	{
		private const string logId = "SametimeState";

		/// <summary>
		/// These defaults stay in place for any element the XML lacks: empty strings, and -1 for
		/// both state codes.
		/// </summary>
		private string id = "";
		private string displayName = "";
		private string groupName = "";
		private int status = -1;
		private string msg = "";

		private int sutStatus = -1;

		public SametimeState(string id, string displayName, string groupName, int status, string msg, int sutStatus)
		{
			this.id = id;
			this.displayName = displayName;
			this.groupName = groupName;
			this.status = status;
			this.msg = msg;
			this.sutStatus = sutStatus;
		}

		public SametimeState(string xmlData)
		{
			constructFromXmlData(xmlData);
		}

		public string ID { get { return id; } }
		public string DisplayName { get { return displayName; } }
		public string GroupName { get { return groupName; } }
		public int IntStatus { get { return status; } }
		public STStatus Status { get { try { return (STStatus)status; } catch { return STStatus.Other; } } }
		public int IntSutStatus { get { return sutStatus; } }
		public SutStatus SutStatus { get { try { return (SutStatus)sutStatus; } catch { return SutStatus.Other; } } }
		public string Msg { get { return msg; } }

		/// <summary>
		/// Needs a non-empty ID and a state of zero or more. A state left at -1 by missing XML
		/// fails this check, but an ST_State whose text did not parse passes, because TryParse
		/// stores 0 on failure.
		/// </summary>
		public bool IsValid { get { return !string.IsNullOrEmpty(id) && status >= 0; } }

		/// <summary>
		/// UTF-8 without a byte order mark. The same setting encodes the stream and decodes it
		/// back, so the returned string carries no BOM character.
		/// </summary>
		private Encoding Utf8Encoding { get { return new UTF8Encoding(false); } }
		public string XmlData
		{
			get
			{
				XmlTextWriter xmlWriter = null;
				MemoryStream stream = null;
				try
				{
					stream = new MemoryStream();
					xmlWriter = new XmlTextWriter(stream, Utf8Encoding);
					xmlWriter.WriteStartDocument();
					// The root element is named after logId, so renaming that constant changes the
					// XML format.
					xmlWriter.WriteStartElement(logId);
					xmlWriter.WriteElementString("ST_State", IntStatus.ToString());
					xmlWriter.WriteElementString("ST_DisplayName", DisplayName);
					xmlWriter.WriteElementString("ST_GroupName", GroupName);
					xmlWriter.WriteElementString("ST_ID", this.ID);
					xmlWriter.WriteElementString("ST_Msg", Msg);
					xmlWriter.WriteElementString("ST_SutState", IntSutStatus.ToString());
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndDocument();
					// Flush pushes buffered output into the stream before it is read. GetBuffer
					// can be longer than the written data, so only the first Length bytes are
					// decoded.
					xmlWriter.Flush();
					return Utf8Encoding.GetString(stream.GetBuffer(), 0, (int)stream.Length);
				}
				catch (Exception e)
				{
					// Any write error yields an empty string instead of partial XML.
					Log.LogExceptionLowLevel(logId, "get error: ", e);
					return "";
				}
				finally
				{
					if (xmlWriter != null)
					{
						try
						{
							xmlWriter.Close();
						}
						catch (Exception e)
						{
							Log.LogExceptionLowLevel(logId, "get xmlWriter.Close error: ", e);
						}
					}
					if (stream != null)
					{
						try
						{
							stream.Close();
						}
						catch (Exception e)
						{
							Log.LogExceptionLowLevel(logId, "get stream.Close error: ", e);
						}
					}
				}
			}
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
					// Elements are matched by name at any depth and in any order. A repeated
					// element overwrites the earlier value, and unknown elements are skipped.
					while (xmlReader.Read())
					{
						if (xmlReader.NodeType == XmlNodeType.Element)
						{
							if (xmlReader.Name == "ST_ID")
							{
								id = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "ST_DisplayName")
							{
								displayName = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "ST_GroupName")
							{
								groupName = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "ST_State")
							{
								// On unparsable text, TryParse sets status to 0, not back to -1;
								// ST_SutState below behaves the same way.
								int.TryParse(xmlReader.ReadString(), out status);
							}
							else if (xmlReader.Name == "ST_Msg")
							{
								msg = xmlReader.ReadString();
							}
							else if (xmlReader.Name == "ST_SutState")
							{
								int.TryParse(xmlReader.ReadString(), out sutStatus);
							}
						}
					}
				}
				catch (Exception e)
				{
					// Fields read before the failure keep their parsed values, and the rest keep
					// their defaults.
					Log.LogExceptionLowLevel(logId, "constructFromXmlData error: ", e);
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
