/*
 * Turns a Cisco presence XML event string into a CiscoEvent built from CiscoTerminal, Address,
 * Connection, Call and CallForward objects. Parse loads the string and picks a path by the root
 * element's local name. A CiscoPresence root goes through ParseUserEvent, which walks Terminal
 * elements and picks one primary extension. An address root goes through ParseNumberEvent, which
 * builds one Address and groups its connections under terminals keyed by name. Both paths share
 * the attribute readers and enum converters, which turn missing or unrecognised values into empty
 * strings or UNKNOWN members rather than failing, while EventInfoMap supplies the XML names and
 * classifies child elements by local name.
 */
using System;
using Brivevan.Cs.Mod.Operator.PBX.Unified;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using Brivevan.Cs.Mod.Operator.PBX.Cisco.Data;

namespace Brivevan.Cs.Mod.Operator.PBX.Cisco
{
    /// <summary>
    /// Every member is static and keeps no state between calls, so separate Parse calls do not
    /// affect each other.
    /// </summary>
    public class CiscoZygoParser
    {
        #region Public API

        /// <summary>
        /// Returns null for a null or empty string and for a root that is neither CiscoPresence nor
        /// address; otherwise returns the event built by the matching parser.
        /// </summary>
        public static CiscoEvent Parse(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;

            XDocument doc;
            // DTDs are processed instead of rejected, but with XmlResolver set to null no external
            // DTD or entity is loaded; whitespace-only text nodes are dropped while reading.
            XmlReaderSettings settings = new XmlReaderSettings()
            {
                DtdProcessing = DtdProcessing.Parse,
                XmlResolver = null,
                IgnoreWhitespace = true
            };
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                // Malformed XML makes Load throw, and the exception is not caught here, so callers
                // see it instead of a null result.
                doc = XDocument.Load(reader);
            }

            // The root's local name decides the path; namespaces play no part in this choice.
            switch (EventInfoMap.PresenceType(doc.Root))
            {
                case EventInfoMap.Elements.CiscoPresence:
                    return ParseUserEvent(doc);

                case EventInfoMap.Elements.CiscoPresenceFallback:
                    return ParseNumberEvent(doc);
            }

            return null;
        }

        #endregion

        #region CiscoUserEvent

