/*
 * Immutable record of the details a channel lookup returns. The constructor sets every property
 * once and validates none of them, so any string may be null.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.ChannelInformationProvider.Datatypes
{
    public class ChannelInformation
    {
        public string LookupId { get; private set; }

        public string ZyTag { get; private set; }

        public string DisplayName { get; private set; }

        public string PhoneNumber { get; private set; }

        public string Email { get; private set; }

        public string Title { get; private set; }

        public string Company { get; private set; }

        public string StreetAddress { get; private set; }

        public string City { get; private set; }

        /// <summary>
        /// Nullable so that an absent priority stays distinct from a priority of 0.
        /// </summary>
        public int? RoutingPriority { get; private set; }

        public string QueueName { get; private set; }

        /// <summary>
        /// Arguments are positional and most of them are strings, so swapping two neighbours such
        /// as phoneNumber and email still compiles.
        /// </summary>
        public ChannelInformation(string lookupId, string zyTag, string displayName, string phoneNumber, string email, 
            string title, string company, string streetAddress, string city, int? routingPriority, string queueName)
        {
            this.LookupId = lookupId;
            this.ZyTag = zyTag;
            this.DisplayName = displayName;
            this.PhoneNumber = phoneNumber;
            this.Email = email;
            this.Title = title;
            this.Company = company;
            this.StreetAddress = streetAddress;
            this.City = city;
            this.RoutingPriority = routingPriority;
            this.QueueName = queueName;
        }
    }
}
