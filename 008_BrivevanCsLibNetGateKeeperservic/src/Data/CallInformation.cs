using Newtonsoft.Json;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Data
{
    /// Class to hold caller info send from Brivevan.Tap
    public class CallInformation
    {
        /// User Dn
        [JsonProperty("user_id")]
        public string Dn { get; set; } = "";
        /// True if we have a Dn attached
        public bool HasDn => !string.IsNullOrEmpty(Dn);

        /// Name of caller - if found
        [JsonProperty("name")]
        public string Name { get; set; } = "";
        /// True if we have a name attached
        public bool HasName => !string.IsNullOrEmpty(Name);

        /// The original called phone number - if any
        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; } = "";
        /// True if we have a original phone number attached
        public bool HasPhoneNumber => !string.IsNullOrEmpty(PhoneNumber);

        /// Email - if local Brivevan.Tap has support(key)
        [JsonProperty("email")]
        public string Email { get; set; } = "";
        /// True if we have an email attached
        public bool HasEmail => !string.IsNullOrEmpty(Email);

        /// Company - if local Brivevan.Tap has support(key)
        [JsonProperty("company")]
        public string Company { get; set; } = "";
        /// True if we have a company attached
        public bool HasCompany => !string.IsNullOrEmpty(Company);

        /// Department - if local Brivevan.Tap has support(key)
        [JsonProperty("department")]
        public string Department { get; set; } = "";
        /// True if we have a department attached
        public bool HasDepartment => !string.IsNullOrEmpty(Department);

        /// Organization - if local Brivevan.Tap has support(key)
        [JsonProperty("organization")]
        public string Organization { get; set; } = "";
        /// True if we have an organization attached
        public bool HasOrganization => !string.IsNullOrEmpty(Organization);

        /// Title - if local Brivevan.Tap has support(key)
        [JsonProperty("title")]
        public string Title { get; set; } = "";
        /// True if we have a title attached
        public bool HasTitle => !string.IsNullOrEmpty(Title);

        /// Info - if local Brivevan.Tap has support(key)
        [JsonProperty("info")]
        public string Info { get; set; } = "";
        /// True if we have info attached
        public bool HasInfo => !string.IsNullOrEmpty(Info);

        /// City - if local Brivevan.Tap has support(key)
        [JsonProperty("city")]
        public string City { get; set; } = "";
        /// True if we have a original city attached
        public bool HasCity => !string.IsNullOrEmpty(City);

        /// Street - if local Brivevan.Tap has support(key)
        [JsonProperty("street_address")]
        public string Street { get; set; } = "";
        /// True if we have a original street attached
        public bool HasStreet => !string.IsNullOrEmpty(Street);
        
        /// Priority - if local Brivevan.Tap has support(key)
        [JsonProperty("priority")]
        public string Priority { get; set; } = "";
        /// True if we have a original priority attached
        public bool HasPriority => !string.IsNullOrEmpty(Priority);

        /// Queue weight - if local Brivevan.Tap has support(key)
        [JsonProperty("queue_weight")]
        public int QueueWeight { get; set; } = 0;
        /// True if we have a original queue_weight attached
        public bool HasQueueWeight => QueueWeight >= 0;

        /// CustomerId - if local Brivevan.Tap has support(key)
        [JsonProperty("customer_id")]
        public string CustomerId { get; set; } = "";
        /// True if we have a original customer_id attached
        public bool HasCustomerId => !string.IsNullOrEmpty(CustomerId);

        /// Customer segment - if local Brivevan.Tap has support(key)
        [JsonProperty("customer_segment_name")]
        public string CustomerSegmentName { get; set; } = "";
        /// True if we have a original customer_segment_name attached
        public bool HasCustomerSegmentName => !string.IsNullOrEmpty(CustomerSegmentName);
    }
}