        /// <summary>
        /// Builds one CiscoTerminal per Terminal element found anywhere in the document and, along
        /// the way, records which address name counts as the user's primary extension and which
        /// terminal it sits on.
        /// </summary>
        private static CiscoEvent ParseUserEvent(XDocument eventData)
        {
            List<CiscoTerminal> ciscoTerminals = new List<CiscoTerminal>();
            // First requires at least one User and one ControllingCUX element somewhere in the
            // document and throws InvalidOperationException if either is missing; only the first
            // match of each is used.
            string eventUser = GetDescendants(eventData, EventInfoMap.Elements.User).First().Value;
            string controllingCUX = GetDescendants(eventData, EventInfoMap.Elements.ControllingCUX).First().Value;

            // These three values are shared across all terminals and addresses in the loop, so the
            // final choice can come from any terminal.
            string primaryExtension = string.Empty;
            string primaryExtensionsTerminal = string.Empty;
            bool primaryExtensionFound = false;

            IEnumerable<XElement> ciscoTerminalsEvents = GetDescendants(eventData, EventInfoMap.Elements.Terminal);
            foreach (XElement ciscoTerm in ciscoTerminalsEvents)
            {
                CiscoTerminal cisoTerminal = new CiscoTerminal();
                // Children are handled in document order, so a terminal's Name must come before
                // its Addresses for the primary-extension terminal name to be filled; unrecognised
                // children are ignored.
                foreach (XElement xe1 in GetElements(ciscoTerm))
                {
                    switch (EventInfoMap.TermInfo(xe1))
                    {
                        case EventInfoMap.TerminalInfo.Name:
                            cisoTerminal.Name = xe1.Value;
                            break;

                        case EventInfoMap.TerminalInfo.State:
                            cisoTerminal.State = ConvertToTerminalState(xe1.Value);
                            break;

                        case EventInfoMap.TerminalInfo.Restricted:
                            cisoTerminal.Restricted = xe1.Value;
                            break;

                        case EventInfoMap.TerminalInfo.Addresses:
                            List<Data.Address> addresses = new List<Data.Address>();

                            // Only the direct Address children of this Addresses element are read;
                            // each becomes one Data.Address, even if none of its children are
                            // recognised.
                            foreach (XElement xe2 in GetElements(xe1, EventInfoMap.Elements.Addresses))
                            {
                                Data.Address address = new Data.Address();
                                foreach (XElement xe3 in GetElements(xe2))
                                {
                                    switch( EventInfoMap.AddrInfo(xe3) )
                                    {
                                        case EventInfoMap.AddressInfo.Partition:
                                            address.Partition = xe3.Value;
                                            break;

                                        case EventInfoMap.AddressInfo.Name:
                                            address.Name = xe3.Value;
                                            break;

                                        case EventInfoMap.AddressInfo.UserPrimary:
                                            // Any value other than a boolean literal counts as
                                            // false, as IsPrimaryExtension shows.
                                            address.PrimaryExtension = IsPrimaryExtension(xe3);

                                            /* If multiple addresses return, we want to store the primary extension,
                                             * but if not, we'll take by default what ever extension we have.
                                             */
                                            if (address.PrimaryExtension || string.IsNullOrEmpty(primaryExtension))
                                            {
                                                // Example: addresses 1001 (UserPrimary false), then
                                                // 1002 (true), then 1003 (false). 1001 is taken
                                                // because nothing is stored yet, 1002 replaces it as
                                                // primary, and 1003 is skipped because an extension
                                                // is already stored; a later address marked true
                                                // would replace 1002. The Name element must precede
                                                // UserPrimary within an address, or the name stored
                                                // here is whatever Name held before it was read.
                                                primaryExtensionFound = address.PrimaryExtension;
                                                primaryExtension = address.Name;
                                                primaryExtensionsTerminal = cisoTerminal.Name;
                                            }
                                            break;

                                        case EventInfoMap.AddressInfo.CallForward:
                                            // ForwardedAddress is copied from address.Name as it
                                            // stands at this point, so a cfwrds element that
                                            // precedes Name yields a forward without the address
                                            // name; a cfwrds element with no fwd child gives an
                                            // all-UNKNOWN forward.
                                            address.Forward = CallForwardEvent(GetElement(xe3, EventInfoMap.Elements.Fwd), address);
                                            break;

                                        case EventInfoMap.AddressInfo.Connections:
                                            // The search starts at the Address element, not at the
                                            // connections element, so every connection descendant
                                            // of this address is collected, each turned into a
                                            // Connection by ConnectionEvent.
                                            List<Data.Connection> connections = GetDescendants(xe2, EventInfoMap.Elements.Connection).Select<XElement, Data.Connection>(delegate(XElement conn) { return ConnectionEvent(conn); }).ToList();
                                            address.Connections = connections;
                                            break;
                                        default:
                                            break;
                                    }                                    
                                }
                                addresses.Add(address);
                            }
                            cisoTerminal.Addresses = addresses;
                            break;

                        default:
                            break;
                    }
                }
                ciscoTerminals.Add(cisoTerminal);
            }

            // Returned with the CiscoPresence provider; if no address carried a UserPrimary
            // element, the flag is false and both extension strings stay empty.
            return new CiscoEvent(CiscoEvent.ZyGoEventProvider.CiscoPresence,
                                  eventUser,
                                  primaryExtensionFound,
                                  primaryExtensionsTerminal,
                                  primaryExtension,
                                  controllingCUX,
                                  ciscoTerminals);
        }

        #endregion

        #region CiscoNumberEvent

