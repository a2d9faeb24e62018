/*
 * Groups plain parameter holders for CTI requests as nested classes of Parameters. Each holds
 * subscriber, route point, call or address strings, plus a decline flag in one case, in private
 * fields exposed through read-write properties. Every holder offers a parameterless constructor,
 * which object-creating serializers such as XmlSerializer need, and a constructor that fills all
 * fields in one step. No holder checks its input, so null or empty values pass through unchanged.
 * Only DialParams carries an XML root name, which fixes the element it is written under.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R17_sp2;
using System.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1.CTI
{
    /// <summary>
    /// Has no fields or methods of its own; it only scopes the nested holders, which are reached as
    /// Parameters.SubscriberIDParams and so on.
    /// </summary>
    public class Parameters
    {
        public Parameters()
        {
        }

        /// <summary>
        /// Carries one subscriber id; the parameterless form leaves subscriberid null until it is
        /// set.
        /// </summary>
        public class SubscriberIDParams
        {
            private string subscriberIdField;

            public SubscriberIDParams()
            {
            }

            /// <summary>
            /// Stores the given id as is, without any check.
            /// </summary>
            public SubscriberIDParams(string subscriberID)
            {
                this.subscriberIdField = subscriberID;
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
        }


        /// <summary>
        /// Carries one route point id; it has the same shape as RoutepointParams further down.
        /// </summary>
        public class RoutePointIDParams
        {
            private string routepointIdField;

            public RoutePointIDParams()
            {
            }

            public RoutePointIDParams(string routepointID)
            {
                this.routepointIdField = routepointID;
            }


            /// <summary>
            /// Unlike the subscriber holders, this property uses the camel-case name routepointId.
            /// </summary>
            public string routepointId
            {
                get { return this.routepointIdField; }
                set { this.routepointIdField = value; }
            }
        }

        /// <summary>
        /// Pairs a subscriber id with an address for a directed pickup; the constructor takes them
        /// in that order.
        /// </summary>
        public class DirectedCallPickupParams
        {
            private string subscriberIdField;
            private string addressField;

            public DirectedCallPickupParams()
            {
            }

            public DirectedCallPickupParams(string subscriberID, string address)
            {
                subscriberIdField = subscriberID;
                addressField = address;
            }

            /// <summary>
            /// Same name and behavior as subscriberid in SubscriberIDParams.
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
        /// Pairs a subscriber id with a call id; both stay null when the parameterless constructor
        /// is used.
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
                subscriberIdField = subscriberID;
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
        /// Adds a decline flag to a subscriber id and call id.
        /// </summary>
        public class ReleaseParams
        {
            private string subscriberIdField;
            private string callIdField;
            /// <summary>
            /// As a bool field it defaults to false, so an instance built with the parameterless
            /// constructor reads decline as false until set.
            /// </summary>
            private bool declineField;

            public ReleaseParams()
            {
            }
            public ReleaseParams(string subscriberID, string callID, bool decline)
            {
                subscriberIdField = subscriberID;
                callIdField = callID;
                declineField = decline;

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
        /// Holds subscriber id, call id and target address for a blind transfer; the constructor
        /// order is subscriber, call, address.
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
                subscriberIdField = subscriberID;
                callIdField = callID;
                addressField = address;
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
        /// Pairs a route point id with a call id.
        /// </summary>
        public class RoutepointCallParams
        {
            private string routepointIdField;
            private string callIdField;

            public RoutepointCallParams()
            {
            }

            public RoutepointCallParams(string routepointID, string callID)
            {
                routepointIdField = routepointID;
                callIdField = callID;
            }

            public string routepointId
            {
                get { return this.routepointIdField; }
                set { this.routepointIdField = value; }
            }

            public string callid
            {
                get { return this.callIdField; }
                set { this.callIdField = value; }
            }
        }

        /// <summary>
        /// Holds a single route point id, just as RoutePointIDParams does; the two are separate
        /// types, so one cannot be passed where the other is expected.
        /// </summary>
        public class RoutepointParams
        {
            private string routepointIdField;

            public RoutepointParams()
            {
            }

            public RoutepointParams(string routepointID)
            {
                routepointIdField = routepointID;
            }
            public string routepointId
            {
                get { return this.routepointIdField; }
                set { this.routepointIdField = value; }
            }
        }

        /// <summary>
        /// Holds a route point id, a call id and an address, taken by the constructor in that
        /// order.
        /// </summary>
        public class RoutepointCallAddressParams
        {
            private string routepointIdField;
            private string callIdField;
            private string addressField;

            public RoutepointCallAddressParams()
            {
            }

            public RoutepointCallAddressParams(string routepointID, string callID, string address)
            {
                routepointIdField = routepointID;
                callIdField = callID;
                addressField = address;
            }


            public string routepointId
            {
                get { return this.routepointIdField; }
                set { this.routepointIdField = value; }
            }

            public string callid
            {
                get { return this.callIdField; }
                set { this.callIdField = value; }
            }

            public string address
            {
                get { return this.addressField; }
                set { this.addressField = value; }
            }
        }

        /// <summary>
        /// Holds a subscriber id, a call id and the digit string to transmit.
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
                subscriberIdField = subscriberID;
                callidField = callID;
                dtmfField = dtmf;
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
            /// The property is named PlayDTMF while its field and constructor argument are named
            /// dtmf; all three refer to the same value.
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
        /// Holds a subscriber id and two call ids for a consult transfer.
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
            /// callID goes to callid1 and transferCallID to callid2, so swapping the arguments
            /// swaps the two calls.
            /// </summary>
            public ConsultTransferParams(string subscriberID, string callID, string transferCallID)
            {
                subscriberIdField = subscriberID;
                callid1Field = callID;
                callid2Field = transferCallID;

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
            /// First call of the pair, filled from the constructor's callID.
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
            /// Second call of the pair, filled from transferCallID.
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
        /// XmlRoot makes XmlSerializer write and read this type under a Params element instead of
        /// its class name; its public properties become child elements under their names as
        /// written, such as subscriberid and locationaddress, so renaming one changes the XML.
        /// </summary>
        [System.Xml.Serialization.XmlRootAttribute("Params")]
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
            /// Arguments go in the order subscriber id, address, clid, location, location address;
            /// none is checked, so any of them can be null.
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
            /// The property is named locationaddress in lowercase, while the field and the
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


    }
}
