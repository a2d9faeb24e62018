/*
 * Immutable lookup request that pairs a query type with its expression. The constructor sets both
 * once and validates neither.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.ChannelInformationProvider.Datatypes
{
    public class ChannelInfoLookupQuery
    {
        public ChannelInfoLookupQueryType QueryType { get; private set; }

        public string QueryExpression { get; private set; }

        public ChannelInfoLookupQuery(ChannelInfoLookupQueryType queryType, string queryExpression)
        {
            this.QueryType = queryType;
            this.QueryExpression = queryExpression;
        }
    }
}
