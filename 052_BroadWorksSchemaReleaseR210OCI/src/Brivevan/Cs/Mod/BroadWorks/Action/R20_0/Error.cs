/*
 * Turns an R20 error response into the shared ErrorInfo type. The XML body, read either from an
 * HTTP response or from a string, is deserialized into the R20 schema ErrorInfo, and its summary,
 * English summary and error code are copied across. A third overload does the same copy from an
 * object that is already deserialized. A failed parse, or a null object in the third overload,
 * gives a default ErrorInfo instead of an exception.
 */
using System;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Lib.Net.Sockets;
using ErrorInfo = Brivevan.Cs.Mod.BroadWorks.Com.ErrorInfo;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0
{
    /// <summary>
    /// Error parsing interface.
    /// </summary>
    public class Error : IBwError
    {
        /// <summary>
        /// Convert an HTTPResponse into an ErrorInfo
        /// </summary>
        /// <param name="httpResponse"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public ErrorInfo GetErrorInfo(HTTPProtocolManager.HTTPResponse httpResponse,System.Text.Encoding encoding)
        {
            // Any exception in the cast, the deserialization or the field copy is caught and gives
            // an empty ErrorInfo, for example when the body is not R20 error XML. Callers
            // therefore can't tell a parse failure from an error that had no content.
            try
            {
                // The response is cast to HTTPMessage to reach its Body, which is then
                // deserialized with the caller's encoding.
                Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.ErrorInfo errorInfo = (Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.ErrorInfo)SerializeManager.DeserializeObject(((HTTPProtocolManager.HTTPMessage)httpResponse).Body, typeof(Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.ErrorInfo), encoding, null, null);
                return new ErrorInfo(errorInfo.summary,errorInfo.summaryEnglish,errorInfo.errorCode);
            }
            catch 
            {
                return new ErrorInfo();
            }
        }

        /// <summary>
        /// Gets error info from a XML serialized string
        /// </summary>
        /// <param name="body"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static ErrorInfo GetErrorInfo(string body, Encoding encoding)
        {
            // Same handling as the instance overload, for a body already held as a string: any
            // failure yields a default ErrorInfo.
            try
            {
                Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.ErrorInfo errorInfo = (Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.ErrorInfo)SerializeManager.DeserializeObject(body, typeof(Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.ErrorInfo), encoding, null, null);
                return new ErrorInfo(errorInfo.summary, errorInfo.summaryEnglish, errorInfo.errorCode);
            }
            catch
            {
                return new ErrorInfo();
            }
        }

        /// <summary>
        /// Returns a generic error info from an HTTP error info object
        /// </summary>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public static ErrorInfo GetErrorInfo(Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R20_0.ErrorInfo errorInfo)
        {
            // A null argument yields a default ErrorInfo, not a null reference exception. A
            // non-null one is copied field by field through the properties.
            if (errorInfo != null)
            {
                ErrorInfo info = new ErrorInfo();
                info.Description = errorInfo.summary;
                info.DescriptionEnglish = errorInfo.summaryEnglish;
                info.ErrorCode = errorInfo.errorCode;
                return info;
            }

            return new ErrorInfo();
        }

        
    }
}
