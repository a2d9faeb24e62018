/*
 * Response bodies for the two hoteling-host directory requests: the hosts available to one user
 * and all hosts. Each holds an array of presence HotelingHost entries and has a parameterless
 * constructor for deserialization.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using System.Xml.Serialization;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Responses.DirectoryServiceResponses
{
    [Serializable]
    public class GetAvailableHotelingHostsResponse
    {
        public GetAvailableHotelingHostsResponse() { }

        public GetAvailableHotelingHostsResponse(
            string userID,
            HotelingHost[] availableHotelingHosts)
        {
            UserID = userID;
            AvailableHotelingHosts = availableHotelingHosts;
        }

        public string UserID { get; set; }
        /// <summary>
        /// With no [XmlElement] attribute, the array is read from a wrapping AvailableHotelingHosts
        /// element with one child per host; a missing element leaves it null.
        /// </summary>
        public HotelingHost[] AvailableHotelingHosts { get; set; }
    }

    [Serializable]
    public class GetAllHotelingHostsResponse
    {
        public GetAllHotelingHostsResponse() { }
        public GetAllHotelingHostsResponse(HotelingHost[] allHotelingHosts)
        {
            AllHotelingHosts = allHotelingHosts;
        }

        public HotelingHost[] AllHotelingHosts { get; set; }
    }
}