        /// <summary>
        /// Handles an address root: one Address named by the root's name attribute, its call
        /// forward from a cfwds element, and its connections, each of which names a terminal.
        /// Terminals are collected by name and all point at the same Address, so the returned event
        /// lists terminals rather than addresses.
        /// </summary>
        private static CiscoEvent ParseNumberEvent(XDocument eventData)
        {
            Data.Address address = new Brivevan.Cs.Mod.Operator.PBX.Cisco.Data.Address();
            // A root without a name attribute gives an empty address name, not null.
            address.Name = GetAttribute(eventData.Root, EventInfoMap.Attributes.name);
            List<Connection> connections = new List<Connection>();
            // Keyed by terminal name so that several connections on one terminal produce a single
            // CiscoTerminal.
            Dictionary<string, CiscoTerminal> terminalMap = new Dictionary<string, CiscoTerminal>();

            // Every descendant of the root is classified by local name; only connections and cfwds
            // elements lead to any work, and they are matched wherever they sit in the tree.
            foreach (XElement xe1 in GetDescendants(eventData.Root))
            {
                switch (EventInfoMap.AddrInfo(xe1))
                {
                    case EventInfoMap.AddressInfo.Connections:

                        // The scan covers all connection elements under the root, not only those
                        // inside the current connections element, and appends to the same
                        // connections list each time this case runs.
                        foreach (XElement conn in GetDescendants(eventData.Root, EventInfoMap.Elements.Connection))
                        {
                            // A connection with no termconns element makes GetElement return null,
                            // and GetTerminal then returns the "Unknown" terminal.
                            CiscoTerminal term = GetTerminal(GetElement(conn, EventInfoMap.Elements.Terms));
                            // The first terminal seen with a given name is kept; later connections
                            // on the same name add their Connection but not another terminal.
                            // Connections with no termconns or termconn element share the single
                            // Unknown entry.
                            if( !terminalMap.ContainsKey(term.Name) )
                            {
                                terminalMap.Add(term.Name, term);
                                // All kept terminals share this one Address instance, so the
                                // Connections and Forward set on it later show through every
                                // terminal.
                                term.Addresses = new List<Data.Address>() { address };
                            }
                            
                            connections.Add(ConnectionEvent(conn));
                        }
                        address.Connections = connections;
                        break;

                    case EventInfoMap.AddressInfo.Forwards:
                        // A cfwds element with no fwd child gives an all-UNKNOWN forward rather
                        // than null.
                        address.Forward = CallForwardEvent(GetElement(xe1, EventInfoMap.Elements.Fwd), address);
                        break;

                    default:
                        break;
                }
            }

            /* We are now creating a new pseudo terminal for
             * addresses that has a diverted route to another
             * voice mail system that is non CTI phone.
             */
            if (terminalMap.Count == 0 && address.Forward != null)
            {
                // Any connection scanned above adds a terminal, so this branch runs only when no
                // connection was scanned and a forward was set; the connection list attached here
                // is then empty.
                address.Connections = connections;
                // UnknownTerminal already returns a CiscoTerminal, so the as cast cannot yield
                // null here.
                CiscoTerminal unknown = UnknownTerminal(address) as CiscoTerminal;
                terminalMap.Add(unknown.Name, unknown);
            }

            // The address name is passed where the user event passes the user, the
            // primary-extension fields are false and empty, and the controlling value is null.
            // With no connections and no forward, the terminal list is empty.
            return new CiscoEvent(CiscoEvent.ZyGoEventProvider.CiscoAddress,
                                  address.Name,
                                  false,
                                  string.Empty,
                                  string.Empty,
                                  null,
                                  terminalMap.Values.ToList<CiscoTerminal>());
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Takes a termconns element and reads its first termconn child: the terminal attribute
        /// gives the name and the state attribute the state. A null termconns, or one with no
        /// termconn, gives a new terminal named Unknown with state UNKNOWN.
        /// </summary>
        private static CiscoTerminal GetTerminal(XElement conn)
        {
            XElement tE = conn == null ? null : conn.Element(EventInfoMap.Element(EventInfoMap.Elements.Term));
            if( tE == null )
            {
                return new CiscoTerminal() { Name = "Unknown", State = CiscoTerminal.TerminalState.UNKNOWN };
            }

            return new CiscoTerminal()
            {
                Name = GetAttribute(tE, EventInfoMap.Attributes.terminal),
                State = ConvertToTerminalState(GetAttribute(tE, EventInfoMap.Attributes.State))
            };
        }

        /// <summary>
        /// Builds a Connection from a connection element's state and ccstate attributes and its
        /// first call child. A null element, or a missing call child, still yields a Connection or
        /// Call whose states are UNKNOWN, so callers never receive null.
        /// </summary>
        public static Connection ConnectionEvent(XElement conn)
        {
            if (conn == null)
            {
                return new Data.Connection()
                {
                    State = Connection.ConnectionState.UNKNOWN,
                    CCState = Connection.ConnectionCCState.UNKNOWN,
                    Call = CallEvent(null) as Call
                };
            }

            return new Data.Connection()
            {
                State = ConvertToConnectionState(GetAttribute(conn, EventInfoMap.Attributes.State)),
                CCState = ConvertToConnectionCCState(GetAttribute(conn, EventInfoMap.Attributes.CCState)),
                Call = CallEvent(conn.Element(EventInfoMap.Element(EventInfoMap.Elements.Call)))
            };
        }

        /// <summary>
        /// Returns a CallForward for the given fwd element, with ForwardedAddress taken from the
        /// address name and the rest from the dest, type, level and filter attributes. A null
        /// element or address gives a forward with only Type, Level and Filter set, all unknown,
        /// and no destination.
        /// </summary>
        public static CallForward CallForwardEvent(XElement element, Data.Address addr)
        {
            if (element == null || addr == null)
            {
                return new Data.CallForward()
                {
                    Type = CallForward.CFType.UNKNOWN,
                    Level = CallForward.CFLevel.Unknown,
                    Filter = CallForward.CFFilter.UNKNOWN
                };
            }

            return new Data.CallForward()
            {
                ForwardedAddress = addr.Name,
                Destination = GetAttribute(element, EventInfoMap.Attributes.ForwardDestination),
                Type = ConvertToForwardType(GetAttribute(element, EventInfoMap.Attributes.ForwardType)),
                Level = ConvertToForwardLevel(GetAttribute(element, EventInfoMap.Attributes.ForwardLevel)),
                Filter = ConvertToForwardFilter(GetAttribute(element, EventInfoMap.Attributes.ForwardFilter))
            };
        }

        /// <summary>
        /// Copies each call attribute as text, empty where the attribute is missing, and converts
        /// state and ccstate to enums. A null element gives a Call with only the two states set,
        /// both UNKNOWN.
        /// </summary>
        public static Call CallEvent(XElement call)
        {
            if (call == null)
            {
                return new Data.Call()
                {
                    State = Call.CallState.UNKNOWN,
                    CCState = Call.CallCCState.UNKNOWN,
                };
            }

            return new Data.Call()
            {
                CalledAddress = GetAttribute(call, EventInfoMap.Attributes.CalledAddress),
                CurrentCalledAddress = GetAttribute(call, EventInfoMap.Attributes.CurrentCalledAddress),
                CurrentCalledAddressDisplay = GetAttribute(call, EventInfoMap.Attributes.CurrentCalledAddressDisplay),
                CallingAddress = GetAttribute(call, EventInfoMap.Attributes.CallingAddress),
                CurrentCallingAddress = GetAttribute(call, EventInfoMap.Attributes.CurrentCallingAddress),
                CurrentCallingAddressDisplay = GetAttribute(call, EventInfoMap.Attributes.CurrentCallingAddressDisplay),
                LastRedirectAddress = GetAttribute(call, EventInfoMap.Attributes.LastRedirectedAddress),
                ModifiedCalledAddress = GetAttribute(call, EventInfoMap.Attributes.ModifiedCalledAddress),
                ModifiedCallingAddress = GetAttribute(call, EventInfoMap.Attributes.ModifiedCallingAddress),
                CCid = GetAttribute(call, EventInfoMap.Attributes.CCId),
                State = ConvertToCallState(GetAttribute(call, EventInfoMap.Attributes.State)),
                CCState = ConvertToCallCCState(GetAttribute(call, EventInfoMap.Attributes.CCState)),
            };
        }

        /// <summary>
        /// Pseudo terminal for ParseNumberEvent that carries the given address, so a forwarded
        /// address with no connections still appears in the event.
        /// </summary>
        private static CiscoTerminal UnknownTerminal( Data.Address address )
        {
            return new CiscoTerminal()
            {
                Name = "Unknown",
                State = Data.CiscoTerminal.TerminalState.UNKNOWN,
                Addresses = new List<Data.Address>() { address }
            };
        }

        /// <summary>
        /// Boolean.TryParse accepts true or false in any letter case with surrounding whitespace;
        /// anything else, such as 1 or yes, fails and leaves primary at its default of false.
        /// </summary>
        private static bool IsPrimaryExtension(XElement xe)
        {
            bool primary = default(bool);
            if (Boolean.TryParse(xe.Value, out primary))
            {
                return primary;
            }

            return primary;
        }

        /// <summary>
        /// Casting a missing attribute gives null, which becomes an empty string, so every reader
        /// downstream sees text. The element itself must not be null.
        /// </summary>
        private static string GetAttribute(XElement element, EventInfoMap.Attributes attributes)
        {
            return (string)element.Attribute( EventInfoMap.Attribute(attributes)) ?? string.Empty;
        }

        /// <summary>
        /// Returns the first child with the mapped name, or null when there is none; callers pass
        /// that null on to the event builders, which handle it.
        /// </summary>
        private static XElement GetElement(XElement element, EventInfoMap.Elements eName)
        {
            return element.Element( GetElementName( eName ) );
        }

        private static IEnumerable<XElement> GetElements(XElement element)
        {
            return element.Elements();
        }

        private static IEnumerable<XElement> GetElements(XElement element, EventInfoMap.Elements eName)
        {
            return element.Elements( GetElementName( eName ) );
        }

        /// <summary>
        /// All descendants at any depth, in document order, excluding the element itself.
        /// </summary>
        private static IEnumerable<XElement> GetDescendants(XElement element)
        {
            return element.Descendants();
        }

        private static IEnumerable<XElement> GetDescendants(XElement element, EventInfoMap.Elements eName)
        {
            return element.Descendants( GetElementName(eName));
        }

        private static IEnumerable<XElement> GetDescendants(XDocument doc, EventInfoMap.Elements dName)
        {
            return doc.Descendants( GetElementName(dName));
        }

        /// <summary>
        /// Names come from EventInfoMap with no namespace; an Elements value without a mapping
        /// gives an empty string, so only mapped values are passed here.
        /// </summary>
        private static string GetElementName( EventInfoMap.Elements element )
        {
            return EventInfoMap.Element( element );
        }

        /// <summary>
        /// Each converter matches the text to an enum member name ignoring case and falls back to
        /// the unknown member on failure, so an empty or missing attribute gives UNKNOWN.
        /// Enum.TryParse also accepts numeric text, so a value like 9 parses even if no member has
        /// that number.
        /// </summary>
        private static Data.Call.CallState ConvertToCallState(string s)
        {
            Data.Call.CallState state;
            if (Enum.TryParse<Data.Call.CallState>(s, true, out state))
            {
                return state;
            }

            return Data.Call.CallState.UNKNOWN;
        }

        private static Data.Call.CallCCState ConvertToCallCCState(string s)
        {
            Data.Call.CallCCState state;
            if (Enum.TryParse<Data.Call.CallCCState>(s, true, out state))
            {
                return state;
            }

            return Data.Call.CallCCState.UNKNOWN;
        }

        private static Data.Connection.ConnectionState ConvertToConnectionState(string p)
        {
            Data.Connection.ConnectionState state;
            if (Enum.TryParse<Data.Connection.ConnectionState>(p, true, out state))
            {
                return state;
            }

            return Data.Connection.ConnectionState.UNKNOWN;
        }

        private static Data.Connection.ConnectionCCState ConvertToConnectionCCState(string p)
        {
            Data.Connection.ConnectionCCState state;
            if (Enum.TryParse<Data.Connection.ConnectionCCState>(p, true, out state))
            {
                return state;
            }

            return Data.Connection.ConnectionCCState.UNKNOWN;
        }

        private static Data.CiscoTerminal.TerminalState ConvertToTerminalState(string s)
        {
            Data.CiscoTerminal.TerminalState state;
            if (Enum.TryParse<Data.CiscoTerminal.TerminalState>(s, true, out state))
            {
                return state;
            }

            return Data.CiscoTerminal.TerminalState.UNKNOWN;
        }

        private static Data.CallForward.CFType ConvertToForwardType(string p)
        {
            Data.CallForward.CFType state;
            if (Enum.TryParse<Data.CallForward.CFType>(p, true, out state))
            {
                return state;
            }

            return Data.CallForward.CFType.UNKNOWN;
        }

        private static Data.CallForward.CFLevel ConvertToForwardLevel(string p)
        {
            Data.CallForward.CFLevel state;
            if (Enum.TryParse<Data.CallForward.CFLevel>(p, true, out state))
            {
                return state;
            }

            // CFLevel's fallback member is spelled Unknown, unlike the UNKNOWN members of the
            // other enums.
            return Data.CallForward.CFLevel.Unknown;
        }

        private static Data.CallForward.CFFilter ConvertToForwardFilter(string p)
        {
            Data.CallForward.CFFilter state;
            if (Enum.TryParse<Data.CallForward.CFFilter>(p, true, out state))
            {
                return state;
            }

            return Data.CallForward.CFFilter.UNKNOWN;
        }

        #endregion
    }

