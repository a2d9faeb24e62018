/*
 * Kinds of expression a channel-information lookup query can carry.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.ChannelInformationProvider.Datatypes
{
    public enum ChannelInfoLookupQueryType
    {
        PhoneNumber,
        EmailAddress,
        SipUri,
        IvrDigits
    }
}
