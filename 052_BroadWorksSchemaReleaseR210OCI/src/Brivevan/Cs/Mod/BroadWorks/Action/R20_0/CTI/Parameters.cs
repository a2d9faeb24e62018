/*
 * Holds plain data classes, one per parameter set, whose values are set either through a
 * full-argument constructor or through public setters and read back through matching public
 * properties. Nothing here validates, copies or combines values: a constructor stores its
 * arguments as given, nulls included, and each getter returns the stored field unchanged. The
 * System.Xml.Serialization import backs the XmlRoot attribute on some classes, so these types are
 * shaped for XmlSerializer. Each has a public parameterless constructor and public read-write
 * properties whose names become the XML element names.
 */
using System.Xml.Serialization;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{
	/// <summary>
	/// Serves only as an enclosing scope with no members of its own besides the nested classes, so
	/// callers reach each type as Parameters.SomethingParams.
	/// </summary>
	public class Parameters
	{
        /// <summary>
        /// Carries a single subscriberid value. With no XmlRoot attribute, XmlSerializer names the
        /// root element after the class, SubscriberIDParams, unlike the classes further down that
        /// force the root to Params.
        /// </summary>
        public class SubscriberIDParams
        {
            private string subscriberIdField;

            /// <summary>
            /// Left empty so XmlSerializer, which needs a public parameterless constructor, can
            /// create instances while deserializing. The field stays null until the setter runs.
            /// </summary>
            public SubscriberIDParams()
            {
            }

            /// <summary>
            /// Stores the argument as is. Passing null gives an object whose subscriberid element
            /// is left out when serialized, since XmlSerializer omits null string properties by
            /// default.
            /// </summary>
            public SubscriberIDParams(string subscriberID)
            {
                this.subscriberIdField = subscriberID;
            }

            /// <summary>
            /// The lowercase property name is the XML element name. Renaming it, even only its
            /// casing, changes the serialized output and what deserialization will match.
            /// </summary>
            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }
        }

        /// <summary>
        /// Carries one routepointId value. Its default root element name is the class name,
        /// RoutePointIDParams, which differs in casing from RoutepointParams further down, though
        /// both hold the same single field.
        /// </summary>
        public class RoutePointIDParams
        {
            private string routepointIdField;

            public RoutePointIDParams()
            {
            }

            /// <summary>
            /// Stores routepointID unchanged, with no trimming or empty check. An empty string is
            /// kept and serialized as an empty element, while null is left out entirely.
            /// </summary>
            public RoutePointIDParams(string routepointID)
            {
                this.routepointIdField = routepointID;
            }

            /// <summary>
            /// Spelled with a capital I, unlike subscriberid, and the element name follows this
            /// exact spelling.
            /// </summary>
            public string routepointId
            {
                get
                {
                    return this.routepointIdField;
                }
                set
                {
                    this.routepointIdField = value;
                }
            }
        }

        /// <summary>
        /// Pairs a subscriberid with an address, both plain strings with no format checks.
        /// </summary>
        public class DirectedCallPickupParams
        {
            private string subscriberIdField;
            private string addressField;

            public DirectedCallPickupParams()
            {
            }

            /// <summary>
            /// Takes the subscriber first, then the address. Both are strings, so swapping the
            /// arguments compiles without complaint and silently puts each value in the other
            /// element.
            /// </summary>
            public DirectedCallPickupParams(string subscriberID, string address)
            {
                this.subscriberIdField = subscriberID;
                this.addressField = address;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string address
            {
                get
                {
                    return this.addressField;
                }
                set
                {
                    this.addressField = value;
                }
            }
        }

        /// <summary>
        /// Identifies one call of one subscriber through subscriberid and callid, which the
        /// constructor takes in that order.
        /// </summary>
        public class SubscriberIDCallIdParams
        {
            private string subscriberIdField;
            private string callIdField;

            public SubscriberIDCallIdParams()
            {
            }

            public SubscriberIDCallIdParams(string subscriberID, string callID)
            {
                this.subscriberIdField = subscriberID;
                this.callIdField = callID;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string callid
            {
                get
                {
                    return this.callIdField;
                }
                set
                {
                    this.callIdField = value;
                }
            }
        }

        /// <summary>
        /// Adds a decline flag to the subscriber and call pair.
        /// </summary>
        public class ReleaseParams
        {
            private string subscriberIdField;
            private string callIdField;
            /// <summary>
            /// As a bool, this defaults to false under the parameterless constructor. XmlSerializer
            /// writes it even when it was never set, whereas the null string fields beside it are
            /// simply omitted.
            /// </summary>
            private bool declineField;

            public ReleaseParams()
            {
            }

            /// <summary>
            /// Stores all three values directly. Because decline has no null state, the caller must
            /// choose true or false here.
            /// </summary>
            public ReleaseParams(string subscriberID, string callID, bool decline)
            {
                this.subscriberIdField = subscriberID;
                this.callIdField = callID;
                this.declineField = decline;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string callid
            {
                get
                {
                    return this.callIdField;
                }
                set
                {
                    this.callIdField = value;
                }
            }

            /// <summary>
            /// Serialized as the decline element. An object built by the parameterless constructor
            /// reports false here, not an absent value.
            /// </summary>
            public bool decline
            {
                get
                {
                    return this.declineField;
                }
                set
                {
                    this.declineField = value;
                }
            }
        }

        /// <summary>
        /// Holds subscriber, call and target address in one object. The constructor order is
        /// subscriberID, callID, address.
        /// </summary>
        public class BlindTransferParams
        {
            private string subscriberIdField;
            private string callIdField;
            private string addressField;

            public BlindTransferParams()
            {
            }

            public BlindTransferParams(string subscriberID, string callID, string address)
            {
                this.subscriberIdField = subscriberID;
                this.callIdField = callID;
                this.addressField = address;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string callid
            {
                get
                {
                    return this.callIdField;
                }
                set
                {
                    this.callIdField = value;
                }
            }

            public string address
            {
                get
                {
                    return this.addressField;
                }
                set
                {
                    this.addressField = value;
                }
            }
        }

        /// <summary>
        /// Counterpart of SubscriberIDCallIdParams, with routepointId in place of subscriberid.
        /// </summary>
        public class RoutepointCallParams
        {
            private string routepointIdField;
            private string callIdField;

            public RoutepointCallParams()
            {
            }

            /// <summary>
            /// Takes routepointID and then callID, the same order in which
            /// RoutepointCallAddressParams takes its first two arguments.
            /// </summary>
            public RoutepointCallParams(string routepointID, string callID)
            {
                this.routepointIdField = routepointID;
                this.callIdField = callID;
            }

            public string routepointId
            {
                get
                {
                    return this.routepointIdField;
                }
                set
                {
                    this.routepointIdField = value;
                }
            }

            public string callId
            {
                get
                {
                    return this.callIdField;
                }
                set
                {
                    this.callIdField = value;
                }
            }
        }

        /// <summary>
        /// Holds the same single routepointId as RoutePointIDParams. Only the class name, and so
        /// the default root element name, differs.
        /// </summary>
        public class RoutepointParams
        {
            private string routepointIdField;

            public RoutepointParams()
            {
            }

            public RoutepointParams(string routepointID)
            {
                this.routepointIdField = routepointID;
            }

            public string routepointId
            {
                get
                {
                    return this.routepointIdField;
                }
                set
                {
                    this.routepointIdField = value;
                }
            }
        }
    
        /// <summary>
        /// Combines routepointId, callId and address, following the capitalized callId spelling of
        /// RoutepointCallParams.
        /// </summary>
        public class RoutepointCallAddressParams
        {
            private string routepointIdField;
            private string callIdField;
            private string addressField;

            public RoutepointCallAddressParams()
            {
            }

            /// <summary>
            /// Stores the three strings in argument order with no checks, so a null for any of them
            /// drops that element from the serialized form.
            /// </summary>
            public RoutepointCallAddressParams(string routepointID, string callID, string address)
            {
                this.routepointIdField = routepointID;
                this.callIdField = callID;
                this.addressField = address;
            }

            public string routepointId
            {
                get
                {
                    return this.routepointIdField;
                }
                set
                {
                    this.routepointIdField = value;
                }
            }

            public string callId
            {
                get
                {
                    return this.callIdField;
                }
                set
                {
                    this.callIdField = value;
                }
            }

            public string address
            {
                get
                {
                    return this.addressField;
                }
                set
                {
                    this.addressField = value;
                }
            }
        }

        /// <summary>
        /// Carries subscriberid, callid and a DTMF string. The string's field and constructor
        /// argument use different names from the property that exposes it.
        /// </summary>
        public class TransmitDTMFParams
        {
            private string subscriberIdField;
            private string callidField;
            private string dtmfField;

            public TransmitDTMFParams()
            {
            }

            public TransmitDTMFParams(string subscriberID, string callID, string dtmf)
            {
                this.subscriberIdField = subscriberID;
                this.callidField = callID;
                this.dtmfField = dtmf;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string callid
            {
                get
                {
                    return this.callidField;
                }
                set
                {
                    this.callidField = value;
                }
            }

            /// <summary>
            /// The dtmf constructor argument lands here, so the serialized element is PlayDTMF, not
            /// dtmf. Renaming this property changes the XML even though the field name stays the
            /// same.
            /// </summary>
            public string PlayDTMF
            {
                get
                {
                    return this.dtmfField;
                }
                set
                {
                    this.dtmfField = value;
                }
            }
        }

        /// <summary>
        /// Holds two call identifiers for one subscriber.
        /// </summary>
        public class ConsultTransferParams
        {
            private string subscriberIdField;
            private string callid1Field;
            private string callid2Field;

            public ConsultTransferParams()
            {
            }

            /// <summary>
            /// The constructor's callID goes to callid1 and transferCallID to callid2, so argument
            /// order decides which element each value lands in.
            /// </summary>
            public ConsultTransferParams(string subscriberID, string callID, string transferCallID)
            {
                this.subscriberIdField = subscriberID;
                this.callid1Field = callID;
                this.callid2Field = transferCallID;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            /// <summary>
            /// Element callid1. It is filled from the constructor's callID argument.
            /// </summary>
            public string callid1
            {
                get
                {
                    return this.callid1Field;
                }
                set
                {
                    this.callid1Field = value;
                }
            }

            /// <summary>
            /// Element callid2. It is filled from the constructor's transferCallID argument.
            /// </summary>
            public string callid2
            {
                get
                {
                    return this.callid2Field;
                }
                set
                {
                    this.callid2Field = value;
                }
            }
        }

        /// <summary>
        /// XmlRoot makes the root element Params instead of DialParams when this type is serialized
        /// with XmlSerializer. Documents for the classes marked this way therefore share the same
        /// root name, so the root alone cannot tell them apart.
        /// </summary>
        [XmlRoot("Params")]
        public class DialParams
        {
            private string subscriberIdField;
            private string addressField;
            private string clidField;
            private string locationField;
            private string locationAddressField;

            public DialParams()
            {
            }

            /// <summary>
            /// Takes five strings in a row: subscriberID, address, clid, location, locationAddress.
            /// Any of them may be null, in which case its element is left out when serialized.
            /// </summary>
            public DialParams(string subscriberID, string address, string clid, string location, string locationAddress)
            {
                subscriberIdField = subscriberID;
                addressField = address;
                clidField = clid;
                locationField = location;
                locationAddressField = locationAddress;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string address
            {
                get
                {
                    return this.addressField;
                }
                set
                {
                    this.addressField = value;
                }
            }

            public string clid
            {
                get
                {
                    return this.clidField;
                }
                set
                {
                    this.clidField = value;
                }
            }

            public string location
            {
                get
                {
                    return this.locationField;
                }
                set
                {
                    this.locationField = value;
                }
            }

            /// <summary>
            /// The element name is the all-lowercase locationaddress, while the field and
            /// constructor argument use locationAddress.
            /// </summary>
            public string locationaddress
            {
                get
                {
                    return this.locationAddressField;
                }
                set
                {
                    this.locationAddressField = value;
                }
            }
        }

        /// <summary>
        /// Also rooted at Params. It shares location and locationaddress with DialParams but has no
        /// address or clid.
        /// </summary>
        [XmlRoot("Params")]
        public class RetrieveParams
        {
            private string subscriberIdField;
            private string locationField;
            private string locationAddressField;

            public RetrieveParams()
            {
            }

            /// <summary>
            /// Takes three strings in the order subscriber, location, location address, each stored
            /// without checks.
            /// </summary>
            public RetrieveParams(string subscriberID, string location, string locationAddress)
            {
                subscriberIdField = subscriberID;
                locationField = location;
                locationAddressField = locationAddress;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string location
            {
                get
                {
                    return this.locationField;
                }
                set
                {
                    this.locationField = value;
                }
            }

            public string locationaddress
            {
                get
                {
                    return this.locationAddressField;
                }
                set
                {
                    this.locationAddressField = value;
                }
            }
        }

        /// <summary>
        /// Rooted at Params, and carries subscriberid, callid and an info string.
        /// </summary>
        [XmlRoot("Params")]
        public class ClientSessionInfoParams
        {
            private string subscriberIdField;
            private string callidField;
            private string clientSessionInfoField;

            public ClientSessionInfoParams()
            {
            }

            /// <summary>
            /// The callId argument fills the field behind the lowercase callid property, so the
            /// element is callid despite the argument's casing.
            /// </summary>
            public ClientSessionInfoParams(string subscriberID, string callId, string clientSessionInfo)
            {
                subscriberIdField = subscriberID;
                callidField = callId;
                clientSessionInfoField = clientSessionInfo;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            public string callid
            {
                get
                {
                    return this.callidField;
                }
                set
                {
                    this.callidField = value;
                }
            }

            /// <summary>
            /// Exposed as info, so the element is info while the constructor argument is named
            /// clientSessionInfo.
            /// </summary>
            public string info
            {
                get
                {
                    return this.clientSessionInfoField;
                }
                set
                {
                    this.clientSessionInfoField = value;
                }
            }
        }

        /// <summary>
        /// Rooted at Params, and pairs subscriberid with messageId.
        /// </summary>
        [XmlRoot("Params")]
        public class SubscriberMessageIdParams
        {
            private string subscriberIdField;
            private string messageIdField;

            public SubscriberMessageIdParams()
            {
            }

            /// <summary>
            /// Stores both strings unchanged, in the order subscriber then message.
            /// </summary>
            public SubscriberMessageIdParams(string subscriberID, string messageId)
            {
                subscriberIdField = subscriberID;
                messageIdField = messageId;
            }

            public string subscriberid
            {
                get
                {
                    return this.subscriberIdField;
                }
                set
                {
                    this.subscriberIdField = value;
                }
            }

            /// <summary>
            /// Uses a capital I, like routepointId and callId, rather than the all-lowercase
            /// subscriberid beside it. The element name follows this spelling exactly.
            /// </summary>
            public string messageId
            {
                get
                {
                    return this.messageIdField;
                }
                set
                {
                    this.messageIdField = value;
                }
            }
        }
    }
}