    /// <summary>
    /// Holds the fixed XML vocabulary: element and attribute names looked up by enum, and
    /// classifiers that turn an element's local name into a TerminalInfo, AddressInfo or root type.
    /// </summary>
    static class EventInfoMap
    {
        /// <summary>
        /// CiscoPresence, CiscoPresenceFallback and Invalid are only results of PresenceType and
        /// have no entry in elementMap, so Element returns an empty string for them.
        /// </summary>
        public enum Elements
        {
            CiscoPresence,
            CiscoPresenceFallback,
            User,
            ControllingCUX,
            Terminal,
            Term,
            Terms,
            Addresses,
            Fwd,
            Connection,
            Call,
            Invalid
        }

        public enum Attributes
        {
            CalledAddress,
            CurrentCalledAddress,
            CurrentCalledAddressDisplay,
            CallingAddress,
            CurrentCallingAddress,
            CurrentCallingAddressDisplay,
            LastRedirectedAddress,
            ModifiedCalledAddress,
            ModifiedCallingAddress,
            CCId,
            State,
            CCState,
            ForwardDestination,
            ForwardType,
            ForwardLevel,
            ForwardFilter,
            name,
            terminal
        }

        public enum TerminalInfo
        {
            Name,
            State,
            Restricted,
            Addresses,
            Invalid
        }

