/*
 * Builds a FORWARDCANCEL request whose body is a single record, the given phone number, behind
 * headers giving the body's ASCII byte length, own terminal ID and a record count that is always
 * 1.
 */
using System.Text;
namespace Brivevan.Cs.Mod.Operator.Requests
{
    class ForwardCancel
    {
        public static string Create(
            string userID,
            string protocol,
            string terminalID,
            string phonenumber)
        {
            var message = new StringBuilder();
            int RecordCount = 0;
            var contents = new StringBuilder();

            message.Append("FORWARDCANCEL " + userID + " " + protocol + "\r\n");

            // RecordCount is 0 when tested, so no separator is added and the counter ends at 1 for
            // the Record-Count header.
            if (RecordCount++ > 0) contents.Append("\r\n");

            // A null phonenumber throws NullReferenceException here, because ToString is called on
            // it.
            contents.Append(phonenumber.ToString());

            var contentstext = contents.ToString();

            message.Append("Content-Length: " +
                Encoding
                .ASCII
                .GetBytes(contentstext)
                .Length
                .ToString() + "\r\n");
            message.Append("OwnTerminalID: " + terminalID + "\r\n");
            message.Append("Record-Count: " + RecordCount.ToString() + "\r\n");
            message.Append("\r\n");

            message.Append(contentstext);
            // This closing CRLF comes after the body and is not counted in Content-Length.
            message.Append("\r\n");

            return message.ToString();
        }
    }
}
