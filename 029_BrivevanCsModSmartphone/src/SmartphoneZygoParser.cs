/*
 * Turns an XML event string into a SmartphoneEvent by stepping through its nodes with XmlReader
 * and taking the text under "status" and "remotenumber". The event is returned at the first
 * closing "data" tag. Empty input, or a document without a closing data tag, yields null. Element
 * names and status values are lowercased first, so matching ignores case. Malformed XML makes Read
 * throw an XmlException, which is not caught here.
 */
using System;
using System.IO;
using System.Xml;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Smartphone
{
	class SmartphoneZygoParser
	{
		public static SmartphoneEvent Parse(string xml)
		{
			if (string.IsNullOrEmpty(xml))
			{
				return null;
			}

			using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
			{
				string remoteNumber = null;
				SmartphoneEvent.State state = SmartphoneEvent.State.UNKNOWN;

				// Name of the most recently opened element; each text node is attributed to it.
				string element = null;
				while (reader.Read())
				{
					string name = reader.Name.ToLower();

					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							element = name;
							break;
						case XmlNodeType.Text:
							switch (element)
							{
								case "data":
									break;
								case "status":
									state = ParseStatus(reader.Value);
									break;
								case "remotenumber":
									remoteNumber = reader.Value;
									break;
								default:
									Log.LogWarningMiddleLevel("smartphone.zygo", "Unknown element in xml: " + element);
									break;
							}
							break;
						case XmlNodeType.EndElement:
							if (name == "data")
							{
								// For example,
								// <data><status>Busy</status><remotenumber>123</remotenumber></data>
								// gives BUSY with remote number "123".
								return new SmartphoneEvent(state, remoteNumber);
							}
							break;
					}
				}
			}
			return null;
		}


		private static SmartphoneEvent.State ParseStatus(string s)
		{
			switch (s.ToLower())
			{
				case "idle":
					return SmartphoneEvent.State.IDLE;
				case "busy":
					return SmartphoneEvent.State.BUSY;
				case "alerting":
					return SmartphoneEvent.State.ALERTING;

			}
			Log.LogErrorMiddleLevel("smartphone.zygo", "Unknown smartphone state enountered (" + s + ")");
            return SmartphoneEvent.State.UNKNOWN;
		}
	}
}
