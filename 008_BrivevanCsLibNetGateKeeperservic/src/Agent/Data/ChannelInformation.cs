/*
 * Parses a newline-separated list of key=value lines into contact and queue fields for a channel,
 * and exposes Has-flags that report which fields carry a value. SetValues fills only the fields
 * whose key appears with a non-empty value and leaves the rest at their defaults or earlier
 * values. Calling it twice therefore merges the second text over the first. Each Has-flag is read
 * live from its field.
 */
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data
{
    public class ChannelInformation
    {
        public bool FoundMatch { get; set; } = false;
        public string Name { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string Company { get; set; } = string.Empty;
        public string NumberType { get; set; } = string.Empty;
        public string StreetAddress { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public string Info { get; set; } = string.Empty;
        public string Dn { get; set; } = string.Empty;
        public string Priority { get; set; } = string.Empty;
        public int QueueWeight { get; set; } = 0;
        public string QueueName { get; set; } = string.Empty;
        public string CustomerId { get; set; } = string.Empty;
        public string CustomerSegmentName { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Department { get; set; } = string.Empty;

        #region Function

        public bool HasName => !String.IsNullOrEmpty(Name);
        public bool HasCity => !String.IsNullOrEmpty(City);
        public bool HasCompany => !String.IsNullOrEmpty(Company);
        public bool HasNumberType => !String.IsNullOrEmpty(NumberType);
        public bool HasStreetAddress => !String.IsNullOrEmpty(StreetAddress);
        public bool HasTitle => !String.IsNullOrEmpty(Title);
        public bool HasInfo => !String.IsNullOrEmpty(Info);
        public bool HasDn => !String.IsNullOrEmpty(Dn);
        public bool HasPriority => !String.IsNullOrEmpty(Priority);
        /// <summary>
        /// Unlike the string flags this is true for the default 0, and false only for a negative
        /// weight.
        /// </summary>
        public bool HasQueueWeight => QueueWeight >= 0;
        public bool HasQueueName => !String.IsNullOrEmpty(QueueName);
        public bool HasCustomerId => !String.IsNullOrEmpty(CustomerId);
        public bool HasCustomerSegmentName => !String.IsNullOrEmpty(CustomerSegmentName);
        public bool HasEmail => !String.IsNullOrEmpty(Email);
        public bool HasDepartment => !String.IsNullOrEmpty(Department);

        /// <summary>
        /// An empty or null id only sets FoundMatch false; other fields keep their current values.
        /// Example: "FoundMatch=1\nQueueWeight=5\nCity= North " sets FoundMatch true, QueueWeight 5
        /// and City "North".
        /// </summary>
        public void SetValues(string id)
        {
            if (Log.EnableExtendedLog) Log.LogOkLowLevel("ChannelInformation", "SetValues. id = " + id);
            if (String.IsNullOrEmpty(id))
            {
                FoundMatch = false;
            }
            else
            {
                // Splitting on '\n' alone leaves a trailing '\r' on CRLF input; that character
                // lands in the value, where Trim removes it.
                String[] lines = id.Split('\n');
                foreach (String line in lines)
                {
                    String[] keyValue = new String[2];
                    int index = line.IndexOf('=');
                    // Lines without '=' or starting with '=' carry no key and are skipped; only
                    // the first '=' splits, so a value may itself contain '='.
                    if (index <= 0) continue;
                    keyValue[0] = line.Substring(0, index);
                    // A key with nothing after '=' is skipped, so the field keeps its earlier
                    // value instead of being cleared.
                    if (line.Length <= index + 1) continue;
                    keyValue[1] = line.Substring(index + 1);

                    // Keys are matched case-sensitively and untrimmed, so "Name =x" matches
                    // nothing; unknown keys are ignored, and a key given twice takes its last
                    // value.
                    switch (keyValue[0])
                    {
                        case "FoundMatch":
                            // Only a trimmed value of exactly "1" counts as a match; "true" or
                            // "yes" give false.
                            FoundMatch = keyValue[1].Trim() == "1";
                            break;
                        case "Name":
                            Name = keyValue[1].Trim();
                            break;
                        case "City":
                            City = keyValue[1].Trim();
                            break;
                        case "Company":
                            Company = keyValue[1].Trim();
                            break;
                        case "NumberType":
                            NumberType = keyValue[1].Trim();
                            break;
                        case "StreetAddress":
                            StreetAddress = keyValue[1].Trim();
                            break;
                        case "Title":
                            Title = keyValue[1].Trim();
                            break;
                        case "Info":
                            Info = keyValue[1].Trim();
                            break;
                        case "Dn":
                            Dn = keyValue[1].Trim();
                            break;
                        case "Priority":
                            Priority = keyValue[1].Trim();
                            break;
                        case "QueueWeight":
                        {
                            // int.Parse accepts surrounding white space such as a trailing '\r'. A
                            // non-numeric value throws FormatException, and an out-of-range one
                            // throws OverflowException, and either stops the remaining lines from
                            // being parsed.
                            QueueWeight = int.Parse(keyValue[1]);
                            break;
                        }
                        case "QueueName":
                            QueueName = keyValue[1].Trim();
                            break;
                        case "CustomerId":
                            CustomerId = keyValue[1].Trim();
                            break;
                        case "CustomerSegmentName":
                            CustomerSegmentName = keyValue[1].Trim();
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
