/*
 * Request body that sends a last-update time as UTC text, while callers work with LastUpdate as a
 * local DateTime.
 */
namespace Brivevan.Common.Domain.Model.Infrastructure.Chat.Request
{
    using System;
    using System.Xml.Serialization;

    public class ReadMessages : ChatRequestBody
    {
        [XmlAttribute("last_update")]
        public string LastUpdateAsString
        {
            // Writes the time converted to UTC with a Z suffix.
            get { return LastUpdate.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'"); }
            // Parsing with DateTimeStyles.None yields an Unspecified kind, which ToLocalTime
            // treats as UTC, so the Z text becomes local time. Unparsable text falls back to tick
            // zero.
            set
            {
                DateTime output = default(DateTime);
                output = value.ParseStringToDateTime("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", new DateTime(0));
                LastUpdate = output.ToLocalTime();
            }
        }
        /// <summary>
        /// XmlSerializer ignores this member, so only the string form is written.
        /// </summary>
        [XmlIgnore]
        public DateTime LastUpdate
        {
            get;
            set;
        }
    }
}
