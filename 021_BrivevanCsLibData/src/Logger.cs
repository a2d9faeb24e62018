/*
 * Log event delegate plus enums for log levels and message types.
 */
namespace Brivevan.Cs.Lib.Data
{
	public delegate void LogEventHandler(LogEventArgs e);
	public enum LogLevel
	{
		Top,
		Middle,
		Low
	}
	public enum LogType
	{
		INFO,
		WARN,
		ERROR,
		FATAL,
	}
}
