/*
 * Assembly-internal strings naming a text encoding, the Content-Length header and a culture.
 */
using System;

namespace Brivevan.Common.Sockets
{
    internal static class Constants
    {
    	public const String EncodingType = "iso-8859-1";
        public const String ContentLength = "Content-Length";
		public const String EnUsCulture = "en-US";
    }
}
