/*
 * Converts an error reply into the shared ErrorInfo type in three ways: by deserializing an HTTP
 * response body, by deserializing a raw string body, or by copying from an already parsed schema
 * object. The two deserializing paths catch every exception and the object path checks for null,
 * so all three return an empty ErrorInfo instead of failing.
 */
using Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using BS = BroadWorksSchema.Release.R21_0;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0
{
    public class Error : IBwError
    {
        public ErrorInfo GetErrorInfo(HTTPResponse httpResponse, System.Text.Encoding encoding)
        {
            // A null httpResponse and any exception from deserializing, such as malformed XML, are
            // caught here and turned into an empty ErrorInfo, so callers never see a throw.
            try
            {
                BS.ErrorInfo errorInfo = (BS.ErrorInfo)SerializeManager.DeserializeObject(httpResponse.Body, typeof(BS.ErrorInfo), encoding);
                return new ErrorInfo(errorInfo.summary, errorInfo.summaryEnglish, errorInfo.errorCode);
            }
            catch
            {
                return new ErrorInfo();
            }
        }

        /// <summary>
        /// Works like the instance overload but takes the body text directly, and is static, so no
        /// Error instance is needed.
        /// </summary>
        public static ErrorInfo GetErrorInfo(string body, System.Text.Encoding encoding)
        {
            try
            {
                BS.ErrorInfo errorInfo = (BS.ErrorInfo)SerializeManager.DeserializeObject(body, typeof(BS.ErrorInfo), encoding);
                return new ErrorInfo(errorInfo.summary, errorInfo.summaryEnglish, errorInfo.errorCode);
            }
            catch
            {
                return new ErrorInfo();
            }
        }

        public static ErrorInfo GetErrorInfo(BS.ErrorInfo errorInfo)
        {
            if (errorInfo != null)
            {
                return new ErrorInfo()
                {
                    Description = errorInfo.summary,
                    DescriptionEnglish = errorInfo.summaryEnglish,
                    ErrorCode = errorInfo.errorCode
                };
            }
            else
            {
                return new ErrorInfo();
            }
        }

    }
}
