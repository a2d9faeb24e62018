/*
 * Holds one contact's Jabber state (URI, numeric status and note) and converts it to and from a
 * small XML document. Values come either from the three-argument constructor or from
 * constructFromXmlData. That method reads the contactUri, note and state elements, mapping state
 * words to numbers through ParseState. XmlData writes a JabberData root with the URI, a
 * jabberStateData block holding note and state, and the current time. Parse and write failures are
 * logged rather than thrown, leaving the defaults or returning an empty string. IsValid tells
 * whether a usable URI and status were obtained.
 */
using System.Text;
using Brivevan.Cs.Lib.Data;
using System;
using System.IO;
using System.Xml;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    public class JabberState
    {
        private const string logId = "JabberState";

        private string uri = "";
        /// <summary>
        /// -1 marks a status that was never set; IsValid treats any negative value as missing, so
        /// XML without a state element yields an invalid state.
        /// </summary>
        private int status = -1;
        private string note = "";

        public JabberState(string uri, int status, string note)
        {
            this.uri = uri;
            this.status = status;
            this.note = note;
        }

        /// <summary>
        /// Empty or null xmlData keeps the defaults, an empty URI and status -1, so IsValid is
        /// false; malformed XML keeps whatever fields were read before the error.
        /// </summary>
        public JabberState(string xmlData)
        {
            constructFromXmlData(xmlData);
        }

        public string Uri
        {
            get
            {
                return this.uri;
            }
        }

        public int IntStatus
        {
            get
            {
                return this.status;
            }
        }

        public JABBERStatus Status
        {
            get
            {
                try
                {
                    return (JABBERStatus)this.status;
                }
                catch
                {
                    return JABBERStatus.NONE;
                }
            }
        }

        public string Note
        {
            get
            {
                return this.note;
            }
        }

        public bool IsValid
        {
            get
            {
                // Needs both a non-empty URI and a non-negative status; a contactUri with state
                // "unavailable" passes, since the word becomes 4.
                return !String.IsNullOrEmpty(uri) && this.status >= 0; 
            }

        }

        private System.Text.Encoding Utf8Encoding
        {
            get
            {
                // A new encoder without byte-order mark on each call, so neither the written XML
                // nor the decoded string starts with a BOM character.
                return new System.Text.UTF8Encoding(false);
            }
        }

        public string XmlData
        {
            get
            {
                System.Xml.XmlTextWriter xmlWriter = null;
                System.IO.MemoryStream stream = null;

                try
                {
                    stream = new MemoryStream();

                    xmlWriter = new System.Xml.XmlTextWriter(stream, Utf8Encoding);

                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("JabberData");
                    xmlWriter.WriteElementString("contactUri", this.Uri);

                    xmlWriter.WriteStartElement("jabberStateData");

                    xmlWriter.WriteElementString("note", this.note);

                    // The state is written as a number; the parser accepts numbers as well as
                    // words such as "available", so written XML reads back to the same status.
                    xmlWriter.WriteElementString("state", this.status.ToString());
                    xmlWriter.WriteEndElement();

                    // The timestamp uses the local clock and the current culture's date format,
                    // and constructFromXmlData does not read it back.
                    xmlWriter.WriteElementString("timestamp", DateTime.Now.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();

                    xmlWriter.Flush();

                    // GetBuffer returns the whole internal buffer, which can be longer than the
                    // data written, so Length limits decoding to the written bytes; the Flush
                    // above must come first or the end of the document would be missing.
                    return Utf8Encoding.GetString(stream.GetBuffer(), 0, (int)stream.Length);
                }
                catch (Exception e)
                {
                    Log.LogExceptionLowLevel(logId, "get error: ", e);
                    return "";
                }
                finally
                {
                    // Writer and stream are closed separately, each in its own try, so a failure
                    // closing one still lets the other close and never escapes the getter.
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
            System.IO.TextReader tr = null;
            System.Xml.XmlTextReader xmlReader = null;

            if (!string.IsNullOrEmpty(xmlData))
            {
                try
                {
                    tr = new StringReader(xmlData);
                    xmlReader = new XmlTextReader(tr);
                    // DTDs are skipped and no resolver is set, so the parser fetches no external
                    // resources named in the input.
                    xmlReader.DtdProcessing = DtdProcessing.Ignore;
                    xmlReader.XmlResolver = null;

                    while (xmlReader.Read())
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            // Elements are matched by name at any depth, so XmlData's nesting is
                            // not required, and a repeated element overwrites the earlier value.
                            // For state, ParseState always returns a number string that fits an
                            // int, so TryParse stores it: "away" gives 3 and "-2" gives -2.
                            if (xmlReader.Name == "contactUri")
                                uri = xmlReader.ReadString();
                            else if (xmlReader.Name == "note")
                                note = xmlReader.ReadString();
                            else if (xmlReader.Name == "state")
                                int.TryParse(ParseState(xmlReader.ReadString()), out status);
                        }
                    }
                }
                catch (Exception e)
                {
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
                            Log.LogExceptionLowLevel(logId, "constructFromXmlData, xmlWriter.Close error: ", e);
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

        /// <summary>
        /// Maps state words to status numbers; a number string is kept as it is, and any other
        /// word becomes "0".
        /// </summary>
        private string ParseState(string state)
        {
            switch (state)
            {
                case "available":
                    return "1";                    
                case "dnd":
                    return "2";                    
                case "away":
                    return "3";                    
                case "unavailable":
                    return "4";                    
                // For example "7" stays "7", "busy" and a null string both become "0", and "-1" is
                // kept, which leaves the state invalid.
                default :
                    int number;
                    return int.TryParse(state, out number) ? state : "0";                    
            }                      
        }
    }
}
