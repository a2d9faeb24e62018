/*
 * Turns a BroadWorks error into a Com.ErrorInfo carrying the summary, the English summary and the
 * error code. Two overloads deserialize XML: the instance one reads an HTTP response body with the
 * R17_sp4 schema, and the static string one uses the R20_0 schema. A third copies fields from an
 * R17_sp4 object that is already parsed. None of them throws on bad input, since each falls back
 * to a default ErrorInfo.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Com = Brivevan.Cs.Mod.BroadWorks.Com;
using Lib = Brivevan.Cs.Lib;

namespace Brivevan.Cs.Mod.BroadWorks.Action.v8_1
{
    public class Error : IBwError
    {
        public BroadWorks.Com.ErrorInfo GetErrorInfo(Lib.Net.Sockets.HTTPProtocolManager.HTTPResponse httpResponse,
            Encoding encoding)
        {
            try
            {
                BroadWorksSchema.Release.R17_sp4.ErrorInfo errorInfo = (BroadWorksSchema.Release.R17_sp4.ErrorInfo) Lib.Xml.SerializeManager.DeserializeObject(httpResponse.Body, typeof (BroadWorksSchema.Release.R17_sp4.ErrorInfo), encoding);
                return new BroadWorks.Com.ErrorInfo(errorInfo.summary, errorInfo.summaryEnglish, errorInfo.errorCode);
            }
            catch
            {
                // Any failure to parse or read the body yields "Not available" texts with error
                // code 0.
                return new BroadWorks.Com.ErrorInfo("Not available", "Not available", 0);
            }
        }

        public static BroadWorks.Com.ErrorInfo GetErrorInfo(string body, Encoding encoding)
        {
            try
            {
                var errorInfo =
                    (BroadWorksSchema.Release.R20_0.ErrorInfo) Lib.Xml.SerializeManager.DeserializeObject(body,
                        typeof (BroadWorksSchema.Release.R20_0.ErrorInfo), encoding);

                return new BroadWorks.Com.ErrorInfo(errorInfo.summary, errorInfo.summaryEnglish, errorInfo.errorCode);
            }
            catch
            {
                // Unlike the instance overload, a parse failure here returns ErrorInfo's
                // parameterless default.
                return new BroadWorks.Com.ErrorInfo();
            }
        }

        public static Com.ErrorInfo GetErrorInfo(BroadWorksSchema.Release.R17_sp4.ErrorInfo errorInfo)
        {
            if (errorInfo != null)
            {
                return new Com.ErrorInfo()
                {
                    Description = errorInfo.summary,
                    DescriptionEnglish = errorInfo.summaryEnglish,
                    ErrorCode = errorInfo.errorCode
                };
            }
            // A null input gives the same default object as a failed parse in the string overload.
            return new Com.ErrorInfo();
        }
    }
}
