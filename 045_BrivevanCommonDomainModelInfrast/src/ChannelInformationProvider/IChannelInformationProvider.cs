/*
 * Contract for resolving a list of lookup queries into one ChannelInfoLookupResult.
 */
using System.Collections.Generic;
using Brivevan.Common.Domain.Model.Infrastructure.ChannelInformationProvider.Datatypes;

namespace Brivevan.Common.Domain.Model.Infrastructure.ChannelInformationProvider
{
    public interface IChannelInformationProvider
    {
        ChannelInfoLookupResult GetChannelInformation(List<ChannelInfoLookupQuery> queries);
    }
}
