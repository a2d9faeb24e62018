/*
 * Builds the call-forwarding request bodies and the matching multi-user response bodies. The
 * single-setting requests (busy, no answer, not reachable, always-breakthrough) each return a
 * fixed /CallForwarding path and start with Active false. The always-forwarding requests carry
 * UserCallForwardingAlways items, which add a user ID and an optional do-not-disturb flag to
 * CallForwardingAlways. The single-user request checks its payload before it yields a path. The
 * multi-user request and the multi-user response both serialize an array with a Count attribute
 * derived from its length.
 */
using System;
using System.Xml.Serialization;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallForwardingRequests
{
    /// <summary>
    /// Ties CallForwardingAlways settings to a user. SetDND is nullable, so a caller can leave it
    /// unset instead of choosing true or false.
    /// </summary>
    public class UserCallForwardingAlways : CallForwardingAlways
    {
        public string UserID { get; set; }
        public bool? SetDND { get; set; }

        public UserCallForwardingAlways() { }
    }

    public class CallForwardingBusyRequest : ZyBWRequest
    {

        public CallForwardingBusyRequest() : 
            base(ZyBWRequestType.CallForwardingBusy)
        {
            // Active is a plain bool and always appears in the body, so forwarding stays false
            // unless the caller sets it to true.
            Active = false;
        }


        public override string BaseUrl
        {
            get { return "/CallForwarding/CallForwardingBusy"; }
        }

        public string UserID { get; set; }
        public bool  Active  { get; set; }
        public string ForwardNumber { get; set;} 
    }


    public class CallForwardingNoAnswerRequest : ZyBWRequest
    {
        public CallForwardingNoAnswerRequest() :
            base(ZyBWRequestType.CallForwardingNoAnswer)
        {
            Active = false;
        }

        public override string BaseUrl
        {
            get { return "/CallForwarding/CallForwardingNoAnswer"; }
        }

        public string UserID            { get; set; }
        public bool Active              { get; set; }
        public string ForwardNumber     { get; set; }
        /// <summary>
        /// A plain int is always written, so if the caller leaves it unset the body carries 0
        /// rings.
        /// </summary>
        public int NumberOfRings        { get; set; }
    }


    public class CallForwardingNotReachableRequest : ZyBWRequest
    {
        public CallForwardingNotReachableRequest() :
            base(ZyBWRequestType.CallForwardingNotReachable)
        {
            Active = false;
        }

        public override string BaseUrl
        {
            get { return "/CallForwarding/CallForwardingNotReachable"; }
        }

        public string UserID        { get; set; }
        public bool Active          { get; set; }
        public string ForwardNumber { get; set; }
    }

    public class BreakthroughCallForwardingAlwaysRequest : ZyBWRequest
    {
        public BreakthroughCallForwardingAlwaysRequest() :
            base(ZyBWRequestType.CallForwardingAlwaysBreakthrough)
        {
            // Starts as false like the other forwarding setters; this request carries no forward
            // number, only the flag.
            Active = false;
        }

        public override string BaseUrl
        {
            get { return "/CallForwarding/CallForwardingAlwaysBreakthrough"; }
        }

        public string UserID { get; set; }
        public bool Active { get; set; }
    }

    public class UserCallForwardingAlwaysRequest : ZyBWRequest
    {
        public UserCallForwardingAlwaysRequest()
            : base(ZyBWRequestType.UserCallForwardingAlways)
        {
        }

        public override string BaseUrl
        {
            get 
            {
                // The path is returned only when a payload with a non-empty UserID is present;
                // otherwise reading BaseUrl throws. SendReceive reads BaseUrl before it builds
                // anything, so nothing is sent. The path is top-level, not under /CallForwarding.
                if (CallForwardingAlways != null && !string.IsNullOrEmpty(CallForwardingAlways.UserID))
                {
                    return "/UserCallForwardingAlways";
                }
                throw new Exception("BaseUrl of UserCallForwardingAlwaysRequest is incorrect, User id is invalid");
            }
        }
        public UserCallForwardingAlways CallForwardingAlways { get; set; }
    }



    public class MultiCallForwardingAlwaysRequest : ZyBWRequest
    {
        public MultiCallForwardingAlwaysRequest()
            : base(ZyBWRequestType.MultiCallForwardingAlways)
        {
        }

        public override string BaseUrl
        {
            get { return "/MultiCallForwardingAlways"; }
        }

        /// <summary>
        /// [XmlElement] writes each array item as a repeated CallForwardingAlways element directly
        /// under the root, with no wrapping array element.
        /// </summary>
        [XmlElement]
        public UserCallForwardingAlways[] CallForwardingAlways { get; set; }

        /// <summary>
        /// Derived from the array length: three items give Count="3", and a null array gives 0. The
        /// empty setter exists because XmlSerializer only writes read/write properties; any value
        /// read back is discarded.
        /// </summary>
        [XmlAttribute]
        public int Count
        {
            get
            {
                if (CallForwardingAlways != null)
                {
                    return CallForwardingAlways.Length;
                }
                return 0;
            }
            set
            {
            }
        }
    }


    /// <summary>
    /// Result for one user. The parameterless constructor lets XmlSerializer create it when reading
    /// a reply.
    /// </summary>
    public class CallForwardingAlwaysResponse
    {
        public CallForwardingAlwaysResponse() { }

        public CallForwardingAlwaysResponse(int status, string statusDescription, string userID)
        {
            Status = status;
            StatusDescription = statusDescription;
            UserID = userID;
        }

        public string UserID { get; set; }
        public int Status { get; set; }
        public string StatusDescription { get; set; }
    }


    public class MultiCallForwardingAlwaysResponse
    {
        /// <summary>
        /// Read as repeated CallForwardingAlways elements under the root, one per user result.
        /// </summary>
        [XmlElement]
        public CallForwardingAlwaysResponse[] CallForwardingAlways { get; set; }

        /// <summary>
        /// Mirrors the request's Count: it is computed from the array, and the empty setter only
        /// lets XmlSerializer include the attribute.
        /// </summary>
        [XmlAttribute]
        public int Count
        {
            get
            {
                if (CallForwardingAlways != null)
                {
                    return CallForwardingAlways.Length;
                }
                return 0;
            }
            set
            {
            }
        }

        public MultiCallForwardingAlwaysResponse()
        {
        }
    }
}
