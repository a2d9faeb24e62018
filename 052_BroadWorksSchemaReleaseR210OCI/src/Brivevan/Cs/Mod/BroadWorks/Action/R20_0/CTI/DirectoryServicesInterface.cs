using System;

using Brivevan.Cs.Mod.BroadWorks.Event;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.CTI
{
    /// <summary>
    /// Serves directory queries by passing them to the HTTP directory interface built from the
    /// connection configuration; the CTI request manager is accepted but not kept.
    /// </summary>
    public class DirectoryServicesInterface : IBwDirectory
    {
        private HTTP.DirectoryServicesInterface httpDirectoryServices;

        /// <summary>
        /// The directory services interface constructor.
        /// </summary>
        /// <param name="requestManager"> The event request manager. </param>
        internal DirectoryServicesInterface(IBwctiRequestHandler<BroadWorksSchema.Release.R20_0.Request, BroadWorksSchema.Release.R20_0.Response> requestManager, Com.BroadWorksConnectConfig connectConfig)
        {
            this.httpDirectoryServices = new HTTP.DirectoryServicesInterface(connectConfig);
        }



        /// <summary>
        /// Get the array of available hosts and their callback urls.
        /// </summary>
        /// <param name="userId"> The User Id associated with the query. </param>
        public string[] GetAvailableHotellingHosts(string userId)
        {
            // Returns whatever the HTTP interface returns for this user, with no checks or changes
            // here.
            return this.httpDirectoryServices.GetAvailableHotellingHosts(userId);
        }
    }
}
