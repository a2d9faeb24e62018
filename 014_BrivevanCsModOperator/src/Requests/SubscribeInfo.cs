/*
 * Builds a SUBSCRIBEINFO request that lists the given extensions as CRLF-separated body records,
 * with headers for the body length and the record count.
 */
using System.Collections.Generic;
using System.Text;
namespace Brivevan.Cs.Mod.Operator.Requests
{
    class SubscribeInfo
    {
        public static string Create(string user, IEnumerable<string> subscribe, string protocol)
        {
            var message = new StringBuilder();

            var contents = new StringBuilder();

            int numRecords = 0;

            foreach (var extension in subscribe)
            {
                // A separator goes only between records, so there is none before the first or
                // after the last.
                if (contents.Length > 0) contents.Append("\r\n");
                contents.Append(extension);
                numRecords++;
            }

            message.Append("SUBSCRIBEINFO " + user + " " + protocol + "\r\n");
            // The length is in characters of the joined body: "100" and "200" give "100\r\n200",
            // length 8, Record-Count 2; an empty list gives 0 and 0.
            message.Append("Content-Length: " + contents.Length.ToString() + "\r\n");
            message.Append("Record-Count: " + numRecords.ToString() + "\r\n");
            message.Append("\r\n");

            message.Append(contents);

            return message.ToString();
        }
    }
}
