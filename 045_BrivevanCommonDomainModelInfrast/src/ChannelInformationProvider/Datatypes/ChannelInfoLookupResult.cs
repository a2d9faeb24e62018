/*
 * Immutable outcome of a channel-information lookup. The constructor checks the arguments for
 * inconsistent combinations before it stores anything. A query list is required and must not be
 * empty, a failed lookup must carry an error message, and found data must carry a
 * ChannelInformation.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Common.Domain.Model.Infrastructure.ChannelInformationProvider.Datatypes
{
    public class ChannelInfoLookupResult
    {
        public bool LookupSucceeded { get; private set; }

        public string ErrorMessage { get; private set; }

        public bool DataFound { get; private set; }

        public ChannelInformation ChannelInformation { get; private set; }

        public List<ChannelInfoLookupQuery> Query { get; private set; }

        public ChannelInfoLookupResult(List<ChannelInfoLookupQuery> query, bool dataFound, 
            ChannelInformation channelInformation, bool lookupSucceeded = true, string errorMessage = null)
        {
            // The list is stored by reference, not copied. The null check runs first, so the Count
            // test below never sees null.
            this.Query = query ?? throw new ArgumentNullException("query");

            if (query.Count == 0)
            {
                throw new ArgumentException("query cannot be empty");
            }

            // For example, lookupSucceeded false with errorMessage "" throws here, while the
            // defaults of true and null pass.
            if(lookupSucceeded == false && string.IsNullOrEmpty(errorMessage) == true)
            {
                throw new ArgumentException("Error message must be set when lookupSucceeded is false");
            }

            // The reverse case is not checked, so dataFound false with a non-null
            // channelInformation is accepted.
            if(dataFound == true && channelInformation == null)
            {
                throw new ArgumentException("channelInformation cannot be null when dataFound is true");
            }
           
            this.DataFound = dataFound;
            this.LookupSucceeded = lookupSucceeded;
            this.ErrorMessage = errorMessage;
            this.ChannelInformation = channelInformation;
        }
    }
}