        public enum AddressInfo
        {
            Name,
            Partition,
            UserPrimary,
            Connections,
            CallForward,
            Forwards,
            Invalid
        }

        /// <summary>
        /// Filled once by the static constructor and only read afterwards.
        /// </summary>
        static Dictionary<Elements, String> elementMap;
        static Dictionary<Attributes, String> attributeMap;

        /// <summary>
        /// Comparison is case-sensitive on the local name; anything else, including name in lower
        /// case, gives Invalid and is ignored by the parser.
        /// </summary>
        public static TerminalInfo TermInfo(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "Name":
                    return TerminalInfo.Name;

                case "State":
                    return TerminalInfo.State;

                case "Restricted":
                    return TerminalInfo.Restricted;

                case "Addresses":
                    return TerminalInfo.Addresses;

                default:
                    return TerminalInfo.Invalid;
            }
        }

        /// <summary>
        /// Both cfwrds and cfwds are recognised, as separate values: ParseUserEvent acts on
        /// CallForward (cfwrds) and ParseNumberEvent on Forwards (cfwds). The connections case is
        /// lower case while Name and Partition are capitalised.
        /// </summary>
        public static AddressInfo AddrInfo(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "Name":
                    return AddressInfo.Name;

                case "UserPrimary":
                    return AddressInfo.UserPrimary;

                case "Partition":
                    return AddressInfo.Partition;

                case "connections":
                    return AddressInfo.Connections;

                case "cfwrds":
                    return AddressInfo.CallForward;

                case "cfwds":
                    return AddressInfo.Forwards;

                default:
                    return AddressInfo.Invalid;
            }
        }

        /// <summary>
        /// The address root is the one handled by ParseNumberEvent; every other root gives Invalid,
        /// which makes Parse return null.
        /// </summary>
        public static Elements PresenceType(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "CiscoPresence":
                    return Elements.CiscoPresence;

                case "address":
                    return Elements.CiscoPresenceFallback;

                default:
                    return Elements.Invalid;
            }
        }

        /// <summary>
        /// Runs once, before the first use of any EventInfoMap member, so the maps are ready for
        /// every lookup; adding a duplicate key here would throw at that first use.
        /// </summary>
        static EventInfoMap()
        {
            elementMap = new Dictionary<Elements, string>();
            elementMap.Add(Elements.ControllingCUX, "ControllingCUX");
            elementMap.Add(Elements.User, "User");
            elementMap.Add(Elements.Terminal, "Terminal");
            elementMap.Add(Elements.Term, "termconn");
            elementMap.Add(Elements.Terms, "termconns");
            // The Addresses value maps to the singular Address, which names the children read
            // inside an Addresses element.
            elementMap.Add(Elements.Addresses, "Address");
            elementMap.Add(Elements.Fwd, "fwd");
            elementMap.Add(Elements.Connection, "connection");
            elementMap.Add(Elements.Call, "call");

            attributeMap = new Dictionary<Attributes, string>();
            attributeMap.Add(Attributes.CalledAddress, "calledAddr");
            attributeMap.Add(Attributes.CurrentCalledAddress, "currCalledAddr");
            attributeMap.Add(Attributes.CurrentCalledAddressDisplay, "currCalledAddrDisp");
            attributeMap.Add(Attributes.CallingAddress, "callingAddr");
            attributeMap.Add(Attributes.CurrentCallingAddress, "currCallingAddr");
            attributeMap.Add(Attributes.CurrentCallingAddressDisplay, "currCallingAddrDisp");
            attributeMap.Add(Attributes.LastRedirectedAddress, "lastRedirAddr");
            attributeMap.Add(Attributes.ModifiedCalledAddress, "modCalledAddr");
            attributeMap.Add(Attributes.ModifiedCallingAddress, "modCallingAddr");
            attributeMap.Add(Attributes.CCId, "ccid");
            attributeMap.Add(Attributes.State, "state");
            attributeMap.Add(Attributes.CCState, "ccstate");
            attributeMap.Add(Attributes.ForwardDestination, "dest");
            attributeMap.Add(Attributes.ForwardType, "type");
            attributeMap.Add(Attributes.ForwardLevel, "level");
            attributeMap.Add(Attributes.ForwardFilter, "filter");
            attributeMap.Add(Attributes.name, "name");
            attributeMap.Add(Attributes.terminal, "terminal");
        }

        /// <summary>
        /// Unmapped values give an empty string instead of throwing.
        /// </summary>
        public static string Element(Elements terminalElements)
        {
            string value;
            if (elementMap.TryGetValue(terminalElements, out value))
            {
                return value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Every Attributes member has an entry in attributeMap, so the empty-string fallback is
        /// reached only for values cast from other numbers.
        /// </summary>
        public static string Attribute(Attributes Attributes)
        {
            string value;
            if (attributeMap.TryGetValue(Attributes, out value))
            {
                return value;
            }

            return string.Empty;
        }
    }
}
