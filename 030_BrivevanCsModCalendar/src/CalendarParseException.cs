/*
 * Exception for calendar parsing errors, optionally wrapping the exception that caused it.
 */
using System;

namespace Brivevan.Cs.Mod.Calendar
{
	public class CalendarParseException: Exception
	{
		public CalendarParseException(string message): base(message)
		{
		}
		public CalendarParseException(string message, Exception innerException): base(message, innerException)
		{
		}
	}
}
