/*
 * Declares how ErrorInfo is taken from an HTTPResponse, with the caller passing the text encoding
 * instead of the interface fixing one.
 */
using System;

using Brivevan.Cs.Mod.BroadWorks.Com;
using static Brivevan.Cs.Lib.Net.Sockets.HTTPProtocolManager;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwError
    {
        ErrorInfo GetErrorInfo(HTTPResponse httpResponse, System.Text.Encoding encoding);
    }
}
